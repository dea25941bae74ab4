/*
 * Holds global static switches that describe the running platform and screen setup, plus three
 * methods that set or report the platform.
 */
using System;
using Microsoft.Xna.Framework;
namespace SEngine
{
    public class Flags
    {
        
        public static Vector2 ScreenOffset;

        /// <summary>
        /// Stores the portrait default and sets Sengine.ReferenceScreenRes to 1024×768 whatever the
        /// argument is; Sengine.HalfReferenceScreenRes is not recomputed here.
        /// </summary>
        public static void SetPlatformOrientationForReferenceScreenRes(bool IsPortrait)
        {
            PlatformIsDefaultPortrait = IsPortrait;
            Sengine.ReferenceScreenRes = new Vector2(1024, 768);
        }

        public static bool BlockOrientationChange=false;
        public static bool Platform_DualScreen = false;
        public static bool PlatformIs3DS = false;
        public static bool PlatformIsHalf_NativeSplitScreen = false;
        public static bool PlatformIsWiiU = false;
        public static bool PlatformIsWindows = false;
        public static bool PlatformIsAndroid = false;
        public static bool PlatformIsMobile = false;
        public static bool PlatformIsSteam = false;
        public static bool PlatformIsIOS = false;
        public static bool PlatformIsDefaultPortrait = true;
        public static bool PlatformIsSwitch = false;
        public static bool PlatformIsPS4 = false;
        public static bool PlatformIsMac = false;

        public static bool PlatformUsesAsyncSaveLoad = false;

        public static bool UseTextRatioMultiplier = true;

        public static int WindowsScreenResZoom_For3DS = 1;

        /// <summary>
        /// Turns on only the Android and mobile flags; every other platform flag keeps its field
        /// default.
        /// </summary>
        internal static void SetPlatform()
        {
            PlatformIsAndroid = true;
            PlatformIsMobile = true;
        }

        /// <summary>
        /// Returns Android without reading any of the flags above.
        /// </summary>
        public static PlatformName GetActivePlatform()
        {
            return PlatformName.Android;
        }
    }
}
