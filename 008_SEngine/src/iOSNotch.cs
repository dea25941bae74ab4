/*
 * Static notch settings: a presence flag, a side flag and a width of 45.
 */
namespace SEngine
{
    public class iOSNotch
    {
        public static bool HasNotch = false;
        public static float NotchWidth = 45;

        public static bool IsNotchRight = false;

    }
}
