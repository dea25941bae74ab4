using SEngine;

namespace FendeMex
{
    /// <summary>
    /// The reference screen's size, which the UI lays itself out in.
    /// </summary>
    static class ScreenData
    {
        internal static float iScreen_HeightF { get { return Sengine.ReferenceScreenRes.Y; } }
    }
}
