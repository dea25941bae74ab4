/*
 * Runs the custom advert screen. The constructor starts a random song, sets the shared floor
 * height, loads the advert sheet once and builds the link buttons, backdrop and talking character
 * from one AdInfo. On each update the information overlay comes first, and while it is open the
 * character and buttons are not updated. After the character's last line the buttons appear, and
 * clicking their back button fades out to the Advertising state.
 */
using Microsoft.Xna.Framework.Content;
 
using Microsoft.Xna.Framework;



namespace FendeMex.Adverts_Custom
{
    class Advert_CustomManager
    {

        internal static float AdverScale = 4;
        public Adverts_Custom.AdData.AdInfo adinfo;

        AdWorld.AdWorldManager world;
        PeopleWalkingAround.ItemLink buttons;
        peopleManager peoplemanager;

        public Advert_CustomManager(ContentManager Content)
        {
            banner = new PeopleWalkingAround.AdvertBanner();

            // Next(0, 5) yields 0 to 4, and 0 keeps BeachBattle, so each of the five songs is
            // equally likely.
            int PickPage = Game1.Rnd.Next(0, 5);

            Audio.SongTitle song = Audio.SongTitle.BeachBattle;
            if (PickPage == 1) song = Audio.SongTitle.IntroStory;
            if (PickPage == 2) song = Audio.SongTitle.Forge;
            if (PickPage == 3) song = Audio.SongTitle.Ascend;
            if (PickPage == 4) song = Audio.SongTitle.Boss;
            Audio.MusicManager.playsong(song, ref Game1.MusicMngr, true);

            // Set before the children below are built, because Advert_Floor and peopleManager read
            // it in their constructors.
            FloorHeightForAdvertWorld = SEngine.Sengine.ReferenceScreenRes.Y - 180;

            // The sheet lives in a static field, so later visits to this screen reuse the loaded
            // texture.
            if (AssetContainer.AdvertSheet == null)
            {
                AssetContainer.AdvertSheet = Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("AdvertSheet");
            }

            adinfo = Adverts_Custom.AdData.AdvertData.GetAdInfo();

            buttons = new PeopleWalkingAround.ItemLink(adinfo);
            world = new AdWorld.AdWorldManager(adinfo);
            peoplemanager = new peopleManager(adinfo);

            Exiting = false;



            infooverlay = new InformationOverlay();

            Game1.screenfade.BeginFade(false);
        }

        internal static float FloorHeightForAdvertWorld;

        bool Exiting;
        InformationOverlay infooverlay;
        PeopleWalkingAround.AdvertBanner banner;

        public void UpdateAdvert_CustomManager(float DeltaTime, Player player)
        {
            banner.UpdateAdvertBanner(DeltaTime);
            infooverlay.UpdateInformationOverlay(Exiting, player, DeltaTime);
            if (!infooverlay.Active)
            {
                bool ShowText = buttons.UpdateItemLink(DeltaTime, player, adinfo);
                bool ShowBackButton = peoplemanager.UpdatepeopleManager(DeltaTime, player, adinfo);
                // True only on the update that shows the character's last line, which reveals the
                // link and back buttons.
                if (ShowBackButton)
                {
                    buttons.ActivateLastPage();
                }



                // Exiting stops a second click from restarting the fade and song. It is also
                // passed to the overlay, so the question mark cannot open during the fade.
                if (ShowText && !Exiting)
                {
                    Exiting = true;

                    Game1.screenfade.BeginFade(true);
                    Game1.nextgamestate = GameState.Advertising;

                    Audio.MusicManager.playsong(Audio.SongTitle.RandomMenu, ref Game1.MusicMngr, true);

                }
            }
        }

        public void DrawAdvert_CustomManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            world.DrawAdWorldManager(pointspritebatch);
            peoplemanager.DrawpeopleManager(pointspritebatch);
            banner.DrawAdvertBanner(pointspritebatch);

            buttons.DrawItemLink(pointspritebatch);

            infooverlay.DrawInformationOverlay(pointspritebatch);
        }
    }
}
