/*
 * Shows the player's premium currency in a framed counter that slides down into place after a
 * short delay. Tapping the settled frame opens the premium shop, and a tap reminder can be shown
 * beside it. Activate must be called before anything updates or draws, and Exit slides the panel
 * back up. The highlight flag, its reminder and its slide are static, so ShowShopHighlightNow
 * works without an instance and affects every instance.
 */
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.PremiumCurrency;
using FendeMex.TownMenu.TextBoxBuutons;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.PremiumCurrencyDisplay
{
    class PremiumCurrencyDisplayManager
    {
        static TapReminder tapper;
        static SEngine.LerpHandler_Float lerperForTapper;
        /// <summary>
        /// Each new instance resets this flag, and it is cleared once the premium overlay is open.
        /// </summary>
        internal static bool ShowShopHighlight = false;
        LerpHandler_Float lerper;
        FrameManager framemanager;
        TextDisplay textdisplay;
        Vector2 LocalOffset;

        bool Active=false;
        float Timer=0;
        /// <summary>
        /// This stays false until the start delay has passed, so nothing draws during the delay.
        /// </summary>
        bool DrawActive = false;

        public PremiumCurrencyDisplayManager()
        {
            ShowShopHighlight = false;
            DrawActive = false;
            Active = false;
            lerper = new LerpHandler_Float();
            // The panel slides from -512 to 0, and Update applies the value as a Y offset.
            lerper.SetLerp(true, -512, 0, 2, false);
            framemanager = new FrameManager();
            textdisplay = new TextDisplay();
            Timer = 0;
            LocalOffset = new Vector2(lerper.Value, 0);
        }
        internal static void ShowShopHighlightNow( bool Activate=true)
        {
            ShowShopHighlight = Activate;
            // The reminder is created once and kept, but its slide restarts from -600 each time
            // the highlight is turned on.
            if (ShowShopHighlight && tapper == null)
            {
                tapper = new TapReminder(false, true, false);
            }
            if (ShowShopHighlight)
            {
                lerperForTapper = new SEngine.LerpHandler_Float();
                lerperForTapper.SetLerp(true, -600, 0, 3, false);
            }
        }

        public void Activate( bool QuickLerp=false)
        {
            Active = true;
            if (QuickLerp)
            {
                // A quick lerp starts further out at -768 and sets Timer past 1.4, so the delay is
                // skipped.
                lerper.SetLerp(true, -768, 0, 3);
                Timer = 10;
            }
        }

        public void Exit()
        {
            lerper.SetLerp(false, 0, -512, 4);
        }

        

        public bool UpdatePremiumCurrencyDisplayManager(float DeltaTime, Player player, Vector2 ExtraOffset)
        {
            bool ConsumedClick = false;
            if (Active) { 
                // There is a 1.4 second delay from activation, during which nothing updates and
                // the tap is left alone.
                if (Timer < 1.4f)
                {
                    Timer += DeltaTime;
                    return false;
                }
                DrawActive = true;

                lerper.UpdateLerpHandler(DeltaTime);
                LocalOffset = new Vector2(0, lerper.Value);

                textdisplay.UpdateTextDisplay(DeltaTime, player);

                // Taps count only when the panel has fully arrived at 0.
                if (lerper.Value == 0)
                {
                    // A negative X is treated as no tap, and that includes taps already consumed
                    // by moving them to -10000.
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                    {
                        // The hit test uses the frame's home position plus ExtraOffset;
                        // LocalOffset is 0 here because the slide has ended.
                        if (MathStuff.CheckPointCollision(true, framemanager.vLocation+ExtraOffset,
                            framemanager.scale, framemanager.DrawRect.Width,
                            framemanager.DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]))
                        {
                            // The tap is moved off screen so that later handlers this frame skip
                            // it.
                            player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-10000, -10000);

                            PremiumCurrencyManager.ActivatePremiumCurrencyManager(IAPType.IAPOnly);
                            ConsumedClick = true;
                        }
                    }
                }
                if (ShowShopHighlight)
                {
                    lerperForTapper.UpdateLerpHandler(DeltaTime);
                    // The reminder sits 160 right and 20 down from the frame, and it drops in as
                    // its slide goes from -600 to 0.
                    tapper.UpdateSCreenSpaceTapReminder(DeltaTime,
                        LocalOffset + framemanager.vLocation + new Vector2(160, 20 + lerperForTapper.Value));
                    if (PremiumCurrencyManager.PremiumOverlayactive)
                    {
                        ShowShopHighlight = false;
                    }
                }
            }
            return ConsumedClick;
        }

        public void DrawPremiumCurrencyDisplayManager(SpriteBatch pointspritebatch)
        {
            DrawPremiumCurrencyDisplayManager(pointspritebatch, Vector2.Zero);
        }
        public void DrawPremiumCurrencyDisplayManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (Active)
            {
                if (DrawActive)
                {
                    framemanager.DrawFrameManager(pointspritebatch, LocalOffset + Offset);
                    textdisplay.DrawTextDisplay(pointspritebatch, LocalOffset + framemanager.vLocation + Offset);
                    if (ShowShopHighlight)
                    {
                        tapper.DrawTapReminder(pointspritebatch);
                    }
                }
            }
        }
    }
}
