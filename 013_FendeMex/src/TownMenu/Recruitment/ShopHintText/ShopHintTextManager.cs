/*
 * Runs a hint dialogue from either the boat yard keeper or the recruiter over a screen fade.
 * Activate clears input, starts the fade, stops the hero talking and shows the first line. After a
 * short delay, each tap or back press in the update either completes a half-typed paragraph or
 * moves to the next line. After the last line, one more press closes the text box and fades out,
 * and TipTextActive turns false once that fade completes. While the dialogue is active, the update
 * swallows touch, drag and back input every frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using CharacterManager = FendeMex.VikingCharacters.CharacterManager;
using TextBox = GalvoVio.Text.TextBox;

namespace FendeMex.TownMenu.Recruitment.ShopHintText
{
    class ShopHintTextManager
    {
        ScreenFade fade;

        /// <summary>
        /// Static, so other code can check whether a hint is showing. It is set false by the
        /// constructor and again only after the exit fade finishes.
        /// </summary>
        internal static bool TipTextActive;

        /// <summary>
        /// Seconds since activation; it counts up to 0.8 before any input is acted on.
        /// </summary>
        float Timer;
        bool Exiting;

        /// <summary>
        /// This flag and Index are advanced by the shopkeeper's DoHeroHintnextLine through ref
        /// parameters.
        /// </summary>
        bool ThisWasLastEntry;
        int Index;

        bool IsHeroScreen;

        public ShopHintTextManager()
        {
            TipTextActive = false;

            fade = new ScreenFade(Game1.WHitePixelRect, false);
        }

        public void Activate(Player player, VikingCharacters.WorldCharacterManager worldcharactermanager, VikingCharacters.VikingCharacters.CharacterManager.ShopKeepers.RecruitGuy recruitguy,  bool _IsHeroScreen,
            VikingCharacters.CharacterManager.ShopKeepers.BoatYardGuy boatyardguy)
        {
            Exiting = false;
            IsHeroScreen = _IsHeroScreen;
            Timer = 0;
            TipTextActive = true;

            // Clears input so that a touch already registered is not read as a tap on the
            // dialogue.
            player.player.touchinput.EmptyTouchInput(true);

            fade.BeginCustomFade(true, 0.6f);
            worldcharactermanager.heromanager.StopTalking();

            Index = 0;
            ThisWasLastEntry = false;

            // The boat yard keeper is used whenever it is non-null; otherwise recruitguy must be
            // supplied.
            if (boatyardguy != null)
            {
                boatyardguy.DoHeroHintnextLine(ref Index, ref ThisWasLastEntry, player);
            }
            else
            {
                recruitguy.DoHeroHintnextLine(ref Index, ref ThisWasLastEntry, player, IsHeroScreen);
            }
        }

        public void UpdatehopHintTextManager(float DeltaTime, Player player, VikingCharacters.VikingCharacters.CharacterManager.ShopKeepers.RecruitGuy recruitguy,
            VikingCharacters.CharacterManager.ShopKeepers.BoatYardGuy boatyardguy)
        {
            if (TipTextActive)
            {

                // Taps and back presses are ignored for the first 0.8 seconds after activation.
                if (Timer < 0.8f)
                {
                    Timer += DeltaTime;
                }
                else
                {
                    bool ShouldLeaveTextBox = false;
                    // A tap is detected by a non-negative X in the first multi-touch slot; a back
                    // press counts as well.
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.BackTapped)
                    {
                        ShouldLeaveTextBox = true;
                    }

                    // Before the last entry, one press either auto-completes the paragraph being
                    // typed or, if it is already complete, shows the next line.
                    if (ThisWasLastEntry == false)
                    {
                        if (ShouldLeaveTextBox)
                        {
                            if (boatyardguy != null)
                            {
                                if (boatyardguy.BoatYardmanz.personalTextBox.textbox.paragraph.ParagraphIsComplete)
                                {
                                    boatyardguy.DoHeroHintnextLine(ref Index, ref ThisWasLastEntry, player);
                                }
                                else
                                {
                                    boatyardguy.BoatYardmanz.personalTextBox.textbox.AutoCompleteParagraph();
                                }
                            }
                            else
                            {
                                if (recruitguy.RecruitGuymanz.personalTextBox.textbox.paragraph.ParagraphIsComplete)
                                {
                                    recruitguy.DoHeroHintnextLine(ref Index, ref ThisWasLastEntry, player, IsHeroScreen);
                                }
                                else
                                {
                                    recruitguy.RecruitGuymanz.personalTextBox.textbox.AutoCompleteParagraph();
                                }
                            }
                        }
                    }
                    else
                    {
                        if (ShouldLeaveTextBox)
                        {
                            // On the last entry, the first press completes the paragraph and the
                            // next one closes the text box and starts the fade out.
                            bool ConsumeBackButton = false;
                            if (boatyardguy != null)
                            {
                                if (boatyardguy.BoatYardmanz.personalTextBox.textbox.paragraph.ParagraphIsComplete == false)
                                {
                                    boatyardguy.BoatYardmanz.personalTextBox.textbox.AutoCompleteParagraph();
                                }
                                else
                                {
                                    // Exiting stops further presses from closing the box and
                                    // restarting the fade again.
                                    if (Exiting == false && ShouldLeaveTextBox)
                                    {
                                        ConsumeBackButton = true;
                                        boatyardguy.BoatYardmanz.StopTalkingAndCloseTextBox(true);
                                    }
                                }
                            }
                            else
                            {
                                if (recruitguy.RecruitGuymanz.personalTextBox.textbox.paragraph.ParagraphIsComplete == false)
                                {
                                    recruitguy.RecruitGuymanz.personalTextBox.textbox.AutoCompleteParagraph();
                                }
                                else
                                {
                                    if (Exiting == false && ShouldLeaveTextBox)
                                    {
                                        ConsumeBackButton = true;
                                        recruitguy.RecruitGuymanz.StopTalkingAndCloseTextBox(true);
                                    }
                                }
                            }
                            if (ConsumeBackButton)
                            {
                                fade.BeginFade(false);
                                Exiting = true;
                            }
                        }
                    }
                }

                // The fade advances every frame, including during the initial delay.
                fade.UpdateScreenFade(DeltaTime);
               
                // Input is emptied after it has been read, so nothing behind the dialogue reacts
                // while it is active.
                player.player.touchinput.EmptyTouchInput(true);
                player.player.touchinput.DragVectorThisFrame = Vector2.Zero;
                player.inputmap.ConsumBackButton();

                // The dialogue stays active until the exit fade reports FadeFromBlackComplete.
                if (Exiting && fade.FadeFromBlackComplete)
                {
                    TipTextActive = false;
                }
            }

        }

        public void dRAWShopHintTextManager(SpriteBatch pointspritebatch)
        {
            fade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);
        }
    }
}
