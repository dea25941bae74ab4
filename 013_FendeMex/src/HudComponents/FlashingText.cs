/*
 * Shows a string that pops in and then flickers for a set time before hiding itself. Start resets
 * a scale tween and a flicker timer and sets state 1. Update runs the tween alone for the first
 * 0.1 seconds, then in state 2 also advances the flicker until it stops, which returns the state
 * to 0. Draw passes the tween's current value as the text size and, in state 2, draws only on
 * frames where the flicker reports visible.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Lerp;

namespace FendeMex.HudComponents
{ 
    class FlashingText
    {
        FlickerHandler oFlickerHandler = null;
        SEngine.Lerp.PopLerper oTweenHandler = null;

        Vector2 vSpawnPosition = Vector2.Zero;

        string sDisplayString = "";
        Color cColor = Color.White;

        /// <summary>
        /// 0 is idle and hidden, 1 is the steady pop-in, 2 is flickering; Update moves the state
        /// forward, while Start and Stop set it directly.
        /// </summary>
        int iState = 0;
        float fElapsed = 0.0f;

        public FlashingText()
        {
            oFlickerHandler = new FlickerHandler(false);
            oTweenHandler = new PopLerper(0.0f, 0.0f, 0.0f, 0.4f, 0.2f, 0.0f, null);

        }

        public void SetColor(Color color)
        {
            cColor = color;
        }

        public bool IsFlashing()
        {
            return iState > 0;
        }

        public string GetText()
        {
            return sDisplayString;
        }

        public void Start(string text, float flickerDuration, Vector2 position, float scale = 1.4f)
        {
            // With the default scale of 1.4 the tween gets 0, 1.68 and 1.4 as its three values, so
            // the middle value is one fifth above the final size.
            oTweenHandler.Init(0.0f, scale * 1.2f, scale, 0.4f, 0.2f, 0.0f, null);
            sDisplayString = text;
            vSpawnPosition = position;
            oFlickerHandler.Flicker(flickerDuration, 0.1f, true);
            iState = 1;
            fElapsed = 0.0f;
        }

        public void Stop()
        {
            fElapsed = 0.0f;
            iState = 0;
        }

        public void Update(float DeltaTime)
        {
            switch (iState)
            {
                case 0: fElapsed = 0.0f; break;
                case 1:
                    oTweenHandler.OnUpdate(DeltaTime);
                    fElapsed += DeltaTime;
                    // The flicker is not updated in this state, so its duration counts from the
                    // end of this 0.1 second pop phase.
                    if (fElapsed > 0.1f) { iState = 2; }
                    break;
                case 2:
                    oTweenHandler.OnUpdate(DeltaTime);
                    oFlickerHandler.Update(DeltaTime);
                    if (!oFlickerHandler.IsRunning) iState = 0;
                    break;
            }
        }

        private void DrawTextHelperFunc(SpriteBatch pointspritebatch, SpringFont gamefont) 
        {
            TextFunctions.DrawJustifiedText(sDisplayString, oTweenHandler.CurrentValue, vSpawnPosition, cColor, 1f, gamefont, pointspritebatch, true, false);
        }

        public void Draw(SpriteBatch pointspritebatch, SpringFont gamefont)
        {
            switch (iState)
            {
                case 2:
                    if (oFlickerHandler.Visible) DrawTextHelperFunc(pointspritebatch, gamefont);
                    break;
                    
                default:
                    // Covers states 0 and 1, and only state 1 draws, without any flicker.
                    if (iState != 0) DrawTextHelperFunc(pointspritebatch, gamefont);
                    break;
            }
        }
    }
}
