/*
 * Supplies construct, update and draw calls for a shield effect; every body is empty.
 */
namespace FendeMex.Game.HeroSpecials.ShieldEffect
{
    class ShieldEffectManager
    {
        public ShieldEffectManager()
        {

        }

        public void UpdateShieldEffectManager()
        {

        }

        public void DrawShieldEffectManager()
        {

        }


    }
}
