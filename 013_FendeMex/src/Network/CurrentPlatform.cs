/*
 * Platforms the game can identify; iOS is 0 and so is the default.
 */
namespace FendeMex.Network
{
    enum CurrentPlatform
    {
        /// <summary>
        /// Count is 9, the number of platforms before it; Unknown is 10, outside that range.
        /// </summary>
        iOS, Android,Amazon, Web, WindowsPC, WindowsPhone, WindowsTablet, XboxApp, Mac, Count, Unknown
    }
}
