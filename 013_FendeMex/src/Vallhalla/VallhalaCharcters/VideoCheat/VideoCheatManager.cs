/*
 * Drives the video offer shown after the hero was killed. The squirrel speaks first, and once its
 * text is done the video portal and the skip-to-town button become live. A tap on the portal asks
 * VallhallaGameOverManager to play a video. VideoIsComplete then reacts to the advert result by
 * reviving the hero, resetting the portal or hiding it. UpdateVideoCheatManager returns true once,
 * on the frame the skip button is pressed.
 */
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;

using SEngine;
using SEngine.Objects;
using FendeMex.Vallhalla.VallhalaCharcters.VideoCheat.VideoPortal;
using SpringAdvert;

namespace FendeMex.Vallhalla.VallhalaCharcters.VideoCheat
{
    class VideoCheatManager
    {
        squirrelGuy Ratatoskr;
        bool LinksAreACtive;

        VideoPortalManager videoportalmanager;
        SkipToTownButton skiptotownbuttin;

        bool Exiting;

        public bool ShowingVideoButton;

        bool DidRevive;

        public VideoCheatManager(Player player)
        {
            Ratatoskr = new squirrelGuy();
            videoportalmanager = new VideoPortalManager();
            skiptotownbuttin = new SkipToTownButton(player);
            LinksAreACtive = false;


            Exiting = false;


            // Captured once here; the video portal is updated and drawn only while this stays
            // true.
            ShowingVideoButton = AdvertManager_Android.ThereAreAdsToShow();

            DidRevive = false;
        }

        public bool VideoIsComplete(Player player)
        {
            bool TheHeroGuysNeedsToBeRevive = false;


            // The squirrel switches to a result line. The skip button is then rebuilt, so its owl
            // starts fresh for the result screen.
            Ratatoskr.VideoIsComplete();

            //Exit
            skiptotownbuttin = new SkipToTownButton(player);


            if (AdvertManager_Android.GetAdvertResult() == AdvertResult.CompletedSuccessfully)
            {
                //Got her back!!
                ShowingVideoButton = false;

                TheHeroGuysNeedsToBeRevive = true;
            }
            else
            {
                // A cancelled video leaves ShowingVideoButton true and builds a new portal. The
                // new portal's width starts at 0, so it grows in again.
                if (AdvertManager_Android.GetAdvertResult() == AdvertResult.Cancelled)
                {
                    videoportalmanager = new VideoPortalManager();
                }
                else
                {
                    //Failed to see it finish
                    DidRevive = true;

                    // DidRevive keeps the buttons being polled even while LinksAreACtive is false,
                    // such as while the squirrel's result text is still appearing.
                    ShowingVideoButton = false;
                }
            }

            return TheHeroGuysNeedsToBeRevive;
        }


        public bool UpdateVideoCheatManager(float DeltaTime, Player player)
        {
            bool ExitNow = false;


            // Runs before the buttons, so a tap used to finish the squirrel's text is cleared
            // before the portal and the skip button test it.
            Ratatoskr.UpdatesquirrelGuy(DeltaTime, out LinksAreACtive, player);


            // Exiting latches after the skip press, so neither button is polled again and later
            // calls return false.
            if ((LinksAreACtive && (!Exiting)) ||
                 (DidRevive && (!Exiting)))
            {
                if (ShowingVideoButton)
                {
                    bool Show = videoportalmanager.UpdateVideoPortalManager(DeltaTime, player);

                    if (Show)
                    {
                        VallhallaGameOverManager.TryToPlayVideo_HorribleUpwardsFunctionCall();
                    }
                }

                bool Exit = skiptotownbuttin.UpdateSkipToTownButton(DeltaTime, player);

                if (Exit)
                {
                    Exiting = true;

                    ExitNow = true;
                }
            }



            return ExitNow;
        }

        public void DrawVideoCheatManager(SpriteBatch pointspritebatch)
        {
            // Drawing depends only on LinksAreACtive, not on DidRevive. After a result, the
            // buttons can therefore be polled but stay hidden until the squirrel's new text
            // completes.
            if (LinksAreACtive)
            {
                if (ShowingVideoButton)
                {
                    //drawm it
                    videoportalmanager.DrawVideoPortalManager(pointspritebatch);
                }
                skiptotownbuttin.DrawSkipToTownButton(pointspritebatch);

            }

            Ratatoskr.DrawsquirrelGuy(pointspritebatch);
        }
    }
}
