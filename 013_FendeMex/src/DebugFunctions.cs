/*
 * Applies developer-only inputs on each call and queues a developer announcement.
 * UpdateDebugFunctions reads flags from the InputMap and the PC key state, then flips static
 * toggles or player settings. AddDeveloperPopUp builds a localized message and hands it to the
 * pending message queue for the player.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Spring.Comms;
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Network.Messages.MessageTypes;
using Localization = SEngine.Localization;

namespace FendeMex
{
    class DebugFunctions
    {
        /// <summary>
        /// Static toggles flipped by UpdateDebugFunctions; each tap inverts the current value.
        /// </summary>
        internal static bool SpeedUpActive = false;
        internal static bool pauseActive = false;
        internal static bool DebugAutoFastScrollForLookingAtArt = false;

        internal static void UpdateDebugFunctions(InputMap inputmap, Player player, GraphicsDeviceManager graphics, Microsoft.Xna.Framework.Content.ContentManager contentmanager)
        {

            if (inputmap.DebugToggleTrackerHasBeenClaimed)
            {
                // Inverts the daily treasure tracker claim on the player's check-in system.
                player.checkInSystem.TreasureTrackerHasBeenClaimedToday = !player.checkInSystem.TreasureTrackerHasBeenClaimedToday;
            }

            if (inputmap.DebugPauseTapped)
            {
                pauseActive = !pauseActive;
            }

            if (inputmap.DebugRotate)
            {
                Debug.Debug_RotateDevice.DoDebugRotate(graphics, true);
            }

            if (inputmap.DebugSpeedUpTapped)
            {
                SpeedUpActive = !SpeedUpActive;
            }


            if (inputmap.AutoScrollWorld)
            {

            }
            if (SEngine.Input.PC_KeyState.L_PressedThisFrame)
            {
                // The L key switches between English and Thailand, and any language other than
                // English also switches to English.
                Language cLang = player.playersetlanguage;

                if (cLang == Language.English)
                {
                    player.SetLanguage(Language.Thailand);
                }
                else
                {
                    player.SetLanguage(Language.English);
                }
            }

          


            if (inputmap.AddInventoryTapped)
            {
            }

        }

        internal static void AddDeveloperPopUp(Player player)
        {
            // add a dev pop up

            bool DontSeeAdded = false;

            List<string> texts = new List<string>();

            // DontSeeAdded is a local set to false, so both developer messages are added.
            if (DontSeeAdded)
            {
                //already seen!!!
            }
            else
            {
                texts.Add(SEngine.Localization.Localization.GetText(Text.settingsTextB1b_Dev_Message1));
                texts.Add(SEngine.Localization.Localization.GetText(Text.settingsTextB1b_Dev_Message2));
            }

            // The two texts form the announcement body, with the fourth developer message text as
            // the other constructor argument, and the message is queued for the given player.
            MessageBase_GeneralAnnouncement showtext = new MessageBase_GeneralAnnouncement(texts, SEngine.Localization.Localization.GetText(Text.settingsTextB1b_Dev_Message4));

            MessageDisplaySystem.PendingMessages.AddNewmessage(showtext, player);
        }
    }
}
