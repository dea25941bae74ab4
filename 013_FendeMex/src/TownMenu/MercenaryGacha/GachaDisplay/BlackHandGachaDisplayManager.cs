/*
 * Every member has an empty body, so constructing this class or calling its update and draw
 * methods leaves the scene unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls;

namespace FendeMex.TownMenu.MercenaryGacha.GachaDisplay
{
    class BlackHandGachaDisplayManager
    {

        public BlackHandGachaDisplayManager()
        {
            
        }


        public void UpdateBlackHandGachaDisplayManager(float DeltaTime)
        {
            
        }

        public void DrawBlackHandGachaDisplayManager(SpriteBatch pointsprtebatch)
        {
            
        }


    }
}
