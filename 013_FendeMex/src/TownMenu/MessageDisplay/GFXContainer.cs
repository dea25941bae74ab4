/*
 * Runs one full-screen message: a framed heading, a character who speaks a list of text pages one
 * at a time, and exit buttons. It can also show a secondary panel and an error strip. The panel is
 * a loot reveal passed in by the caller, a relic-smash leaderboard, or a remote PVP result. The
 * constructors choose the speaker sprite and, for network messages, build the panel and the page
 * text; all of them finish in Construct. Each frame the owner calls UpdateGFXContainer, which
 * advances pages on taps and reports exit once, and then calls DrawGFXContainer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using PixelCharacter;
using Microsoft.Xna.Framework.Input.Touch;
using FendeMex.Network;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.TownMenu.MessageDisplay.PVP_RemoteGame;

namespace FendeMex.TownMenu.MessageDisplay
{
    class GFXContainer
    {
        /// <summary>
        /// Built only for PVP_BattleResult messages. It comes last in the panel order, after the
        /// caller's loot reveal and the relic-smash leaderboard.
        /// </summary>
        PVP_RemoteGameManager pvp_messagemanager;

        MessageFrame messageframe;
        Character TalkingPerson;
        MessageButtonManager messagebuttonmanager;
        List<string> TextBodies;
        /// <summary>
        /// Index of the next page to speak. It runs from 0 to TextBodies.Count, and reaching Count
        /// is what makes the message ready to exit.
        /// </summary>
        int Page;
        /// <summary>
        /// Set on the first frame the container has finished sliding in, so the first page is
        /// spoken only once.
        /// </summary>
        bool IsTalking;
        /// <summary>
        /// Latch so the exit signal from the buttons is reported to the caller a single time.
        /// </summary>
        bool Exiting;
        bool AllTextHasBeenDisplayed;

        LeaderboardRelicSmashed.LeaderBoardRelicSmashedManager leaderboardrelicsmash;

        /// <summary>
        /// Set only by the constructor that takes an error string; messageerror is non-null only in
        /// that case.
        /// </summary>
        bool UsingError = false;
        MessageError messageerror;

        internal GFXContainer(String Heading, List<string> _TextBodies, MessageAvater messageavatar)
        {
            // Uses a fixed sprite rectangle; Construct then assigns the people sheet as its
            // texture.
            TalkingPerson = new Character(new Rectangle(477, 884, 22, 20), Game1.Rnd, 3, 300, 2, false, 4, 0.08f);
            Construct(Heading, _TextBodies);
        }
        internal GFXContainer(String Heading, List<string> _TextBodies, MessageAvater messageavatar, string _Errortring)
        {
            UsingError = true;
            messageerror = new MessageError(_Errortring);
            TalkingPerson = new Character(new Rectangle(477, 884, 22, 20), Game1.Rnd, 3, 300, 2, false, 4, 0.08f);
            Construct(Heading, _TextBodies);
        }
        internal GFXContainer(String Heading, List<string> _TextBodies, Rectangle HeroRect)
        {
            TalkingPerson = new Character(HeroRect, Game1.Rnd, 3, 300, 2, false, 4, 0.08f);
            TalkingPerson.SetTextureToUse(AssetContainer.PeopleSheet);
            Construct(Heading, _TextBodies);
        }
        /// <summary>
        /// For LostRelic, builds the relic-smash panel and keeps the given pages. For
        /// PVP_BattleResult, replaces the pages with result text and builds the PVP panel. Any
        /// other type just shows the given pages. The message is cast with as, so for these two
        /// types it must be of the matching message class.
        /// </summary>
        internal GFXContainer(String Heading, List<string> _TextBodies, Rectangle HeroRect, NETWORKMESSAGETYPE messagetype, MessageBase message, Player player, Network.PersistentNetworkManager persistentnetworkmanager)
        {
                if (messagetype == NETWORKMESSAGETYPE.LostRelic)
                {
                    leaderboardrelicsmash = new LeaderboardRelicSmashed.LeaderBoardRelicSmashedManager(message as Message_SimpleRelicSmash, player);
                }
                else if (messagetype == NETWORKMESSAGETYPE.PVP_BattleResult)
                {
                    bool IsFirstTimeWinningaRaid = false;
                    // The first PVP result this player receives unlocks PVP and is flagged as
                    // first-time, which changes the text chosen below.
                    if (player.stats.PVPIsUnlocked == false)
                    {
                        IsFirstTimeWinningaRaid = true;
                        player.stats.PVPIsUnlocked = true;

                        PlayerBoatData pbd = player.GetMostRecentlySelectedBoatData();
                        // On that first result, if the most recently selected boat is the basic
                        // starting boat with fewer than two seats built, the result is overwritten
                        // to an attacker victory before anything reads it. The counters and text
                        // below then follow the win branch.
                        if (pbd.ThisBoatType == FendeMex.Boats.BoatType.BasicStartingBoat)
                        {
                            if (pbd.SeatsBuilt < 2)
                                (message as Message_PVPGameResult).WasVictory = true;
                        }

                    }

                    _TextBodies = new List<string>();

                    bool DidWin = (message as Message_PVPGameResult).WasVictory;
                    bool WasNemesisLoss = (message as Message_PVPGameResult).WasNemesisLoss;

                    string DaNomaAttacker = (message as Message_PVPGameResult).DisplayNameOfAttacker;

                    // Runs before the text is chosen and receives the message after any overwrite
                    // above.
                    player.playerpvpinfo.SetRemoteRaidResult(message as Message_PVPGameResult);

                    // Exactly one of three counters rises: WasVictory counts as a defence lost,
                    // otherwise WasNemesisLoss counts as a nemesis defence, otherwise it is a
                    // defence won. Victory takes precedence if both flags are set.
                    if (DidWin == true)
                    {
                        player.stats.pvp_remoteBattlesLost_localplayergotmessagesayingotherplayerwonagainstthem++;
                    }
                    else if (WasNemesisLoss == true)
                    {
                        player.stats.pvp_remotenemesisDefences++;
                    }
                    else
                    {
                        player.stats.pvp_remoteBattlesDefendedAgainst_thisplayerWon_remoteplayerLost++;
                    }

                    if (DidWin == true)
                    {
                        // The loot type comes from casting the message's integer to
                        // PVP_INVENTORYORDER and mapping it through the serialization handler.
                        _TextBodies = PVP_ResultsTextGetter.GetTextForPVPRemoteWin(DaNomaAttacker, (message as Message_PVPGameResult).NameOfAlly, Network.PVP_Manager.PVP_Events.PVPDataHandling.PVP_SeralizationHandler.GetPVP_INVENTORYORDERToLootType((Network.PVP_Manager.PVP_Events.PVPDataHandling.PVP_INVENTORYORDER)(message as Message_PVPGameResult).PVP_INVENTORYORDER_CastToInt), IsFirstTimeWinningaRaid);
                    }
                    else if(WasNemesisLoss == true)
                    {
                        _TextBodies = PVP_ResultsTextGetter.GetTextForNemesisLoss(DaNomaAttacker, player, IsFirstTimeWinningaRaid);

                    }
                    else
                    {
                        _TextBodies = PVP_ResultsTextGetter.GetTextForPVPRemoteLoss(DaNomaAttacker, (message as Message_PVPGameResult).NameOfAlly, player, IsFirstTimeWinningaRaid);

                    }

                    pvp_messagemanager = new PVP_RemoteGameManager(player, message as Message_PVPGameResult, persistentnetworkmanager);
                }
            
            // Created after the branch, so every path in this constructor uses HeroRect for the
            // speaker.
            TalkingPerson = new Character(HeroRect, Game1.Rnd, 3, 300, 2, false, 4, 0.08f);
            Construct(Heading, _TextBodies);
        }
        /// <summary>
        /// Shared setup for every constructor: it resets paging and exit state. It must run after
        /// TalkingPerson exists, because it moves the speaker and sets its texture.
        /// </summary>
        void Construct(String Heading, List<string> _TextBodies)
        {
            Exiting = false;
            TextBodies = _TextBodies;
            messagebuttonmanager = new MessageButtonManager();
            messageframe = new MessageFrame(Heading);
            Page = 0;
            IsTalking = false;
            AllTextHasBeenDisplayed = false;
            TalkingPerson.vLocation = new Vector2(200, 600);

            TalkingPerson.SetTextureToUse(AssetContainer.PeopleSheet);
        }

        /// <summary>
        /// Returns true only on the frame the exit buttons first fire. IsSHowingSecondaryStateNow
        /// belongs to the caller and is flipped here, so it persists across frames.
        /// </summary>
        internal bool UpdateGFXContainer(float DeltaTime, Player player, Vector2 Offset, LootReveal lootreveal, bool WillSHowSecondaryState, ref bool IsSHowingSecondaryStateNow)
        {
            bool Exit = false;

            // With three pages, the first slid-in frame speaks page 0 and sets Page to 1. Two
            // later taps speak pages 1 and 2, leaving Page at 3, and from then on the message
            // counts as ready.
            bool ReadyToExit = Page == TextBodies.Count;


            if ((WillSHowSecondaryState == true) || IsSHowingSecondaryStateNow == true)
            {
                // Once all pages are spoken, a tap or back press switches to the secondary panel
                // instead of enabling exit. The back press is consumed and the tap's X is moved to
                // -100000, below the >= 0 test, so later checks this frame do not see that input
                // again.
                if (ReadyToExit == true && IsSHowingSecondaryStateNow == false)
                {
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.BackTapped == true)
                    {
                        player.inputmap.ConsumBackButton();
                        player.player.touchinput.MultiTouchTapArray[0].X = -100000;
                        IsSHowingSecondaryStateNow = true;
                        TalkingPerson.StopTalkingAndCloseTextBox(true);
                    }
                }

                // While a panel is pending or shown, exit is enabled only when the active panel
                // reports it is done; before the switch, exit stays disabled.
                ReadyToExit = false;

                if (IsSHowingSecondaryStateNow == true)
                {
                    // Only the first non-null panel in the order loot reveal, relic leaderboard,
                    // PVP is consulted. The same order is used for updating and drawing.
                    if (lootreveal != null)
                    {
                        if (lootreveal.IsReadyToExit == true)
                        {
                            ReadyToExit = true;
                        }
                    }
                    else if (leaderboardrelicsmash != null)
                    {
                        if (leaderboardrelicsmash.IsReadyToExit == true)
                        {
                            ReadyToExit = true;
                        }
                    }
                    else if (pvp_messagemanager != null)
                    {
                        if (pvp_messagemanager.IsReadyToExit == true)
                        {
                            ReadyToExit = true;
                        }
                    }
                }
            }

            // The button manager receives the readiness flag, and the Exiting latch turns its
            // repeated true results into a single exit.
            if (messagebuttonmanager.UpdateMessageButtonManager(player, DeltaTime, ReadyToExit) == true)
            {
                if (Exiting == false)
                {
                    Exiting = true;
                    Exit = true;
                }
            }

            // Paging runs only when the container's X offset is zero, so nothing is spoken while
            // it slides.
            if (Offset.X == 0)
            {
                if (IsTalking == false)
                {
                    IsTalking = true;
                    DoNextParagraph();
                }

                if (player.player.touchinput.ReleaseTapArray[0].X >= 0 || player.inputmap.BackTapped == true)
                {
                    // A tap finishes the typing of the current page at once; if the page is
                    // already complete, the tap moves to the next page.
                    if (TalkingPerson.personalTextBox.textbox.paragraph.ParagraphIsComplete == true)
                    {
                        DoNextParagraph();
                    }
                    else
                    {
                        TalkingPerson.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                    }
                }
            }
            // Called every frame regardless of offset, so the text animation keeps time.
            TalkingPerson.UpdateText(DeltaTime);

            if (IsSHowingSecondaryStateNow == true)
            {
                if (lootreveal != null)
                {
                    lootreveal.UpdateLootReveal(DeltaTime, player);
                }
                else if (leaderboardrelicsmash != null)
                {
                    leaderboardrelicsmash.UpdateLeaderBoardRelicSmashedManager(DeltaTime, player);
                }
                else if (pvp_messagemanager != null)
                {
                    pvp_messagemanager.UpodatePVP_RemoteGameManager(DeltaTime, player);
                }
            }

            if (UsingError == true)
            {
                messageerror.UpdateMessageError(DeltaTime);
            }

            return Exit;
        }

        /// <summary>
        /// Speaks TextBodies[Page] and advances Page. Past the end it speaks nothing, marks all
        /// text as displayed and holds Page at Count. With an empty list, Page already equals
        /// Count, so the message is ready to exit from the start.
        /// </summary>
        void DoNextParagraph()
        {
            if (Page < TextBodies.Count)
            {
                TalkingPerson.SayThis(AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.Up, AssetContainer.TextBoxTextSize, TextBodies[Page], "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1);
            }
            else
            {
                AllTextHasBeenDisplayed = true;
            }

            if (Page < TextBodies.Count)
            {
                Page++;
            }
            else
            {
                Page = TextBodies.Count;
            }
        }

        /// <summary>
        /// The isShowingLootRevealNow flag governs all three panel kinds, not only the loot reveal.
        /// </summary>
        internal void DrawGFXContainer(SpriteBatch pointspritebatch, Vector2 Offset, bool isShowingLootRevealNow, LootReveal lootreveal)
        {

            // The drawing order sets the layering: frame, speaker, panel, buttons, and the error
            // strip on top.
            messageframe.DrawFrame(pointspritebatch, Offset);
            TalkingPerson.DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.PixelFont, Offset, true, true);

            if (isShowingLootRevealNow == true)
            {
                if (lootreveal != null)
                {
                    lootreveal.DrawLootReveal(pointspritebatch, Offset);
                }
                else if (leaderboardrelicsmash != null)
                {
                    leaderboardrelicsmash.DrawLeaderBoardRelicSmashedManager(pointspritebatch, Offset);
                }
                else if (pvp_messagemanager != null)
                {
                    pvp_messagemanager.DrawPVP_RemoteGameManager(pointspritebatch, Offset);
                }
            }

            messagebuttonmanager.DrawMessageButtonManager(pointspritebatch, Offset);

            if (UsingError == true)
            {
                messageerror.DrawMessageError(pointspritebatch, Offset);
            }
        }
    }
}
