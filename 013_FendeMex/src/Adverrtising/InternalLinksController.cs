/*
 * Decides when an internal advert may be offered in place of an external one. Nothing happens
 * unless the controller is for stamina, stamina is under 10 and the session is connected. Under
 * those conditions, the timer counts time in which no external ads are available, and the internal
 * advert is allowed once the timer passes 3. PlayAdvert records a watch, and the next such update
 * reports it once through VideoComplete.
 */
using SpringAdvert;
using Spring.Comms;

namespace FendeMex.Adverrtising
{
    class InternalLinksController
    {
        float WaitingForFillTimer;
        public bool CanPlayInternalAdvert;
        bool IsForStamina;       
        public bool PlayerWatchedAdvert;

        public InternalLinksController(bool _IsForStamina)
        {
            IsForStamina = _IsForStamina;
            WaitingForFillTimer = 0;
            CanPlayInternalAdvert = false;
            PlayerWatchedAdvert = false;
        }

        public void PlayAdvert()
        {
            // Starting at -3 means 6 units of no-fill time must pass before the advert is offered
            // again; for example, at 0.5 per update it takes 13 updates to exceed 3.
            WaitingForFillTimer = -3;
            CanPlayInternalAdvert = false;
            PlayerWatchedAdvert = true;
        }

        public void UpdateInternalLinksController(float DeltaTime, ref bool VideoComplete, Player player)
        {
            if (IsForStamina && player.stam.GetCurrentStamina(true) < 10)
            {
                if (SpringCommManager.Singleton.IsSessionConnected)
                {
                    bool advVideo = AdvertManager_Android.ThereAreAdsToShow();

                    if (advVideo)
                    {
                        WaitingForFillTimer = 0;
                        CanPlayInternalAdvert = false;
                    }
                    else
                    {
                        WaitingForFillTimer += DeltaTime;
                        if (WaitingForFillTimer > 3)
                        {
                            CanPlayInternalAdvert = true;
                        }
                    }
                    if (PlayerWatchedAdvert)
                    {
                        // The flag stays set until an update passes the stamina and session
                        // checks, so the report can be delayed but not lost.
                        VideoComplete = true;
                        // Cleared here so that completion is reported only once per watch.
                        PlayerWatchedAdvert = false;
                    }
                }
            }
        }
    }
}
