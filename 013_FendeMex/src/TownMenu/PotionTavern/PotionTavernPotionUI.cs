/*
 * Shows one static potion panel sprite from UISheetTwo at one of four fixed slots chosen by index,
 * with nothing to do per frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
namespace FendeMex.TownMenu.PotionTavern {
    class PotionTavernPotionUI : GameObject {

        public PotionTavernPotionUI(int Index) {
            DrawRect = new Rectangle(689, 841, 43, 161);
            scale = SceneData.PixelScale;

            // Indices 1, 2 and 3 map to X 150, 354 and 558. Any other value, including 0 or 5,
            // falls through to the fourth slot at 762. The slots are 204 apart and share one Y,
            // 633 scaled reference units above the floor line.
            if (Index == 1)
                vLocation = new Vector2(150, Sengine.ReferenceScreenRes.Y - 633 * Sengine.ScreenRatioUpwardsMultiplier.Y - SceneData.FloorHeight * SceneData.PixelScale);
            else if (Index == 2)
                vLocation = new Vector2(354, Sengine.ReferenceScreenRes.Y - 633 * Sengine.ScreenRatioUpwardsMultiplier.Y - SceneData.FloorHeight * SceneData.PixelScale);
             else if (Index == 3)
                vLocation = new Vector2(558, Sengine.ReferenceScreenRes.Y - 633 * Sengine.ScreenRatioUpwardsMultiplier.Y - SceneData.FloorHeight * SceneData.PixelScale);
            else
                 vLocation = new Vector2(762, Sengine.ReferenceScreenRes.Y - 633 * Sengine.ScreenRatioUpwardsMultiplier.Y - SceneData.FloorHeight * SceneData.PixelScale);
        }


        public void UpdatePotionTavernPotionUI(float DeltaTime) {

        }

        public void DrawPotionTavernPotionUI(SpriteBatch pointspritebatch, Vector2 Offset) {
            Draw(pointspritebatch, AssetContainer.UISheetTwo, Offset);
        }






    }
}
