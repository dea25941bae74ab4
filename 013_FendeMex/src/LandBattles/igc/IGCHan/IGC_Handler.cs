/*
 * Runs a short in-game cutscene in which one character walks into place, speaks a list of lines
 * one text box at a time, and then hands control back. It passes through three states. First it
 * walks until the character's X equals its target X and at least half a second has passed. Next it
 * speaks under a slow camera zoom, with taps finishing or advancing each paragraph. Last it exits
 * while the zoom returns to 1. The caller passes the same character to every update and draw, and
 * stops when UpdateIGC_Handler returns true, which happens once.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.LandBattles.igc.IGCHan
{
    class IGC_Handler
    {
        private IGCState igcstate;
        private int TextBeingSaid;
        private List<string> texttosay;
        private bool IsFinished;
        private bool HasReturnedDone;
        private bool IsLerping;
        private LerpHandler_Float lerper;
        private float WaitTimer;
        private Vector2 OffsetForTextBoxSet;
        /// <summary>
        /// A width template string passed to SayThis; the short variant gives narrower text boxes.
        /// </summary>
        private string LineLength;

        public IGC_Handler(PixelCharacter.Character cutsceneguy, List<string> _texttosay, FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit unittype, bool _IsShortLine)
        {
            LineLength = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            if (_IsShortLine)
            {
                LineLength = "XXXXXXXXXXXXXXXXXXX";
            }
            texttosay = _texttosay;
            igcstate = IGCState.WalkingToPosition;
            TextBeingSaid = 0;
            IsFinished = false;
            HasReturnedDone = false;
            lerper = new LerpHandler_Float();
            // Starts the zoom lerp from 1 toward 1.3.
            lerper.SetLerp(true, 1f, 1.3f, 3f, false);
            OffsetForTextBoxSet = Vector2.Zero;
            // This unit type moves its text box 150 to the right.
            if (unittype == FendeMex.LandBattles.landBattleEnemyData.UnitTypes.LandBattleEnemyUnit.HorusWithHorses)
            {
                OffsetForTextBoxSet = new Vector2(150f, 0f);
            }
        }

        public bool UpdateIGC_Handler(PixelCharacter.Character cutsceneguy, float DeltaTime, Player player)
        {
            cutsceneguy.UpdateCharacter(DeltaTime);
            // WaitTimer counts from the first update and is not reset, so the walking state lasts
            // at least 0.5 s.
            WaitTimer += DeltaTime;
            // The X test is an exact float equality, so the state changes only once the
            // character's X sits exactly on its target.
            if (igcstate == IGCState.WalkingToPosition && cutsceneguy.vLocation.X == cutsceneguy.TargetLocation.X && WaitTimer > 0.5f)
            {
                igcstate = IGCState.Speaking;
                DoNextParagraph(cutsceneguy);
            }
            if (igcstate == IGCState.Speaking)
            {
                // The lerp advances at 30% of frame time, which makes the zoom slow; both target
                // and current world scale get the same value.
                lerper.UpdateLerpHandler(DeltaTime * 0.3f);
                Sengine.TargetWorldOriginandScale.Z = lerper.Value;
                Sengine.WorldOriginandScale.Z = lerper.Value;
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f)
                {
                    // If a paragraph is still typing, a tap finishes it, and the next tap moves to
                    // the next paragraph.
                    if (cutsceneguy.personalTextBox.textbox.paragraph.ParagraphIsComplete)
                    {
                        DoNextParagraph(cutsceneguy);
                    }
                    else
                    {
                        cutsceneguy.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                    }
                }
                // IsFinished is set by DoNextParagraph once it runs past the last line.
                if (IsFinished)
                {
                    igcstate = IGCState.Exiting_WaitingForCamera;
                    lerper.SetLerp(false, 1f, 1f, 3f, false);
                }
            }
            if (igcstate == IGCState.Exiting_WaitingForCamera)
            {
                lerper.UpdateLerpHandler(DeltaTime);
                Sengine.TargetWorldOriginandScale.Z = lerper.Value;
                Sengine.WorldOriginandScale.Z = lerper.Value;
                // True is returned only on the first frame the zoom reads exactly 1.
                if (lerper.Value == 1f && !HasReturnedDone)
                {
                    HasReturnedDone = true;
                    return true;
                }
            }
            return false;
        }

        private void DoNextParagraph(PixelCharacter.Character cutsceneguy)
        {
            if (TextBeingSaid < texttosay.Count)
            {
                cutsceneguy.SayThis(AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.Right, AssetContainer.TextBoxTextSize, texttosay[TextBeingSaid], OffsetForTextBoxSet, LineLength, 1f);
                TextBeingSaid++;
                IsFinished = false;
            }
            else
            {
                cutsceneguy.StopTalkingAndCloseTextBox(true);
                IsFinished = true;
            }
        }

        public void DrawIGC_Handler(PixelCharacter.Character cutsceneguy, SpriteBatch pointspritebatch)
        {
            cutsceneguy.DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.RevisedPixelFont, Vector2.Zero, true, true);
        }
    }
}
