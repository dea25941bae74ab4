/*
 * Wraps a supplied animated object: scales and anchors it once, then advances and draws it each
 * frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SEngine;

namespace FendeMex.TownMenu.World.MainLayer
{
    class CampFireObject
    {
        private AnimatedGameObject cf;

        public CampFireObject(AnimatedGameObject animatedgameobject)
        {
            cf = animatedgameobject;
            cf.scale = SceneData.PixelScale;
            cf.SetDrawOriginToCentre();
            cf.DrawOrigin.Y = cf.DrawRect.Height;
            // Adds 5 pixel-scaled units to whatever X the supplied object already had.
            cf.vLocation.X += 5f * SceneData.PixelScale;
        }

        public void UpdateCampFireObject(float DeltaTime)
        {
            cf.UpdateAnimation(DeltaTime);
            // Reset after each animation step so the origin follows the current frame's height.
            cf.DrawOrigin.Y = cf.DrawRect.Height;
        }

        public void DrawCampfireObject(SpriteBatch pointspritebatch)
        {
            cf.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet);
        }
    }
}
