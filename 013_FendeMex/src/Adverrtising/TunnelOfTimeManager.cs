/*
 * Runs the rewarded-advert screen. It draws the tunnel scene, the talking character and the Back
 * and Play buttons. Play either starts a network video through the playback handler or an internal
 * advert. When playback reports done, the character comments; on success a stamina reward is shown
 * if the player came from the map, otherwise a gacha reveal. When that view or the character's
 * message closes, the buttons slide back in. Back fades out to the options menu, or to the map
 * view when the static CameFromMapScreen flag is set.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Adverrtising.TunelWorld;
using FendeMex.Adverrtising.TunelWorld.Vortex;
using FendeMex.Adverrtising.TunnelOfTimeButtonManager;
using FendeMex.Adverrtising.StaminaRewardScreen;
using Localization = SEngine.Localization;

namespace FendeMex.Adverrtising
{
    class TunnelOfTimeManager
    {
        private float ScreenTimer;
        private bool Exiting;

        /// <summary>
        /// Static, and built from the static location field, so location must be set before this
        /// screen is constructed.
        /// </summary>
        static VideoPlayBackStateHandler videoplaybackmanager;
        TunnelWorldManager tunnelworldmanager;
        TunnelOfTimeButtons tunnelbuttons;
        MessagePerson messageguy;

        private bool GachaViewIsActive;
        TunnelOfTimeGachaManager gachaviewcontrolllllller;

        /// <summary>
        /// Set by the caller before entering. It picks the stamina reward over gacha and the map
        /// over the options menu as the exit. It is cleared on exit.
        /// </summary>
        internal static bool CameFromMapScreen = false;
        StaminaRewardScreenManager staminarewardview;
        bool staminarewardviewactive;
        internal static Annalytics.gpgs.ADVERTLOCATION location;

        InternalLinksController internallinksManager;
        /// <summary>
        /// Blocks Play after a successful map-screen ad when stamina is not below the cap, so
        /// repeated ads cannot keep refilling it.
        /// </summary>
        bool BlockPlayButtonDueToComingFromMapScreenAndStaminaBeingAtCap;

        public TunnelOfTimeManager()
        {
            TownMenu.ShortCuts.ShortCutmanager.EnteredTunnelOfTime();

            videoplaybackmanager = new VideoPlayBackStateHandler(location);
            internallinksManager = new InternalLinksController(CameFromMapScreen);
            BlockPlayButtonDueToComingFromMapScreenAndStaminaBeingAtCap = false;

            tunnelbuttons = new TunnelOfTimeButtons();

            Game1.gamestate = GameState.Advertising;
            // Both current and next state are set, so no pending state change leaves this screen
            // straight away.
            Game1.nextgamestate = GameState.Advertising;

            tunnelworldmanager = new TunnelWorldManager();
            messageguy = new MessagePerson();
        }

        public void UpdateTunnelOfTimeManager(float DeltaTime, Player player)
        {
            // True once the playback handler reports the ad flow finished, whether by success,
            // error, cancel or timeout. The internal links controller may then change it.
            bool StartAdvert = videoplaybackmanager.UpdateVideoPlayBackStateHandler(DeltaTime, player);

            internallinksManager.UpdateInternalLinksController(DeltaTime, ref StartAdvert, player);

            if (StartAdvert)
            {
                // The character always comments on the result, even when a reward view is about to
                // open.
                messageguy.VideoComplete();
                if (SpringAdvert.AdvertManager_Android.GetAdvertResult() == SpringAdvert.AdvertResult.CompletedSuccessfully)
                {
                    if (CameFromMapScreen == true)
                    {
                        staminarewardviewactive = true;
                        staminarewardview = new StaminaRewardScreenManager(player);

                        if(player.stam.GetCurrentStamina(true) < player.stam.GetStamcap(true)) //make sure stamina wasnt at 100 before they watched an add
                        {
                            BlockPlayButtonDueToComingFromMapScreenAndStaminaBeingAtCap = false;
                        }
                        else
                        {
                            BlockPlayButtonDueToComingFromMapScreenAndStaminaBeingAtCap = true;
                        }
                    }
                    else if (CameFromMapScreen == false)
                    {
                        gachaviewcontrolllllller = new TunnelOfTimeGachaManager(player);
                        GachaViewIsActive = true;
                    }
                }
            }

            bool PressedPlay=false;
            // Becomes true when a reward view or the character's message has just closed, and then
            // brings the buttons back on.
            bool bitDelete=false;
            if (GachaViewIsActive)
            {
                bool GameExited = gachaviewcontrolllllller.UpdateTunnelOfTimeGachaManager(DeltaTime, player);
                if (GameExited)
                {
                    // The tap that closed the reveal is moved far negative so it is not read as a
                    // release on the next screen.
                    player.player.touchinput.ReleaseTapArray[0].X = -10000;
                    GachaViewIsActive = false;
                    bitDelete = true;
                }
            }
            else if(staminarewardviewactive)
            {
                bool clicked = staminarewardview.UpdateStaminaRewardScreenManager(DeltaTime, player);
                if (clicked)
                {
                    staminarewardviewactive = false;
                    bitDelete = true;
                }
            }

            // The character is updated only if no reward view closed this frame, so one update
            // cannot report two closes.
            if (!bitDelete)
            {
                bitDelete = messageguy.UpdateMessagePerson(DeltaTime, player);
            }

            if (bitDelete)
            {
                tunnelbuttons.BringBackOn();
            }
            tunnelworldmanager.UpdateTunnelWorldManager(DeltaTime);

            bool PressedBack = false; ;

            PressedBack = false;
            // Buttons ignore input during video playback or a gacha reveal. The stamina view does
            // not block them.
            if (!videoplaybackmanager.Active && !GachaViewIsActive)
            {
                tunnelbuttons.UpdateTunnelOfTimeButtons(player, ref PressedBack, ref PressedPlay, DeltaTime, internallinksManager.CanPlayInternalAdvert);
                if(BlockPlayButtonDueToComingFromMapScreenAndStaminaBeingAtCap == true && CameFromMapScreen == true) //block the play button if you just came from the map screen && the ad has just reset your stamina (to avoid it infinitly refiling)
                {
                    PressedPlay = false;
                }
            }

            if (PressedPlay == true)//clicked play
            {
                // If a network ad is ready, the video plays and the buttons slide away. Otherwise
                // Play can only have been enabled by an internal advert.
                if (SpringAdvert.AdvertManager_Android.ThereAreAdsToShow() == true)
                {
                    videoplaybackmanager.ActivateVideoPlayBackStateHandler();
                    tunnelbuttons.LerpOff();
                }
                else //internal advert
                {
                    internallinksManager.PlayAdvert();
                    Game1.gamestate = GameState.CustomeAdvertsSetUp;
                }
            }




            ScreenTimer += DeltaTime;


            // Exiting makes the fade and state change happen once, even if Back is pressed again
            // during the fade.
            if (PressedBack == true && Exiting == false)
            {
                Exiting = true;
                Game1.screenfade.BeginFade(true);
                Game1.nextgamestate = GameState.Menu;
                // This is the default exit target. The block below replaces it with the map view
                // when the player arrived from the map.
                TownMenu.menuStateManager.menustate = TownMenu.MenuState.OptionsSetUp;

                if (CameFromMapScreen == true)
                {
                    Game1.nextgamestate = GameState.Menu;

                    TownMenu.menuStateManager.menustate = TownMenu.MenuState.MapView; 
                   
                    CameFromMapScreen = false;
                }

            }
        }

        /// <summary>
        /// The draw order puts the title and tunnel at the back, then the character, the buttons,
        /// any reward view, and finally the video fade over everything.
        /// </summary>
        public void DrawTunnelOfTimeManager(SpriteBatch pointspritebatch)
        {
            TextFunctions.DrawJustifiedText(Localization.Localization.GetText(6), 4f, new Vector2(512f, 100), Color.White, 1f, AssetContainer.PixelFont, pointspritebatch);

            tunnelworldmanager.DarwTunnelWorldManager(pointspritebatch);

            if (!GachaViewIsActive)
            {
                messageguy.DrawMessagePerson(pointspritebatch);
            }

            // This is the same block applied to input in the update, so Play looks unavailable
            // whenever it would be ignored.
            bool canPlayAdvert = internallinksManager.CanPlayInternalAdvert;
            if(CameFromMapScreen == true && BlockPlayButtonDueToComingFromMapScreenAndStaminaBeingAtCap == true)
            {
                canPlayAdvert = false;
            }

            tunnelbuttons.DrawTunnelOfTimeButtons(pointspritebatch, canPlayAdvert);



            if (GachaViewIsActive)
            {
                gachaviewcontrolllllller.DrawTunnelOfTimeGachaManager(pointspritebatch);
            }
            else if(staminarewardviewactive)
            {
                staminarewardview.DrawStaminaRewardScreenManager(pointspritebatch);
            }

            videoplaybackmanager.DrawVideoPlayBackStateHandler(pointspritebatch);
        }
    }
}
