/*
 * Draws the tavern backdrop from one region of UISheetTwo through an inner GameObject that holds
 * all of its placement. Drawing applies only the caller's offset on top of that placement.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

using FendeMex.TownMenu;
using FendeMex.TownMenu.PotionTavern;
namespace FendeMex.TownMenu.PotionTavern {
    class PotionTavernFrame : GameObject {

        private GameObject MockUpTavernFrame;

        public PotionTavernFrame() {

            MockUpTavernFrame = new GameObject();
            MockUpTavernFrame.DrawRect = new Rectangle(3, 768, 342, 256);
            MockUpTavernFrame.scale = SceneData.PixelScale;
            // With the origin FloorHeight pixels above the sprite's bottom and vLocation.Y at the
            // scaled floor height above the screen bottom, the sprite's floor row lands on the
            // scene floor line.
            MockUpTavernFrame.DrawOrigin.Y = MockUpTavernFrame.DrawRect.Height-(int)SceneData.FloorHeight;
            MockUpTavernFrame.vLocation.Y = SEngine.Sengine.ReferenceScreenRes.Y - SceneData.FloorHeight * SceneData.PixelScale;


        }

        public void UpdateTavernFrame(float DeltaTime, Player player, Vector2 Offset) {

        }

        public void DrawTavernFrame(SpriteBatch pointspritebatch, Vector2 Offset) {
            MockUpTavernFrame.Draw(pointspritebatch, AssetContainer.UISheetTwo, Offset);
        }


    }
}
