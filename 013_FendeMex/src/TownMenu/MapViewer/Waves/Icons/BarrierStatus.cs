/*
 * Builds a small barrier status icon whose constructor picks one of three 17 by 17 cells on the
 * second sprite sheet from its two flags, then draws that cell at the caller's offset.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.TownMenu.MapViewer.Waves.Icons
{
    class BarrierStatus : GameObject
    {
        internal static Rectangle BarricadeRect = new Rectangle(845, 0, 17, 17);

        bool IsForBarricade = false; // else it is the template for bridge

        public BarrierStatus(bool _IsForBarricade, bool BattleIsAvailable)
        {

            IsForBarricade = _IsForBarricade;

            // BattleIsAvailable is checked first and overrides IsForBarricade, which only chooses
            // between the other two cells when no battle is available.
            if (BattleIsAvailable)
            {
                DrawRect = new Rectangle(442, 33, 17, 17);//lock                
            }
            else if (IsForBarricade)
            {
                DrawRect = BarricadeRect;
                
            }
            else
            {
                DrawRect = new Rectangle(863, 0, 17, 17);//Keep close
            }


            scale = 2;
            // This origin of 24,24 lies 7 pixels past the bottom-right corner of the 17 by 17
            // cell, unlike the centred origins of the other icons.
            DrawOrigin = new Vector2(17 + 7, 17 + 7);
        }

        public void UpdateBarrierStatus(float DeltaTime)
        {

        }

        public void DrawBarrierStatus(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet2, Offset);
        }


    }
}
