/*
 * Shows the boatyard panel for a boat that has no next boat to move on to. It draws a fixed
 * portrait of BoatType.FourteenthBoat_Griffin over an UnlockedTextManager paragraph whose flag is
 * true. Both are placed at the caller's offset plus an anchor that holds only the frame top, and
 * the update does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.BoatYard.BYardFrame.BoatNotUnlocked;
using FendeMex.Boats;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.AllBoats
{
    class AllBoatsUpgradedAndPurchaseManager
    {

        BoatPortrait boatportrait;

        UnlockedTextManager unlockedtextmanager;
        Vector2 AnchorPoint;

        public AllBoatsUpgradedAndPurchaseManager(Player player, float FrameTop)
        {
            boatportrait = new BoatPortrait(BoatType.FourteenthBoat_Griffin);
            unlockedtextmanager = new UnlockedTextManager(player,true);
            // Only Y is set and X stays 0, so horizontal placement comes from Offset and from the
            // portrait's and text's own locations.
            AnchorPoint.Y = FrameTop;
        }
        public void UpdateAllBoatsUpgradedAndPurchaseManager(float DeltaTime)
        {


        }

        public void DrawAllBoatsUpgradedAndPurchaseManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {

            unlockedtextmanager.DrawParagraphTeletext(pointspritebatch, Offset + AnchorPoint);
            // The text is drawn first, so the portrait is painted over it wherever the two
            // overlap.
            boatportrait.DrawBoatPortrait(pointspritebatch, Offset + AnchorPoint);
        }


    }
}
