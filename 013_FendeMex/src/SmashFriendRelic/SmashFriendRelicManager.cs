/*
 * Runs the screen shown after a game ends. SmashFriendRelicManager updates the shared menu world,
 * then a state handler. The handler picks its flow from the static
 * GaneOverHandler.PlayerLostSinglePlayerGame flag. If the flag is set, it shows a sliding "no
 * smash" message with an OK button; otherwise it hands control to SmashOtherPlayersmanager. When
 * the active flow reports it is finished, the manager starts a screen fade once and queues
 * GameState.MenuSetUp as the next state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.SmashFriendRelic;
using FendeMex.TownMenu;
using FendeMex.SmashFriendRelic.smash;
using FendeMex.SmashFriendRelic.SmashWorld;
using FendeMex.GenericUI;
using FendeMex.SmashFriendRelic.SmashedOtherPlayer;
using FendeMex.Game.World.Relics;
using FendeMex.Game.World.Data;
using FendeMex.Annalytics.gpgs;
using FendeMex.Game;
using FendeMex.Audio;

namespace FendeMex.SmashFriendRelic
{
    class PlayerBoatSank_ButtonManager
    {
        UITextButton OKButton;
        public LerpHandler_Float lerper;


        /// <summary>
        /// The OK button starts 512 units to the right with a lerp toward an offset of 0, and
        /// slides in from there.
        /// </summary>
        public PlayerBoatSank_ButtonManager()
        {
            OKButton = ButtonGetter.GetOKButton();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 512f, 0f, 3f, false);

        }

        public void Exit()
        {
            lerper.SetLerp(false, 0f, 512, 3f, false);
        }

        /// <summary>
        /// Returns true only on a frame when the button is clicked while its offset is exactly 0.
        /// Clicks during the slide-in, or after Exit has moved the offset away from 0, are ignored.
        /// </summary>
        public bool updatePlayerBoatSank_ButtonManager(float DeltaTime,
Player player)
        {
            bool Clicked = false;


            lerper.UpdateLerpHandler(DeltaTime);
            if (lerper.Value == 0)
            {
                Clicked = OKButton.IsClicked(player.player.touchinput, Microsoft.Xna.Framework.Vector2.Zero, 0, 0, false);
            }
            return Clicked;
        }

        public void DrawPlayerBoatSank_ButtonManager(SpriteBatch pointspritebatch)
        {
            // The lerp value is used as the horizontal draw offset, so the button's drawn position
            // matches the slide-in and slide-out.
            OKButton.DrawButton(pointspritebatch, new Vector2(lerper.Value, 0), 1);
        }
    }



    class PlayerBoatSank_NoSmashMessage
    
    {
        LerpHandler_Float lerper;
        PlayerBoatSank_ButtonManager buttonmanager;
        SmashMissMessage sashmissmessage;
        bool Exiting;
        SmashworldManager smashworldmanager;

        
        /// <summary>
        /// The message slides in from -1024 toward 0. The button and the miss message are created
        /// together so that they enter together.
        /// </summary>
        public PlayerBoatSank_NoSmashMessage(Player player)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1024f, 0f, 3f, false);
            Exiting = false;
            buttonmanager = new PlayerBoatSank_ButtonManager();
            sashmissmessage = new SmashMissMessage();
            smashworldmanager = new SmashworldManager(false, player, true);
        }

        /// <summary>
        /// StartedExit is true only on the frame the exit begins. The return value becomes true
        /// once the exit has run far enough, and it stays true on later frames.
        /// </summary>
        public bool UpdatePlayerBoatSank_NoSmashMessage(float DeltaTime,
            Player player, out bool StartedExit)
        {
            bool ExitStateNow = false;
            StartedExit = false;

            lerper.UpdateLerpHandler(DeltaTime);

            sashmissmessage.UpdateSmashMissMessage(DeltaTime, player);
            bool oK = buttonmanager.updatePlayerBoatSank_ButtonManager(DeltaTime,
            player);



            // The exit can start only once, and only after the message has fully arrived at offset
            // 0. It then sets all three pieces moving out together: the world manager, the miss
            // message and the button.
            if ( oK && !Exiting && lerper.Value == 0)
            {
                StartedExit = true;
                smashworldmanager.SyartExit();
                Exiting = true;
                sashmissmessage.StartExit();
                lerper.SetLerp(true, 0, -1024, 3f, false);
                buttonmanager.Exit();
            }

            // The world manager is told every frame whether the exit is under way, not only on the
            // frame it began.
            smashworldmanager.UpdateSmashworldManager(DeltaTime, player, Exiting);

            if (Exiting)
            {
                // The exit counts as finished when the button's outward lerp passes 500, which is
                // just short of its 512 end. For example, an offset of 480 keeps the screen open,
                // while 505 ends it.
                if (buttonmanager.lerper.Value > 500)
                {
                    ExitStateNow = true;
                }
            }
            return ExitStateNow;
        }

        public void DrawPlayerBoatSank_NoSmashMessage(SpriteBatch pointspritebatch)
        {
            smashworldmanager.DrawSmashworldManager(pointspritebatch);
            buttonmanager.DrawPlayerBoatSank_ButtonManager(pointspritebatch);
            // The miss message is drawn last, over the world and the button, using this class's
            // own slide offset.
            sashmissmessage.DrawSmashMissMessage(pointspritebatch, lerper.Value);
        }


    }


    class SmahRelicStateHandler
    {
        PlayerBoatSank_NoSmashMessage NoSmashMessage;
        GameObject screenblack;
        bool Exiting;
        SmashOtherPlayersmanager smashotherplayer;

        public SmahRelicStateHandler(Player player)
        {
            Exiting = false;

            screenblack = new GameObject();
            screenblack.SetAlpha(true, .2f, 0, .5f);
            screenblack.SetAllColours(Vector3.Zero);
            screenblack.DrawRect = Game1.WHitePixelRect;

            // Only the member that matches the flag is created. The flag must keep the same value
            // for the life of this handler, because Update and Draw read it again to choose a
            // member.
            if (GaneOverHandler.PlayerLostSinglePlayerGame)
            {
                NoSmashMessage = new PlayerBoatSank_NoSmashMessage(player);
            }
            else
            {
                smashotherplayer = new SmashOtherPlayersmanager(player);
            }
            
        }

        public bool UpdateSmahRelicStateHandler(float DeltaTime,
            Player player)
        {
            bool Exit = false;

            screenblack.UpdateColours(DeltaTime);

            bool OUTStartedExit = false;

            if (GaneOverHandler.PlayerLostSinglePlayerGame)
            {

                Exit = NoSmashMessage.UpdatePlayerBoatSank_NoSmashMessage(DeltaTime,
                player, out OUTStartedExit);
            }
            else
            {
                Exit = smashotherplayer.UpdateSmashOtherPlayersmanager(player, DeltaTime);    
            }
            
            return Exit;
        }

        public void DrawSmahRelicStateHandler(SpriteBatch pointspritebatch)
        {
            if (GaneOverHandler.PlayerLostSinglePlayerGame)
            {
                NoSmashMessage.DrawPlayerBoatSank_NoSmashMessage(pointspritebatch);
            }
            else
            {
                smashotherplayer.DrawSmashOtherPlayersmanager(pointspritebatch);   
            }
        }

    }



    class SmashFriendRelicManager
    {

        SmahRelicStateHandler statehandler;
        bool Exiting;
        internal static MenuState NextMenuState;
        public SmashFriendRelicManager(Player player)
        {
            Exiting = false;

            

            // The camera is set for this screen before the state handler and its children are
            // built.
            MenuCameraManager.SetZoomOriginForMenu();
            MenuCameraManager.SetCameraForLogoScreen();

            statehandler = new SmahRelicStateHandler(player);        
        }

        public void UpdateSmashFriendRelicManager(float DeltaTime, Player player)
        {
            // The menu world keeps updating behind the overlay.
            MenuManager.worldmanager.UpdateWorldManager(DeltaTime, player);

            if (statehandler.UpdateSmahRelicStateHandler(DeltaTime, player))
            {
                // The handler keeps returning true on later frames while the fade runs. The
                // Exiting guard makes sure BeginFade is called and the next state is set only
                // once.
                if (!Exiting)
                {
                    Exiting = true;
                    Game1.screenfade.BeginFade(true);
                    Game1.nextgamestate = GameState.MenuSetUp;
                }

            }
        }

        public void DrawSmashFriendRelicManager(SpriteBatch pointspritebatch)
        {
            // The world is drawn first so the state handler's overlay appears on top of it.
            MenuManager.worldmanager.DrawWorldManager(pointspritebatch, Vector2.Zero);
            statehandler.DrawSmahRelicStateHandler(pointspritebatch);
        }
    }
}
