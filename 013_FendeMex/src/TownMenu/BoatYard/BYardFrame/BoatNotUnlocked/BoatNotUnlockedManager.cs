/*
 * Shows a locked-boat panel: a portrait of the given next boat type over an UnlockedTextManager
 * paragraph whose flag is false. Both are drawn at Offset plus an anchor that holds only the frame
 * top, and the update does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Boats;

namespace FendeMex.TownMenu.BoatYard.BYardFrame.BoatNotUnlocked
{
    class BoatNotUnlockedManager
    {
        BoatPortrait boatportrait;
        UnlockedTextManager unlockedtextmanager;
        Vector2 AnchorPoint;
        public BoatNotUnlockedManager(Player player,BoatType NextBoatType, float FrameTop)
        {
            boatportrait = new BoatPortrait(NextBoatType);
            unlockedtextmanager = new UnlockedTextManager(player,false);
            // X is left at 0, so only the vertical frame position is added to what the children
            // already store.
            AnchorPoint.Y = FrameTop;
        }
        public void UpdateBoatNotUnlockedManager(float DeltaTime)
        {


        }

        public void DrawBoatNotUnlockedManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {

            unlockedtextmanager.DrawParagraphTeletext(pointspritebatch, Offset+AnchorPoint);
            boatportrait.DrawBoatPortrait(pointspritebatch,Offset+AnchorPoint);
        }



    }
}
