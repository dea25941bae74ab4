/*
 * Thin wrapper that creates the boatyard character for the reveal and forwards update and draw
 * calls to it. Update returns true only on the frame the character starts speaking, and the public
 * boatguy field lets the manager read SpeechIsComplete.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.NewBoatReveal
{
    class BoatRevealCharacterManager
    {
        public BoatGuy_ForReveal boatguy;

        public BoatRevealCharacterManager(bool IsNewBoat, bool IsLastSeat, Player player)
        {
            boatguy = new BoatGuy_ForReveal(IsNewBoat, IsLastSeat, player);
        }


        public bool UpdateBoatRevealCharacterManager(float DeltaTime, Player player, bool StartTalkingNow)
        {
            bool StartedTalking = boatguy.UpdateBoatGuy_ForReveal(DeltaTime, player, StartTalkingNow);
            return StartedTalking;
        }

        public void DrawBoatRevealCharacterManager(SpriteBatch pointspritebatch)
        {
            boatguy.DrawBoatGuy_ForReveal(pointspritebatch);
        }

    }
}
