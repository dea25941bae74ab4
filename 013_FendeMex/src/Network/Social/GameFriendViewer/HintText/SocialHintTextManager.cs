/*
 * Shows a sequence of hint texts for a friends-list view over a dimmed screen. Activate fades the
 * screen toward 0.8 and builds a ValkyrieWithTextBox with the first text. Each tap or back press
 * either advances the text or, after the final entry, sends the character off and reverses the
 * fade. The manager stays active until it is exiting, the character has left the screen and the
 * fade alpha is under 0.001. Update and draw do nothing until Activate sets IsActive.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.Tutorial;

namespace FendeMex.Network.Social.GameFriendViewer.HintText
{
    class SocialHintTextManager
    {
        ScreenFade screenfade;
        public bool IsActive;
        bool Exiting;
        /// <summary>
        /// Index and IsFinalEntry are advanced by TextForSocialHint.GetText through ref, so they
        /// track which text comes next.
        /// </summary>
        int Index;
        bool IsFinalEntry;

        ValkyrieWithTextBox valkyriewithtextbox;
        bool ValyrieIsOffScreen;

        public SocialHintTextManager()
        {
        }

        public void Activate(FRIENDSLISTVIEWERTYPE thisviewtype)
        {
            screenfade = new ScreenFade(Game1.WHitePixelRect, false);
            screenfade.BeginCustomFade(true, 0.8f);
            IsActive = true;
            IsFinalEntry = false;
            Index = 0;
            ValyrieIsOffScreen = false;
            Exiting = false;
            valkyriewithtextbox = new ValkyrieWithTextBox(TextForSocialHint.GetText(thisviewtype,
                ref Index, ref IsFinalEntry),
                new Vector2(-100, 900), new Vector2(100, 450), PixelCharacter.Speech.SpeechDirection.RightDown, new Vector2(100, 10), true);
        }

        public void UpdateSocialHintTextManager(float DeltaTime, Player player, FRIENDSLISTVIEWERTYPE thisviewtype)
        {
            if (IsActive)
            {
                
                // A first tap with non-negative X or a back press counts as input, and the back
                // press is consumed whenever this block runs.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.BackTapped)
                {
                    player.inputmap.ConsumBackButton();
                    bool Autoadvanced = valkyriewithtextbox.AutoCompletText();
                    if (Autoadvanced && !IsFinalEntry)
                    {
                        valkyriewithtextbox.SetNewText(TextForSocialHint.GetText(thisviewtype,
                            ref Index, ref IsFinalEntry), PixelCharacter.Speech.SpeechDirection.RightDown);
                    }
                    else if (Autoadvanced && !Exiting)
                    {
                        Exiting = true;
                        valkyriewithtextbox.FlyOff();
                        screenfade.BeginCustomFade(false, 0);
                    }
                }

                bool hasgotoff = valkyriewithtextbox.UpdateValkyrieWithTextBox(DeltaTime);
                // Latched so a single true report is remembered.
                if(hasgotoff) {ValyrieIsOffScreen = true;}

                screenfade.UpdateScreenFade(DeltaTime);

                if (Exiting && ValyrieIsOffScreen && screenfade.fAlpha < 0.001f)
                {
                    IsActive = false;
                }

                // Emptied on every active frame, whether or not a tap was handled.
                player.player.touchinput.EmptyTouchInput(true);
            }
        }

        public void DrawSocialHintTextManager(SpriteBatch pointspritebatch)
        {
            if (IsActive)
            {
                screenfade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);
                valkyriewithtextbox.DrawValkyrieWithTextBox(pointspritebatch);
            }
            
        }
    }
}
