namespace FendeMex
{
    /// <summary>
    /// The revised pixel font draws the pixel font's English glyphs from the same sheet.
    /// </summary>
    class FontSet_RevisedPixelFont_English : FontSet_PixelFont_English
    {
    }
}
