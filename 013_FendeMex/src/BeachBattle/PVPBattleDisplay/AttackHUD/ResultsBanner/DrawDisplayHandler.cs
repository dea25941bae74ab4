/*
 * Runs the framed text box shown after a battle: it slides the box in and types out its text. A
 * tap or the back button first finishes the text, then starts the slide out.
 * UpdateDrawDisplayHandler reports two moments to the caller. Its return value is true only on the
 * frame the exit begins, and FullyExitNow turns true once the exit slide reaches its target. The
 * parameterless constructor uses a random draw message; the other constructor takes any text, such
 * as the loss message.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.Draw;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.PVPRaid.Oponent;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex;
using FendeMex.TownMenu.RoutePicker;

namespace FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner
{
    class DrawDisplayHandler
    {
        TextDisplay texthandler;
        UITiledFramebox framebox;
        LerpHandler_Float lerper;
        Vector2 FramePos;
        float Timer;
        bool Exiting;
        FrameBoxSimpleHeading frameboxheading;
        public DrawDisplayHandler()
        {
            SetUp(DrawTextGetter.GetDrawText());
        }
        public DrawDisplayHandler(string TextToWriteForLoseScreen)
        {
            SetUp(TextToWriteForLoseScreen);
        }

        void SetUp(string TextForBox)
        {
            texthandler = new TextDisplay(TextForBox);
            framebox = new UITiledFramebox(10, 3, SceneData.PixelScale, UITiledFramebox.STYLE.STANDARD);
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 1024f - 256f, 0f, 3f, false);
            FramePos = new Vector2(1024f / 2f, 500f);
            // The heading depends only on the selected route, not on the battle outcome.
            if (RouteSelectionManager.currentlyselectedRoute != Route.MultiPlayer)
            {
                frameboxheading = new FrameBoxSimpleHeading(framebox, "NEW HERO FOUND");

            }
            else
            {
                frameboxheading = new FrameBoxSimpleHeading(framebox, "PVP BATTLE");

            }
            Exiting = false;
        }
        public bool UpdateDrawDisplayHandler(float DeltaTime, Player player, out bool FullyExitNow)
        {
            bool BeginCompleteExitTransition = false;
            FullyExitNow = false;
            Timer += DeltaTime;
            lerper.UpdateLerpHandler(DeltaTime);
            texthandler.UpdateTextDisplay(DeltaTime);

            // A release tap counts when its X is non-negative. The back button is consumed
            // whenever this branch runs, so it does not also act elsewhere.
            if (player.player.touchinput.ReleaseTapArray[0].X >= 0f || player.inputmap.BackTapped)
            {
                if (texthandler.paragraph.ParagraphIsComplete == false)
                {
                    texthandler.AutoCompleteParagraph();
                }
                else
                {
                    // After the text is complete, the first accepted input starts the exit, but
                    // only after 0.8 seconds on screen. This keeps a tap meant to finish the text
                    // from also dismissing the box. Exiting makes the exit start only once.
                    if (Timer > 0.8f && Exiting == false)
                    {
                        Exiting = true;
                        BeginCompleteExitTransition = true;
                        lerper.SetLerp(false, 0f, 1024f - 256f, 3f, true);
                    }
                }
                player.inputmap.ConsumBackButton();
            }

            // Once reached, FullyExitNow stays true on every later frame, because the lerp stays
            // at its target.
            if (Exiting && lerper.Value == lerper.TargetValue)
            {
                FullyExitNow = true;
            }
            return BeginCompleteExitTransition;

        }
        /// <summary>
        /// The heading and text move with the frame because all three add the same lerp offset; the
        /// text sits 100 units lower.
        /// </summary>
        public void DrawDrawDisplayHandler(SpriteBatch pointspritebatch,float ExtraVerticalOffset = 0f)
        {
            framebox.DrawFramebox(pointspritebatch, FramePos + new Vector2(0f, lerper.Value + ExtraVerticalOffset));
            frameboxheading.DrawFrameBoxSimpleHeading(FramePos + new Vector2(0f, lerper.Value+ ExtraVerticalOffset), pointspritebatch);
            texthandler.DrawTextDisplay(pointspritebatch, FramePos + new Vector2(0f, lerper.Value + 100f + ExtraVerticalOffset));
        }
    }
}
