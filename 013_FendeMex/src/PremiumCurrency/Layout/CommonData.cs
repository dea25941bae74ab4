/*
 * Holds shared static styling and placement values for the premium-currency layouts: text colors,
 * a font, color tag strings, button offsets inside a framebox, and two framebox start positions.
 * Both start positions are centred horizontally, one half a reference screen height below the
 * bottom edge and the other half a height above the top edge.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.PremiumCurrency.Layout
{
    class CommonData
    {
        public static Color FrameTextColor = new Color(101, 95, 84);
        public static Color FrameTextOrangeColor = new Color(176, 135, 61);
        public static Color FrameTextRedColor = new Color(170, 35, 35);
        public static Color FrameTextGreenColor = new Color(61, 255, 61);

        /// <summary>
        /// This is read once, when the type is first initialized, so a later reassignment of
        /// AssetContainer.PixelFont does not show up here.
        /// </summary>
        public static SEngine.SpringFont FrameTextFont = AssetContainer.PixelFont;
        public static string FrameTextColorTag = "[COLOR]0x655f54";
        public static string FrameTextOrangeColorTag = "[COLOR]0xb0873d";
        public static string FrameTextRedColorTag = "[COLOR]0xff3d3d";
        public static string FrameTextGreenColorTag = "[COLOR]0x3dff3d";


        public static Vector2 OffsetForPanelButtonInFramebox_HacksilverPurchase = new Vector2(0, 180.0f);
        public static Vector2 OffsetForPanelButtonInFramebox_GoldPurchase = new Vector2(0, 150.0f);
        static public Vector2 FrameboxInitialPosBottomOfScreen = new Vector2(SEngine.Sengine.ReferenceScreenRes.X * 0.5f, SEngine.Sengine.ReferenceScreenRes.Y * 1.5f);
        /// <summary>
        /// Setting Y to minus half the reference height keeps the whole box above the screen; for a
        /// reference height of 720 the start Y is -360.
        /// </summary>
        static public Vector2 FrameboxInitialPosTopOfScreen = new Vector2(SEngine.Sengine.ReferenceScreenRes.X * 0.5f, -SEngine.Sengine.ReferenceScreenRes.Y * 0.5f);
    }
}
