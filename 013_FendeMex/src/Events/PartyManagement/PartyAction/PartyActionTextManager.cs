/*
 * Wraps a ValkyrieWithTextBox that shows the message from PartyActionTextGetter for the current
 * state. Each update advances the valkyrie. After the first half second, a tap in the upper area
 * of the screen completes the text at once. Exit sends her away, and draw passes the caller's
 * offset straight through.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu;
using PixelCharacter.Speech;
using FendeMex.Game.Tutorial;

namespace FendeMex.Events.PartyManagement.PartyAction
{
    class PartyActionTextManager
    {
        ValkyrieWithTextBox valkyriewithtest;

        /// <summary>
        /// Counts up to 0.5 seconds after creation and then stops, so an early tap, such as the one
        /// that opened the panel, cannot skip the text.
        /// </summary>
        float Timer;

        bool FriendPickerIsActive;

        public PartyActionTextManager(PartyModifyState partymodifystate, Player player, bool OtherPlayerIsFriend, string OtherPlayerDisplayName, string PartyLeaderDisplayName, bool PartyHasMoreThanOneMember, bool HasFacebook)
        {
            valkyriewithtest = new ValkyrieWithTextBox(PartyActionTextGetter.GetValkyrieText(partymodifystate, OtherPlayerIsFriend, OtherPlayerDisplayName, PartyLeaderDisplayName, PartyHasMoreThanOneMember, HasFacebook), new Vector2(-100, 900), new Vector2(100, 450), SpeechDirection.DownRight_Horiz, new Vector2(100, 10), true);
        }

        public void Exit()
        {
            valkyriewithtest.FlyOff();
        }

        public void UpdatePartyActionTextManager(float DeltaTime, Player player)
        {
            valkyriewithtest.UpdateValkyrieWithTextBox(DeltaTime);

            if (Timer < 0.5f)
            {
                Timer += DeltaTime;
            }
            else
            {               
                // X >= 0 is the check used for a tap being present, and Y < 500 limits skipping to
                // the upper part of the screen.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 && player.player.touchinput.MultiTouchTapArray[0].Y < 500)
                {
                    valkyriewithtest.AutoCompletText();
                }
            }

        }

        public void DrawPartyActionTextManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            valkyriewithtest.DrawValkyrieWithTextBox(pointspritebatch, Offset, true);
        }

    }
}
