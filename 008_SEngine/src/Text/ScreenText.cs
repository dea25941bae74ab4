/*
 * Draws one string twice, the shadow colour first at an offset and then the main colour over it,
 * both with the same alpha, which starts from the constructor's SetAlpha call and is raised by the
 * update once the delay has run down.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    /// <summary>
    /// A banner of text in its own colour over a shadow of another colour, ShadowDistance texels
    /// down and right; it fades in once Delay seconds have passed.
    /// </summary>
    public class ScreenText : GameObject
    {
        string Text;
        SpringFont Font;
        Color ShadowColour;
        float Delay, ShadowDistance;
        bool Centre;

        public ScreenText(string Text, Vector2 Position, SpringFont Font, Vector3 Colour, Vector3 ShadowColour, float Scale, float Delay, float ShadowDistance, bool Centre)
        {
            this.Text = Text;
            this.Font = Font;
            vLocation = Position;
            SetAllColours(Colour);
            this.ShadowColour = new Color(ShadowColour);
            scale = Scale;
            this.Delay = Delay;
            this.ShadowDistance = ShadowDistance;
            this.Centre = Centre;
            SetAlpha(false, 0.3f, 0, 0);
        }

        public void UpdateScreenText(float DeltaTime)
        {
            // Delay may end below zero; with Delay 0.05 and 0.033 s frames it reads 0.017 then
            // -0.016, and the fade is requested on the third frame, and only while fTargetAlpha is
            // still zero.
            if (Delay > 0)
                Delay -= DeltaTime;
            else if (fTargetAlpha == 0)
                SetAlpha(true, 0.3f, 0, 1);
            UpdateColours(DeltaTime);
        }

        public void DrawScreenText(SpriteBatch spritebatch)
        {
            Vector2 position = vLocation;
            // Centring subtracts half the scaled size in both axes, so vLocation becomes the
            // text's middle; the string is measured on every draw.
            if (Centre)
                position -= SpringFontUtil.MeasureString(Text, Font) * scale * 0.5f;
            // The shadow offset scales with the text: distance 2 at scale 3 moves it 6 down and
            // right. The built-in drop shadow is turned off in both calls.
            TextFunctions.DrawTextWithDropShadow(Text, scale, position + new Vector2(ShadowDistance * scale), ShadowColour, fAlpha, Font, spritebatch, false);
            TextFunctions.DrawTextWithDropShadow(Text, scale, position, GetColour(), fAlpha, Font, spritebatch, false);
        }
    }
}
