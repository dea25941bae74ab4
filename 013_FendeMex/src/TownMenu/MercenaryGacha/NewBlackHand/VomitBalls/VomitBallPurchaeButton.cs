/*
 * An empty class with only a parameterless constructor; it holds no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls
{
    class VomitBallPurchaeButton
    {
        public VomitBallPurchaeButton()
        {
        }
    }
}
