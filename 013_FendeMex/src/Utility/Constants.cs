/*
 * Declares a callback delegate that receives one string and returns nothing.
 */
namespace FendeMex.Utility
{
    public delegate void ANIMATION_CALLBACK(string anim);
}
