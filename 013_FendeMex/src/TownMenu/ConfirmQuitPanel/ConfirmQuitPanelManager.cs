/*
 * Runs a modal quit-confirmation panel that slides down over a dimmed screen. Another part of the
 * game raises the static ActivateQuitManager flag, and the next update consumes it and starts the
 * slide-in. While active, the panel reads its two buttons only once the slide has settled. OK
 * quits the game, while Cancel or the back button slides the panel away. All touch and back input
 * is swallowed and the caller's DeltaTime is zeroed, so nothing behind the panel advances.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.ConfirmQuitPanel
{
    class ConfirmQuitPanelManager
    {
        FrameBoxSimpleHeading frame;
        LerpHandler_Float lerper;
        /// <summary>
        /// Static request flag, cleared in both the update and Activate so one request opens the
        /// panel once.
        /// </summary>
        internal static bool ActivateQuitManager = false;
        public bool IsActive;
        private GenericFrame_Revised Simpleframe;
        private UITextButton Cancel;
        private UITextButton OK;
        private bool EXITING;
        private ScreenFade screenfade;
        private GameObject TextOb;

        public ConfirmQuitPanelManager()
        {
            IsActive = false;
            Simpleframe = new GenericFrame_Revised(400, 800, new Vector2(512, 250), 0f, 0f);
            Simpleframe.SetHeading(Localization.GetText(2150));
            Cancel = new UITextButton(Localization.GetText(2151), 0.6666f);
            OK = new UITextButton(Localization.GetText(2151), 0.6666f);
            Cancel.SetText(Localization.GetText(1734));

            float BTNShift = 530;
            // The buttons sit 400 units apart, at x 312 and x 712, on the same row.
            Cancel.vLocation = new Vector2(800 - 488, BTNShift);
            OK.vLocation = new Vector2(800 - 88, BTNShift);
            EXITING = false;
            screenfade = new ScreenFade(Game1.WHitePixelRect, false);

            TextOb = new GameObject();
            TextOb.scale = AssetContainer.TextScaleFour;
            TextOb.vLocation = new Vector2(512, 400);
            TextOb.SetAllColours(ColourData.GoldTextColour);

        }

        /// <summary>
        /// Ignores requests while already open; otherwise it creates a fresh lerper that moves from
        /// -600 to 0 and starts a 0.7 screen fade. IsActive is set only here, after the lerper
        /// exists, which is what lets Update and Draw use it.
        /// </summary>
        private void Activate()
        {
            ActivateQuitManager = false;
            if (IsActive == false)
            {
                EXITING = false;
                lerper = new LerpHandler_Float();
                lerper.SetLerp(true, -600, 0, 3f, false);
                IsActive = true;

                screenfade.BeginCustomFade(true, 0.7f);
            }
        }


        /// <summary>
        /// The EXITING guard keeps repeated cancels from restarting the slide-out toward -800.
        /// </summary>
        private void ExitBackToGame()
        {
            if (EXITING == false)
            {
                lerper.SetLerp(false, 0, -800, 3f, false);

                EXITING = true;
            }
        }

        private void FullyExit()
        {
            Game1.ForceGameQuit = true;
        }


        public void UpdateConfirmQuitPanelManager(ref float DeltaTime, Player player)
        {
            if (ActivateQuitManager == true)
            {
                ActivateQuitManager = false;
                Activate();
            }
            if (IsActive == true)
            {
                bool cancelclicak = false;
                lerper.UpdateLerpHandler(DeltaTime);


                #region AutomaticExits

                if (EXITING == true)
                {
                    // The panel closes once it passes -600, before the slide to -800 finishes.
                    if (lerper.Value <= -600)
                    {
                        IsActive = false;
                    }
                }
                else
                {




                    // Input is read only when the slide-in value is exactly 0, so taps during the
                    // animation do nothing.
                    if (lerper.Value == 0)
                    {
                        cancelclicak = Cancel.IsClicked(player.player.touchinput, Vector2.Zero, 10, 25);
                        bool ok = OK.IsClicked(player.player.touchinput, Vector2.Zero, 10, 25);


                        if (player.inputmap.BackTapped == true)
                        {
                            cancelclicak = true;
                        }

                        if (ok == true)
                        {
                            FullyExit();
                        }



                    }

                    if (cancelclicak == true)
                    {
                        ExitBackToGame();
                    }
                }

                #endregion




                screenfade.UpdateScreenFade(DeltaTime);

                // Clearing input and setting the ref DeltaTime to 0 here means code that runs
                // after this call in the same frame sees no touches, no back press and no elapsed
                // time.
                player.player.touchinput.EmptyTouchInput(true);
                player.inputmap.ConsumBackButton();
                DeltaTime = 0;


            }

        }


        public void DrawConfirmQuitPanelManager(SpriteBatch pointspritebatch)
        {

            if (IsActive == true)
            {
                screenfade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);

                // Only the vertical position follows the lerp, so the frame, buttons and text move
                // together.
                Vector2 Siftersss = new Vector2(0, lerper.Value);
                Simpleframe.DrawGenericFrame_Revised(pointspritebatch, Siftersss);
                Cancel.DrawButton(pointspritebatch, Siftersss, 1);
                TextFunctions.DrawJustifiedText(Localization.GetText(2152), TextOb.scale, TextOb.vLocation + Siftersss, TextOb.GetColour(), TextOb.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
                OK.DrawButton(pointspritebatch, Siftersss);
            }

        }
    }
}
