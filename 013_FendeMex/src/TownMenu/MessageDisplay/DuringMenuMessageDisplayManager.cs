/*
 * Shows one pending network or local message at a time as a pop-up over the town menu, and applies
 * whatever the message carries to the player. ActivateMessage takes the most important pending
 * message, acts on its type, builds the GFXContainer that renders it and removes the handled
 * message from the pending list. UpdateMessage then runs each frame, sliding the pop-up and fading
 * the screen, until the container asks to close and the slide-out finishes. DrawMessage renders
 * the fade first and the container over it, so ActivateMessage must run before the other two.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using Spring.Comms;
using FendeMex.Annalytics;
using FendeMex.Annalytics.gpgs;
using FendeMex.HeroInfo;
using FendeMex.Network;
using FendeMex.Network.Messages.MessageTypes;

namespace FendeMex.TownMenu.MessageDisplay
{
    class DuringMenuMessageDisplayManager
    {
        /// <summary>
        /// Set true in ActivateMessage and false in UpdateMessage once the closing slide has passed
        /// its threshold, so other code can tell a pop-up owns the screen.
        /// </summary>
        internal static bool MessagePopUpIsActive = false;

        GFXContainer gfxcontainer;
        LootReveal lootreveal;
        /// <summary>
        /// Passed to the container each frame; true means a further view (loot, party or raid
        /// detail) follows the first text.
        /// </summary>
        bool WillShowSecondaryState;
        /// <summary>
        /// Written by the container through ref in UpdateMessage and read by DrawMessage to choose
        /// between the text and the loot reveal.
        /// </summary>
        bool isShowingLootRevealNow;
        
        MessageDisplaySystem.MessageMode messagemode;
        LerpHandler_Float lerper;
        /// <summary>
        /// Vertical slide of the pop-up, refreshed from the lerper every frame.
        /// </summary>
        Vector2 Offset;
        SEngine.ScreenFade fade;

        /// <summary>
        /// Guards the closing sequence so the slide-out and fade restart only once.
        /// </summary>
        bool Exiting;
        internal void ActivateMessage(Player player, Network.PersistentNetworkManager persistentnetworkmanager, HSData hsdata)
        {
            // Clearing the previous pop-up's state first keeps an old loot reveal or container
            // from showing with the new message.
            isShowingLootRevealNow = false;
            WillShowSecondaryState = false;
            lootreveal = null;
            gfxcontainer = null;

            // && binds before ||, so this reads (in shop and not in raid screen) or in tutorial.
            if (ShortCuts.ShortCutmanager.IsInShop == true && ShortCuts.ShortCutmanager.IsInRaidScreen == false || ShortCuts.ShortCutmanager.IsInTutorial == true)
            {
                return;
            }

            // Returns only when the count is exactly 4; a count of 3 or 5 goes on to show a
            // message.
            if((menuStateManager.menustate == MenuState.ReturnFromRaidSetUp ||  menuStateManager.menustate == MenuState.ReturnFromRaid) && player.noOfTimesInGame_atthistime == 4)
            {
                return;
            }

            Exiting = false;

            lerper = new LerpHandler_Float();

            fade = new ScreenFade(Game1.WHitePixelRect, false);
            fade.BeginCustomFade(true, (int)AssetContainer.Transition_Speed * 3);

            // Starts the pop-up one full screen height above the top and slides it down to 0.
            lerper.SetLerp(true, -ScreenData.iScreen_HeightF, 0, 2);
            Offset = new Vector2(0, lerper.Value);

            MessagePopUpIsActive = true;

            MessageBase firstmessage = MessageDisplaySystem.PendingMessages.GetMostImportantMessage(true);

            // A new UID is applied and saved only after the player's save file has loaded.
            if (Player.HasCompletedFileLoad == true)
            {
                if (firstmessage is Message_NewVikingUID)
                {
                    player.friendslist.OverwriteVikingUIDFromUpdateMessage(firstmessage as Message_NewVikingUID);
                    player.SaveThisPlayer(false, false);
                }
            }

            if (firstmessage is MessageBase_GeneralAnnouncement)
            {
                gfxcontainer = new GFXContainer((firstmessage as MessageBase_GeneralAnnouncement).Heading, firstmessage.Message_DisplayTextForUser, MessageAvater.Squirrel);
                RemoveMessage(firstmessage);
            }
            else if(firstmessage is Message_Dev_SetDisplayName)
            {
                player.socialData.SetDisplayNameFromOutSide((firstmessage as Message_Dev_SetDisplayName).NDNm);
                player.SaveThisPlayer(false, false);

                gfxcontainer = new GFXContainer((firstmessage as Message_Dev_SetDisplayName).Heading, firstmessage.Message_DisplayTextForUser, MessageAvater.Squirrel);
                RemoveMessage(firstmessage);
            }
            else if(firstmessage is Message_Error_General)
            {
                gfxcontainer = new GFXContainer((firstmessage as Message_Error_General).Heading, firstmessage.Message_DisplayTextForUser, MessageAvater.Odin, (firstmessage as Message_Error_General).ErrorSTring);

                RemoveMessage(firstmessage);
            }
            else if(firstmessage is Message_PartyRequestPlayer)
            {
                gfxcontainer = new GFXContainer("EVENT PARTY REQUEST!", AddDefaultMessages.getPartyRequest(player, (Message_PartyRequestPlayer)firstmessage), MessageAvater.Squirrel);
                WillShowSecondaryState = true;
            }
            else if (firstmessage is Message_PartyKickPlayer)
            {
                gfxcontainer = new GFXContainer("PARTY DISBANDED!", AddDefaultMessages.getPartyKickRequest(player, (Message_PartyKickPlayer)firstmessage), MessageAvater.Squirrel);
                WillShowSecondaryState = true;
            }
            else if(firstmessage is Message_GiveSS)
            {

                // Souls are given only for multiples of three: an SS of 9 gives 9 souls, an SS of
                // 10 gives none, though the pop-up still shows.
                if ((firstmessage as Message_GiveSS).SS % 3 == 0)
                {
                    player.inventory.GiveHeroSouls((firstmessage as Message_GiveSS).SS);
                    
                }
                gfxcontainer = new GFXContainer("HERO SOULS!", (firstmessage as Message_GiveSS).Message_DisplayTextForUser, MessageAvater.Squirrel);
                // There is no loot, smash or raid view for hero souls, so the pop-up closes after
                // its text, and the message goes so that the souls are given once.
                WillShowSecondaryState = false;
                RemoveMessage(firstmessage);
            }
            else if (firstmessage is Message_AddFriend)
            {
                // Replaces the message's own text with one line naming the sender and the social
                // source it came through.
                String xs = (firstmessage as Message_AddFriend).DName + " HAS ADDED YOU AS A CONNECTION VIA ";
                xs += SocialDataBase.GetSocialTypeTpString((SocialType)(firstmessage as Message_AddFriend).Srce);

                List<string> xsl = new List<string>();
                xsl.Add(xs);

                firstmessage.Message_DisplayTextForUser = xsl;

                player.friendslist.AddFriendsFromMessage(firstmessage as Message_AddFriend);

                Microsoft.Xna.Framework.Graphics.Texture2D txToUse = AssetContainer.PeopleSheet;
                
                Microsoft.Xna.Framework.Rectangle rc = HeroData.GetHeroPortraitRectangle((HEROTYPE)(firstmessage as Message_AddFriend).HID, ref txToUse, false);
                
                gfxcontainer = new GFXContainer("NEW CONNECTION", firstmessage.Message_DisplayTextForUser, rc);

                RemoveMessage(firstmessage);
            }
            else if (firstmessage is MessageBase_GiftThings)
            {
                // When the checksum fails no container is built and the message is still removed,
                // so UpdateMessage falls back to its default text and nothing is given.
                bool IsValid = (firstmessage as MessageBase_GiftThings).giftpack.CheckCheckSum(false);

                if (IsValid == true)
                {
                    gfxcontainer = new GFXContainer((firstmessage as MessageBase_GiftThings).Heading, firstmessage.Message_DisplayTextForUser, (MessageAvater)(firstmessage as MessageBase_GiftThings).Avatar);
                    // The loot reveal is built here but shown by the container only after the
                    // first text, since WillShowSecondaryState is set with it.
                    lootreveal = new LootReveal((firstmessage as MessageBase_GiftThings).giftpack, player, hsdata);

                    WillShowSecondaryState = true;
                }

                RemoveMessage(firstmessage);
            }
            else if (firstmessage is LOCALMESSAGE_PurchaseCannotBeTried)
            {
                gfxcontainer = new GFXContainer((firstmessage as LOCALMESSAGE_PurchaseCannotBeTried).Heading, firstmessage.Message_DisplayTextForUser, MessageAvater.Squirrel);

                RemoveMessage(firstmessage);
            }
            else if (firstmessage is Message_SimpleRelicSmash)
            {
                List<string> xs = LeaderboardRelicSmashed.LeaderboardRelicSmashTextGetter.GetTextForLeaderbaordSmash((firstmessage as Message_SimpleRelicSmash).DidShowMercy, (firstmessage as Message_SimpleRelicSmash).DisplayNameOfAttacker, (firstmessage as Message_SimpleRelicSmash).CurrentPrimaryHeroIndex);

                Microsoft.Xna.Framework.Graphics.Texture2D txToUse = AssetContainer.PeopleSheet;
                Microsoft.Xna.Framework.Rectangle rc = HeroData.GetHeroPortraitRectangle((HEROTYPE)(firstmessage as Message_SimpleRelicSmash).CurrentPrimaryHeroIndex, ref txToUse, false);
                // Unlike plain announcements, this container gets the message type, the message,
                // the player and the network manager as well.
                gfxcontainer = new GFXContainer("RELIC DESTROYED!", xs, rc, Network.NETWORKMESSAGETYPE.LostRelic, firstmessage, player, persistentnetworkmanager);

                RemoveMessage(firstmessage);
                WillShowSecondaryState = true;
                Gpgs_Battle.PVPRace_LostRelicToOtherPlayer();
            }
            else if (firstmessage is Message_PVPGameResult)
            {


                Microsoft.Xna.Framework.Graphics.Texture2D txToUse = AssetContainer.PeopleSheet;
                Microsoft.Xna.Framework.Rectangle rc = HeroData.GetHeroPortraitRectangle((HEROTYPE)(firstmessage as Message_PVPGameResult).MainHeroID, ref txToUse, false);
                // No text lines are passed; the container builds the view from the PVP message
                // itself.
                gfxcontainer = new GFXContainer("PLAYER RAID!", null, rc, Network.NETWORKMESSAGETYPE.PVP_BattleResult, firstmessage, player, persistentnetworkmanager);

                bool DidLoseQ = false;
                bool DidLoseN = false;

                // Victory without nemesis loss enables the secondary view; a nemesis loss leaves
                // it false even when WasVictory is also true.
                if ((firstmessage as Message_PVPGameResult).WasVictory == true || (firstmessage as Message_PVPGameResult).WasNemesisLoss == true)
                {

                    if((firstmessage as Message_PVPGameResult).WasNemesisLoss == true)
                    {
                    }
                    else
                    {
                        WillShowSecondaryState = true;
                    }
                }

                Gpgs_Battle.WasRaidedByAnotherPlayer(DidLoseQ, DidLoseN, player);

                RemoveMessage(firstmessage);
            }
        }

        void RemoveMessage(MessageBase message)
        {
            // Walking from the end lets RemoveAt drop entries without shifting indices still to
            // visit, and removes every entry that matches, not just the first.
            for (int i = MessageDisplaySystem.PendingMessages.pendingmessages.Count - 1; i > -1; i--)
            {
                if (MessageDisplaySystem.PendingMessages.pendingmessages[i] == message)
                    MessageDisplaySystem.PendingMessages.pendingmessages.RemoveAt(i);
            }
            // Re-checks the remaining queue after each removal.
            MessageDisplaySystem.PendingMessages.CheckPendingMessagesForAnythingToShow();
        }
        internal bool UpdateMessage(Player player, float DeltaTime)
        {
            bool Exit = false;
            // Fade and slide advance before the container updates, so it receives this frame's
            // Offset.
            fade.UpdateScreenFade(DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(0, lerper.Value);

            bool ShouldExit = false;
            // Any message type no branch handled leaves gfxcontainer null, and this built-in text
            // is shown instead.
            if (gfxcontainer == null)
            {
                List<string> xs = new List<string>();
                xs.Add("MESSAGES ARE SOMETIMES VERY USEFUL...THIS ONE IS NOT!, ANYWAY! HELLO!!");
                gfxcontainer = new GFXContainer("HELLO!", xs, MessageAvater.Odin);
            }

            // The container decides when to close and may switch isShowingLootRevealNow to its
            // loot view.
            ShouldExit = gfxcontainer.UpdateGFXContainer(DeltaTime, player, Offset, lootreveal, WillShowSecondaryState, ref isShowingLootRevealNow);

            if (ShouldExit == true && Exiting == false)
            {
                // Slides from 0 up to -1024 with a speed of 3, while the fade reverses towards
                // zero.
                lerper.SetLerp(false, 0, -1024, 3);
                fade.BeginCustomFade(false, 0);
                Exiting = true;
            }

            // Back button and touches are consumed every frame, even while closing, so input does
            // not reach the menu under the pop-up.
            player.inputmap.ConsumBackButton();

            player.player.touchinput.EmptyTouchInput(true);

            if (Exiting == true)
            {
                // Finishes once the fade is clear and the slide passes -1000, slightly before the
                // -1024 target.
                if (fade.fAlpha == 0 && lerper.Value < -1000)
                {
                    Exit = true;
                    MessagePopUpIsActive = false;
                }
            }

            return Exit;
        }
        internal void DrawMessage(SpriteBatch pointspritebatch)
        {
            // Drawn before the container so the pop-up sits on top of the dimmed screen.
            fade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);

            if (gfxcontainer != null)
            {
                gfxcontainer.DrawGFXContainer(pointspritebatch, Offset, isShowingLootRevealNow, lootreveal);
            }
        }
    }
}
