/*
 * A tappable buy button for an in-app purchase offer. The constructor refreshes the real-money
 * price strings, places the sprite and chooses which pack's price to show from the display
 * handler's pack type. UpdateIAPButton pulses the caption alpha each frame and tests the first tap
 * point against the button; a hit consumes the tap and returns true. SetCannotBuy disables and
 * greys the button, after which DrawIAPButton shows only the sprite without the "BUY" and price
 * text.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.VikingCharacters.VillagePeople.TravellingMerchent;
using FendeMex.Iap;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.IAP_View
{
    class IAPButton : GameObject
    {
        /// <summary>
        /// Never drawn itself; it carries the pulsing caption colour and alpha, and its vLocation
        /// is the price text's offset from the button centre.
        /// </summary>
        GameObject textclr;

        /// <summary>
        /// Index into Game1.iaprealcostholder.Costs that DrawIAPButton uses to read the price
        /// string.
        /// </summary>
        VikingsPType costbase;
        bool IsActive = false;

        public IAPButton(TravellingGuyMessageDisplayHandler displayhandler)
        {
            // Refreshes the price table before DrawIAPButton reads Costs from it.
            Game1.iaprealcostholder.CheckCosts();

            DrawRect = new Rectangle(511, 82, 51, 65);
            this.IsActive = true;
            this.vLocation = new Vector2(750, 640-40);
            SetDrawOriginToCentre();
            this.scale = 3f;

            textclr = new GameObject();
            textclr.scale = 4f;

            // The vertical offset scales with the screen ratio so the price stays under the button
            // on taller screens.
            textclr.vLocation = new Vector2(0, 73f * Sengine.ScreenRatioUpwardsMultiplier.Y);
            textclr.SetColoursToXNAColours(false, Color.YellowGreen);

            // Defaults to the first-time pack; only a handler holding SecondTimeBuyerPack_t09
            // switches it.
            costbase = VikingsPType.FirstTimeBuyerPack_t05;
            if (displayhandler.apytype == VikingsPType.SecondTimeBuyerPack_t09)
            {
                costbase = VikingsPType.SecondTimeBuyerPack_t09;
            }
        }

        public bool UpdateIAPButton(Player player, bool Exiting, Vector2 Offset, float DeltaTime)
        {
            bool ReturnBool = false;

            textclr.AlphaCycle(0.4f, 1f, 0.7f);
            textclr.UpdateColours(DeltaTime);

            if (this.IsActive)
            {
                // A negative X means no tap is pending, since a consumed tap is parked at -10000.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    if (!Exiting)
                    {
                        // Taps are tested only while the panel is not sliding, that is, while the
                        // Offset is zero.
                        if (Offset.Y == 0)
                        {
                            ReturnBool = MathStuff.CheckPointCollision(true, this.vLocation, this.scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]);
                            if (ReturnBool)
                            {
                                // Consumes the tap so no other handler this frame reacts to the
                                // same touch.
                                player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-10000, -10000);
                            }
                        }
                    }
                }
            }

            if (!this.IsActive)
            {
                // Reapplied every frame while inactive, so the grey keeps overriding any other
                // colour change.
                this.SetAllColours(0.3f, 0.3f, 0.3f);
            }
            return ReturnBool;
        }

        public void SetCannotBuy()
        {
            IsActive = false;
            this.SetColours(false, 0.3f, 1, 1, 1, 0.3f, 0.3f, 0.3f);
        }

        public void DrawIAPButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            this.Draw(pointspritebatch, AssetContainer.UISheet, Offset);

            if (IsActive)
            {
                // The "BUY" label sits 65 units above the button centre, and the price sits below
                // it at textclr's offset.
                TextFunctions.DrawJustifiedText("BUY", textclr.scale, this.vLocation + new Vector2(0, -65) + Offset, textclr.GetColour(), textclr.fAlpha,
                AssetContainer.PixelFont, pointspritebatch, false, false);
                TextFunctions.DrawJustifiedText(Game1.iaprealcostholder.Costs[(int)costbase], textclr.scale, this.vLocation + textclr.vLocation + Offset, textclr.GetColour(), textclr.fAlpha,
                    AssetContainer.PixelFont, pointspritebatch, false, false);
            }
        }
    }
}
