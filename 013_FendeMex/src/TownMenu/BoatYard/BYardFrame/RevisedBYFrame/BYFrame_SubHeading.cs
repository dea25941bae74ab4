using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.RevisedBYFrame
{
    /// <summary>
    /// Used as Ive had to add the ability to buy a seat so sometimes its a "new vessel"
    /// and sometimes its fitting out with more seats.
    /// </summary>
    class BYFrame_SubHeading
    {
        /// <summary>
        /// Starts as text 436 and becomes text 2173 only when the current boat still has room for
        /// another seat.
        /// </summary>
        private string Heading;
        GameObject HeadingObj;
        public BYFrame_SubHeading(SetOrBoatChecker seatorboatcost, float FrameTopY)
        {
            Heading = Localization.GetText(436);
            HeadingObj = new GameObject();
            HeadingObj.scale = AssetContainer.TextScaleFour;
            HeadingObj.SetAllColours(ColourData.GoldTextColour);
            HeadingObj.vLocation.X = 512f;
            // Sits 48 units below the frame top, scaled by the screen ratio so the gap holds on
            // taller screens.
            HeadingObj.vLocation.Y = FrameTopY + 48f * Sengine.ScreenRatioUpwardsMultiplier.Y;
            //is a new seat not a new boat.
            if (!seatorboatcost.CurrentBoatAtMaxSeats)
            {
                Heading = Localization.GetText(2173);
            }
        }

        public void DrawHeading(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Offset is added at draw time so the heading slides with the panel without moving its
            // stored location.
            TextFunctions.DrawJustifiedText(Heading, HeadingObj.scale, HeadingObj.vLocation + Offset,
                HeadingObj.GetColour(), HeadingObj.fAlpha, AssetContainer.RevisedPixelFont,
                pointspritebatch, false, true);
        }
    }
}
