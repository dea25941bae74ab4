/*
 * Prepares the label for the video portal: a localized text laid out as a ParagraphTeletext,
 * completed at once so it appears whole, and coloured gold. Update and draw pass straight through
 * to the paragraph.
 */
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;

using SEngine.Localization;
using SEngine.Text;

using FendeMex.GenericUI;

namespace FendeMex.Vallhalla.VallhalaCharcters.VideoCheat.VideoPortal {
    class VideoButtonTextHandler
    {
        ParagraphTeletext paragraph;

        public VideoButtonTextHandler()
        {
            string TextToUse = Localization.GetText(2255);

            paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(new Vector2(0, 0), 0f, AssetContainer.PixelFont, 3, TextToUse, "XXXXXXXXXXXXXXXXXX", false, false,2f);

            // Completing the paragraph right after setup shows the whole text at once instead of
            // revealing it over time.
            paragraph.AutoCompleteParagraph();

            // Only the X, Y and Z of GoldTextColour are used, as red, green and blue.
            paragraph.linemaker.SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
        }

        public void UpdateVideoButtonTextHandler(float DeltaTime)
        {
            paragraph.UpdateParagraphTeleText(DeltaTime);
        }

        public void DrawVideoButtonTextHandler(Vector2 LocationOfPortal,SpriteBatch pointspritebatch)
        {
            paragraph.DrawParagraphTeletext(AssetContainer.PixelFont, pointspritebatch, LocationOfPortal, true);
        }
    }
}
