/*
 * Draws the status panel of a siege tower upgrade page: a heading for the page, status text for
 * the current sub level, and the next purchase display.
 * FlagSettings.UseNewSiegeTowerPurchaseLayout picks between two layouts: a two-piece sprite frame
 * from the UI sheet, or a stretched dark backdrop whose height and position are recomputed from
 * the screen ratio on every draw. The text parts are built in the constructor and placed relative
 * to the offset passed to the draw.
 */
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusFrame;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage;
using FendeMex.LootUsage;
using FendeMex.LandBattles.LevlledButtons;
using FendeMex.GenericUI;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView
{
    class PurchaseStatusFrame : GameObject
    {
        StatusPageFrameHeading statuspageheading;
        GameObject OtherBit;
        StatusText statustext;
        /// <summary>
        /// Public so callers can reach the next purchase display; it gets its Y at construction and
        /// is drawn with the raw offset.
        /// </summary>
        public NextPurchaseDisplay nextpurchase;
        Vector2 vScale;

        Vector2 HeadingPos;
        Vector2 ExtraFrameOffset;

        public PurchaseStatusFrame(SiegeTowerPage towerpage, Player player)
        {
            DrawRect = new Rectangle(78, 650, 60, 64);
            SetDrawOriginToCentre();
            scale = 3;
            statuspageheading = new StatusPageFrameHeading(towerpage);

            vLocation = new Vector2(170, 200);

            OtherBit = new GameObject();
            OtherBit.DrawRect = new Rectangle(82, 650, 60, 64);
            OtherBit.SetDrawOriginToCentre();
            OtherBit.scale = 3;
            // The main piece is anchored 10 pixels from its right edge and this piece 10 from its
            // left, both at the same location, so the two halves meet and overlap around it.
            OtherBit.DrawOrigin.X = 10;

            DrawOrigin.X = DrawRect.Width - 10;


            OtherBit.vLocation = vLocation;


            statustext = new StatusText(towerpage, player);
            // Built after statustext because it takes that text's current and total sub levels,
            // and before the new-layout block moves vLocation.Y, so it always receives Y 200.
            nextpurchase = new NextPurchaseDisplay(vLocation.Y, towerpage, player, statustext.CurrentSubLevel, statustext.TotalSubLevels);
            // At max the status text is switched to its max state; the draw also passes IsAtMax.
            if (nextpurchase.IsAtMax)
            {
                statustext.SetMax();
            }

            // The new layout turns DrawRect into the white pixel, stretched by vScale into a 250
            // by 90 dark box.
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                DrawRect = Game1.WHitePixelRect;
                vScale = new Vector2(250, 90);
                SetDrawOriginToCentre();

                vLocation.Y = 315;

                this.SetAllColours(ColourData.StandardDarkBGCenter);

                HeadingPos = new Vector2(170, 40);
                ExtraFrameOffset = new Vector2(-30, -4);
            }
        }
        public void updatePurchaseStatusFrame(float DeltaTime)
        {
        }
        public void DrawPurchaseStatusFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (FlagSettings.UseNewSiegeTowerPurchaseLayout)
            {
                // Recomputed on each draw: at a ratio of 1 the box is 90 high with Y 315 and the
                // heading at Y 164; at 2 these become 180, 465 and 204.
                vScale.Y = 90 * Sengine.ScreenRatioUpwardsMultiplier.Y;
                vLocation.X = 200;
                vLocation.Y = 165 + (150 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                // ExtraFrameOffset moves only the backdrop, by -30 and -4; the texts use the
                // unshifted offset.
                Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + ExtraFrameOffset, vScale);

                HeadingPos.Y = 124 + (40 * Sengine.ScreenRatioUpwardsMultiplier.Y);

                statuspageheading.DrawStatusPageFrameHeading(pointspritebatch, Offset + HeadingPos);
            }
            else
            {
                Draw(pointspritebatch, AssetContainer.UISheet, Offset);
                OtherBit.Draw(pointspritebatch, AssetContainer.UISheet, Offset);

                statuspageheading.DrawStatusPageFrameHeading(pointspritebatch, Offset + vLocation);
            }

            statustext.DrawStatusText(pointspritebatch, Offset + vLocation, nextpurchase.IsAtMax);
            nextpurchase.DrawNextPurchaseDisplay(pointspritebatch, Offset);
        }
    }
}
