/*
 * Shore sprite with two setups. The town version draws a fixed rect at X 4050 and cycles three
 * hard-coded frames. The battlefield version takes its rect and texture from the beach ground
 * type, sits at the battle's ShorePoint with a left-edge origin, and steps frames by the rect
 * width. A random 0.30..0.49 wait decides when the frame advances.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.BeachBattle;
using EnvironmentData = FendeMex.BeachBattle.EnvironmentData;
using FendeMex.TownMenu;
using FendeMex.TownMenu.VillageData;

namespace FendeMex.TownMenu.World.MainLayer
{
    class Shore : GameObject
    {
        float Timer;
        Rectangle BaseRect;
        /// <summary>
        /// Static counter shared by every Shore and reset by each constructor.
        /// </summary>
        internal static int ShoreFrame = 0;

        EnvironmentData.TEXTUREToDrawWith texturetouse1;

        public Shore(BeachGroundType bgt, bool IsBattleFieldVersion = false)
        {           
            BeachGroundType localgroundtype = bgt;
            BaseRect = new Rectangle(0, 697, 188, 32);
            // Default texture. GetBeachRect receives it by ref and can replace it in the
            // battlefield setup.
            texturetouse1 = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands;

            if (IsBattleFieldVersion)
            {
                BaseRect = BeachEnvironmentData.GetBeachRect(localgroundtype, ref texturetouse1);
            }
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight;
            vLocation.X = 4050;
            ShoreFrame = 0;
            DrawRect = BaseRect;
            if (IsBattleFieldVersion)
            {
                vLocation.X = BeachBattleManager.ShorePoint;
                
                // Origin X 0 makes the sprite extend rightward from ShorePoint instead of centring
                // on it.
                DrawOrigin.X = 0;
            }
        }
        /// <summary>
        /// Pass the same flag that was given to the constructor, because it selects which frame
        /// layout is applied.
        /// </summary>
        public void UpdateShore(float DeltaTime, bool IsBattleFieldVersion = false)
        {
            Timer -= DeltaTime;
            if (Timer < 0)
            {
                Timer = Game1.Rnd.Next(30, 50);
                Timer *= 0.01f;
                // The counter runs 0, 1, 2 and then wraps, giving three frames.
                if (ShoreFrame > 2)
                {
                    ShoreFrame = 0;
                }
                if (IsBattleFieldVersion)
                {
                    // Frames sit side by side with a 1-pixel gap. Example: a 188-wide rect at X 0
                    // puts frame 2 at 0 + 189 * 2 = 378.
                    DrawRect.X = BaseRect.X + ((BaseRect.Width + 1) * ShoreFrame);
                }
                else
                {
                    if (ShoreFrame == 0)
                        DrawRect = BaseRect;
                    else if (ShoreFrame == 1)
                        DrawRect.X = 190;
                    else
                        DrawRect.X = 380;
                }
                ShoreFrame++;
            }
        }
        public void DrawShore(SpriteBatch pointspritebatch)
        {
            WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet, vLocation, scale);
        }
        public void DrawShoreForBattlefield(SpriteBatch pointspritebatch)
        {
            // Draws with the texture chosen in the constructor. Any value other than the two named
            // ones falls back to vikingIslands2.
            switch (texturetouse1)
            {
                case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands:
                    {
                        WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands);
                        break;
                    }
                case EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3:
                    {
                        WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands3);
                        break;
                    }
                default:
                    {
                        WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands2);
                        break;
                    }
            }
        }
    }
}
