using Microsoft.Xna.Framework;

namespace SEngine.HSVTintSystem
{
    /// <summary>
    /// The draw colour that carries a hue/saturation/value tint index to the tint shader; its alpha
    /// byte is the draw alpha.
    /// </summary>
    public class HSVTintObject
    {
        public Color HSVMinMaxIndexColor;

        public void EmbedAlphaIntoColor(float Alpha)
        {
            HSVMinMaxIndexColor.A = (byte)(MathHelper.Clamp(Alpha, 0, 1) * 255);
        }
    }
}
