/*
 * Runs a short three-line tutorial over the ghost bank purchase window. A dark full-screen overlay
 * fades in, a speaking character shows one localized hint at a time, and taps move on to the next
 * hint. Start must be called to begin, and the owner then calls the update and draw methods every
 * frame. While it is active, menu dragging is blocked through MenuPositionHandler. The block is
 * released only after the last line has been dismissed, the character has flown off and the
 * overlay has fully faded out.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PixelCharacter.Speech;

using SEngine;
using SEngine.Input;
using SEngine.Localization;

using FendeMex.Game.Tutorial;
using FendeMex.Icons;
using FendeMex.Utility;

namespace FendeMex.TownMenu.LootVault.GhostBank
{
    class GhostBankPurchaseWindowHintManager
    {
        /// <summary>
        /// Black rectangle made from the white pixel and centred on the reference screen, which it
        /// is stretched over when drawn; its alpha is the dimming level.
        /// </summary>
        GameObject darkOverlay;
        List<string> hintStrings;
        /// <summary>
        /// Index into hintStrings: -1 before Start, 0 to Count-1 while a line is showing, and Count
        /// or more once the last line has been dismissed.
        /// </summary>
        int currHintLineNumber;
        ValkyrieWithTextBox hintValkyrie;

        public bool IsActive { get; private set; }

        public GhostBankPurchaseWindowHintManager()
        {
            hintStrings = new List<string>();
            hintStrings.Add(Localization.GetText(2134));
            hintStrings.Add(Localization.GetText(2135));
            hintStrings.Add(Localization.GetText(2136));

            // Placeholder character parked at (1224, -200) with empty text, so that update and
            // draw calls work before Start.
            hintValkyrie = new ValkyrieWithTextBox(string.Empty, new Vector2(1224, -200), new Vector2(1224, -200), SpeechDirection.Left, Vector2.Zero, false);

            darkOverlay = new GameObject();
            darkOverlay.DrawRect = Game1.WHitePixelRect;
            darkOverlay.vLocation.X = Sengine.ReferenceScreenRes.X * 0.5f;
            darkOverlay.vLocation.Y = Sengine.ReferenceScreenRes.Y * 0.5f;
            darkOverlay.SetDrawOriginToCentre();
            darkOverlay.SetAllColours(0, 0, 0);
            darkOverlay.SetAlpha(0);

            currHintLineNumber = -1;
            IsActive = false;
        }

        public void Start()
        {
            // Overlay fades to 60% black over 0.3 seconds.
            darkOverlay.fTargetAlpha = 0.6f;
            darkOverlay.fAlphaTransitionTime = 0.3f;

            // A fresh character is built on each Start, so a restart begins from the parked
            // position rather than wherever the previous run left it.
            hintValkyrie = new ValkyrieWithTextBox(string.Empty, new Vector2(1224, -200), new Vector2(1224, -200), SpeechDirection.Left, Vector2.Zero, false);
            hintValkyrie.SetTargetAndText(hintStrings[0], SpeechDirection.Left, new Vector2(100, 0), new Vector2(Sengine.ReferenceScreenRes.X * 0.3f, Sengine.ReferenceScreenRes.Y * 0.5f));
            currHintLineNumber = 0;
            IsActive = true;
            MenuPositionHandler.BlockMenuDrag = true;
        }

        public void UpdateGhostBankPurchaseWindowHintManager(float _deltaTime, Player _player)
        {
            // The overlay and character are updated even when inactive, so the fade and fly-off
            // keep animating; the character update's return value gates the finish below.
            darkOverlay.UpdateColours(_deltaTime);
            bool hintValkyrieFlyingOff = hintValkyrie.UpdateValkyrieWithTextBox(_deltaTime);

            if (IsActive == true)
            {
                if (_player.player.touchinput.MultiTouchTapArray[0].X > 0)
                {
                    // The tap is cleared from the player's touch input before it is handled here.
                    _player.player.touchinput.EmptyTouchInput(true);

                    // The index advances only when AutoCompletText returns true; otherwise the tap
                    // is spent without changing the line.
                    if (hintValkyrie.AutoCompletText())
                    {
                        currHintLineNumber++;

                        // Past the last of the three lines, the character is sent off and the
                        // overlay fades back to zero over 0.3 seconds.
                        if (currHintLineNumber >= hintStrings.Count)
                        {
                            hintValkyrie.FlyOff();
                            darkOverlay.fTargetAlpha = 0;
                            darkOverlay.fAlphaTransitionTime = 0.3f;
                        }
                        else
                        {
                            hintValkyrie.SetTargetAndText(hintStrings[currHintLineNumber], SpeechDirection.Left, new Vector2(100, 0), new Vector2(Sengine.ReferenceScreenRes.X * 0.3f, Sengine.ReferenceScreenRes.Y * 0.5f));
                        }
                    }
                }

                // Using >= rather than == keeps this true if more taps during the fade push the
                // index beyond Count.
                if (currHintLineNumber >= hintStrings.Count)
                {
                    // The hint finishes only once both animations are done, and an alpha below
                    // float.Epsilon counts as fully faded.
                    if (hintValkyrieFlyingOff == true && darkOverlay.fAlpha < float.Epsilon)
                    {
                        IsActive = false;
                        MenuPositionHandler.BlockMenuDrag = false;
                    }
                }
            }
        }

        public void DrawGhostBankPurchaseWindowHintManager(SpriteBatch _targetSpriteBatch)
        {
            // The overlay draw is skipped once it has faded to zero, but the character is drawn
            // every time.
            if (darkOverlay.fAlpha > 0)
            {
                darkOverlay.Draw(_targetSpriteBatch, AssetContainer.SpriteSheet, Vector2.Zero, new Vector2(Sengine.ReferenceScreenRes.X, Sengine.ReferenceScreenRes.Y));
            }

            hintValkyrie.DrawValkyrieWithTextBox(_targetSpriteBatch);
        }
    }
}
