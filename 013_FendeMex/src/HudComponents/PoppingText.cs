/*
 * Shows a line of text that pops in scale and fades in opacity. Spawn stores the text, position
 * and colour and re-initializes two PopLerper instances, one for scale and one for alpha. Update
 * advances both by the frame time. Draw passes their current values to DrawJustifiedText as the
 * text's size and alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.HudComponents
{
    class PoppingText
    {
        private SEngine.Lerp.PopLerper oScaleLerper;
        private SEngine.Lerp.PopLerper oAlphaLerper;

        private Vector2 vSpawnPosition;
        private string sStringToDisplay = "";
        private Color cTextColor = Color.White;

        public PoppingText()
        {
            oScaleLerper = new SEngine.Lerp.PopLerper(0, 0, 0, 0.4f, 0.2f, 0, null);
            oAlphaLerper = new SEngine.Lerp.PopLerper(0, 0, 0, 0.4f, 0.2f, 0, null);
        }

        public void Spawn(string displayText, Vector2 position, Vector2 minmaxScale, Color color, float fadeoutspeed = 0.02f)
        {
            sStringToDisplay = displayText;
            cTextColor = color;

            vSpawnPosition = position;

            // The scale lerper's second value is 1.25 times the Y scale, so a Y of 2 passes 2.5
            // ahead of the plain 2.
            float overshotPopPercentage = 1.25f;
            oScaleLerper.Init(minmaxScale.X, minmaxScale.Y * overshotPopPercentage, minmaxScale.Y, 0.4f, 0.2f, 0, null);
            // Alpha runs through 0, 1, 0, with fadeoutspeed in the slot where the scale lerper
            // gets 0.2.
            oAlphaLerper.Init(0, 1, 0, 0.4f, fadeoutspeed, 0, null);
        }

        public void Update(float dt)
        {
            oScaleLerper.OnUpdate(dt);
            oAlphaLerper.OnUpdate(dt);
        }

        public void Draw(SpriteBatch pointspritebatch, SEngine.SpringFont font)
        {
            if (oScaleLerper.TargetValue == 0)
                return;

            SEngine.TextFunctions.DrawJustifiedText(
                sStringToDisplay,
                oScaleLerper.CurrentValue,
                vSpawnPosition,
                cTextColor,
                oAlphaLerper.CurrentValue,
                font,
                pointspritebatch
                );
        }
    }
}
