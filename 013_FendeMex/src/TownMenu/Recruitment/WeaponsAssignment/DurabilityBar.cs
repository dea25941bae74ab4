/*
 * Draws a small hammer sprite near the top-left corner of a weapon frame. The constructor sets up
 * the sprite at pixel scale with a centred origin, and drawing places it relative to the offset
 * and quarter frame width the caller passes in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment
{
    internal class DurabilityBar : GameObject
    {
        private GameObject LittleHammer;
        public DurabilityBar(int WeaponIndex, PlayerInventory inventory)
        {


            LittleHammer = new GameObject();
                LittleHammer.scale = SceneData.PixelScale;
            LittleHammer.DrawRect = new Rectangle(912, 674, 4, 4);
            LittleHammer.SetDrawOriginToCentre();
        }
        public void UpdateDurabilityBar(float DeltaTime)
        {        
        }
        public void DrawDurabilityBar(SpriteBatch pointspritebatch, Vector2 Offset, float QuarterOfFrameWidth)
        {
            // X is pulled in from the frame's left quarter by the sprite's scaled width. For
            // example, a quarter width of 40 at scale 4 with the rect width of 4 gives (-24, -40)
            // from Offset.
            LittleHammer.Draw(
                pointspritebatch,
                AssetContainer.UISheet,
                Offset+new Vector2(-QuarterOfFrameWidth + LittleHammer.DrawRect.Width * LittleHammer.scale, -QuarterOfFrameWidth));
        }
    }
}
