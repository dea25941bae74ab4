/*
 * Runs the options area each frame by coordinating the owls, the options lady and at most one sub
 * screen. While a sub screen is active it takes all input: the cave is not checked, the owls are
 * updated without colour, and the back button is consumed. When the sub screen reports it is done
 * or wants a fly-back, the menu mode is reset or the owls and lady are brought back. Otherwise a
 * cave tap starts a single fade into the advertising set-up state. An owl choice, which static
 * override flags can replace, opens a new sub screen. Draw paints owls, then the lady, then the
 * active sub screen on top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Network;
using FendeMex.TownMenu.World;
using FendeMex.TownMenu.Options.owls;
using FendeMex.TownMenu.Options.OptionsSubScreen;
using FendeMex.VikingCharacters.CharacterManager.Hero;
using FendeMex.VikingCharacters.CharacterManager.ShopKeepers;
using FendeMex.Adverrtising;


namespace FendeMex.TownMenu.Options
{
    class OptionsManager
    {
        OwlManager owlmanager;
        OptionsLady optionslady;
        OwlButtonType MenuMode = OwlButtonType.None;

        SubScreenManager subscreenmanager;
        bool TransitioningToAdverts;

        /// <summary>
        /// While true, every owl choice is thrown away. The flag is never cleared in this class.
        /// </summary>
        static internal bool ForceActivateTunnelOfTume = false;


        /// <summary>
        /// Static, so it is shared by all instances. It is set when a sub screen opens and cleared
        /// when that sub screen reports it is finished.
        /// </summary>
        static internal bool IsInSubMenu;
        public OptionsManager(Player player)
        {
        
            owlmanager = new OwlManager(player);
            optionslady = new OptionsLady(player);

            TransitioningToAdverts = false;
            IsInSubMenu = false;
        }

        public void KillSpeech()
            {
            optionslady.KillSpeech();
            }

        public void UpdateOptionsManager(float DeltaTime, ref Player player, HeroManager heromanager, WorldManager_Menu worldmanager, PersistentNetworkManager persistentnetworkmanager)
        {
          bool owlsneedcolour = true;
          bool willAcceptOtherInput = true;
          // Stays null until the first owl choice opens a sub screen.
          if (subscreenmanager != null)
          {
            if (subscreenmanager.IsActive == true)
              {

              willAcceptOtherInput = false;
              owlsneedcolour = false;
              bool flybackin = false;
              bool Kill = subscreenmanager.UpdateSubScreenManager(DeltaTime, player.player.touchinput, out flybackin, ref player, persistentnetworkmanager);


              

              if (Kill == true)
                 {
                 MenuMode = OwlButtonType.None;
                 IsInSubMenu = false;
                 }
              if (flybackin == true)
                 {
                 owlmanager.FlyBackIn(player);
                 optionslady.FlyBackDown();
                 }
              // The back button is consumed while a sub screen is active, so no other handler acts
              // on it.
              player.inputmap.ConsumBackButton();
              
              }
            }

          if (willAcceptOtherInput == true)
          {
            bool CaveTouched = worldmanager.treelayermanager.caveoftime.CheckForTaps(player.player.touchinput);

            if (CaveTouched == true)
            {
                // TransitioningToAdverts is never reset here, so each manager starts at most one
                // advert transition. No transition starts while another fade is running.
                if (TransitioningToAdverts == false)
                {
                if (Game1.screenfade.FadeActive == false)
                {
                    TransitioningToAdverts = true;
                    Game1.screenfade.BeginFade(true);
                    Game1.nextgamestate = GameState.AdvertisingSetUp;
                    TunnelOfTimeManager.location = Annalytics.gpgs.ADVERTLOCATION.LootCave;
                    }
                }
          }

                
            }
          // The owls are still updated while a sub screen is open, just without colour.
          OwlButtonType newMenuMode = owlmanager.UpdateOwlManager(DeltaTime, player.player.touchinput, owlsneedcolour, player);

        if (ForceActivateTunnelOfTume == true)
          {
          newMenuMode = OwlButtonType.None;
          }
        


        // The shortcut override is checked after the tunnel flag, so it wins. It is cleared at
        // once so it fires only once.
        if (TownShortcut_OverrideManager.ForceToFaceBook == true)
          {
          newMenuMode = OwlButtonType.Selvanex;
          TownShortcut_OverrideManager.ForceToFaceBook = false;
          }
        if (newMenuMode != OwlButtonType.None)
    {
      // Each choice builds a new sub screen that replaces the previous one.
      subscreenmanager = new SubScreenManager(newMenuMode, player);
      IsInSubMenu = true;
      owlmanager.FlyOff();
      // Only the Support mode sends the lady into the sky. Other modes leave her in place.
      if (newMenuMode == OwlButtonType.Support)
      {
        optionslady.FlyIntoSky(newMenuMode);
      }
        
        }

        optionslady.UpdateOptionsLady(DeltaTime, player);
        }

        public void DrawOptionsManager(SpriteBatch pointspritebatch)
        {
            owlmanager.DrawOwlManager(pointspritebatch); 
            optionslady.DrawOptionsLady(pointspritebatch);

            if (subscreenmanager != null)
            {
              if (subscreenmanager.IsActive == true)
              {
                subscreenmanager.DrawSubScreenManager(pointspritebatch);
              }
            }
        }
    }
}
