/*
 * Places a still hut sprite in the front-tree depth band and draws it with the inherited distance
 * draw; its update does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.World.MainLayer
{
    class RecruitmentAndWeaponHut : GameObject
    {
        /// <summary>
        /// Both are static, so other code can read the hut's frame and X without an instance; a
        /// change to HutXLoc affects only huts built after it.
        /// </summary>
        internal static Rectangle HutRect = new Rectangle(749, 346, 189, 86);
        internal static float HutXLoc = -1850;

        public RecruitmentAndWeaponHut()
        {
            DrawRect = HutRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = HutXLoc;
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight + 8;
            SetZDepth(SceneData.ZDepthOfFrontTrees);
        }

        public void UpdateRecruitmentAndWeaponHut(float DeltaTime)
        {
        }

        public void DrawRecruitmentAndWeaponHut(SpriteBatch pointspritebatch)
        {
            base.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet,false, false, false, false, 1f, 0f, 0f);
        }
    }
}
