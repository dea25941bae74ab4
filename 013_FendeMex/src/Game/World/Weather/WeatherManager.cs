/*
 * Switches the screen weather to match WorldLayoutData.CurrentlyActiveWeatherType and runs every
 * weather manager each frame. On a change, it deactivates the manager for the old type, records
 * the new type and activates the new type's manager, so the outgoing effect can fade while the
 * incoming one starts. All five managers are updated and drawn on every call, and each one draws
 * nothing while its own state is off.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.World.Data;
namespace FendeMex.Game.World.Weather
{
    class WeatherManager
    {
        /// <summary>
        /// This is the last type acted on. Because it starts at None, a first non-None type is
        /// activated on the first update.
        /// </summary>
        WEATHERTYPE weathertype;
        Fog.FogManager fogmanager;
        RainManager rainmanager;
        Snow.SnowManager snowmanager;
        DustCloudsManager dustcloudsmanager;
        CNYConfettiManager cnyconfettimanager;

        public WeatherManager()
        {
            weathertype = WEATHERTYPE.None;
            fogmanager = new Fog.FogManager();
            rainmanager = new RainManager();
            snowmanager = new Snow.SnowManager();
            dustcloudsmanager = new DustCloudsManager();
            cnyconfettimanager = new CNYConfettiManager();
        }


        public void UpdateWeatherManager(float DeltaTime)
        {
            if (weathertype != WorldLayoutData.CurrentlyActiveWeatherType)
            {
                // Deactivating only starts a fade, so the old manager keeps running until its own
                // update finds it finished.
                switch(weathertype)
                {
                    case WEATHERTYPE.None:
                        break;
                    case WEATHERTYPE.Fog:
                        fogmanager.DeactivateFogManager();
                        break;
                    case WEATHERTYPE.Rain:
                        rainmanager.DeactivateRain();
                        break;

                    case WEATHERTYPE.EV_Snow:
                        snowmanager.DeactivateSnow();
                        break;

                    case WEATHERTYPE.EV_DustClouds:
                        dustcloudsmanager.DeactivateDustClouds();
                        break;

                    case WEATHERTYPE.EV_CNYConfetti:
                        cnyconfettimanager.DeactivateCNYConfetti();
                        break;
                }

                weathertype = WorldLayoutData.CurrentlyActiveWeatherType;

                // Switching back to a type that is still fading out reactivates it, which cancels
                // its pending shutdown.
                switch (weathertype)
                {
                    case WEATHERTYPE.None:
                        break;
                    case WEATHERTYPE.Fog:
                        fogmanager.ActivateFogManager();
                        break;
                    case WEATHERTYPE.Rain:
                        rainmanager.ActivateRain();
                        break;
                    case WEATHERTYPE.EV_Snow:
                        snowmanager.ActivateSnow();
                        break;

                    case WEATHERTYPE.EV_DustClouds:
                        dustcloudsmanager.ActivateDustClouds();
                        break;


                    case WEATHERTYPE.EV_CNYConfetti:
                        cnyconfettimanager.ActivateCNYConfetti();
                        break;
                }
            }

            // Every manager is updated, not just the current one, so the one being deactivated can
            // finish its fade and clear its IsActive.
            rainmanager.UpdateRainManager(DeltaTime);
            fogmanager.UpdateFogManager(DeltaTime);
            snowmanager.UpdateSnowManager(DeltaTime);
            dustcloudsmanager.UpdateDustCloudsManager(DeltaTime);
            cnyconfettimanager.UpdateCNYConfettiManager(DeltaTime);
        }


        public void DrawWeatherManager(SpriteBatch pointspritebatch)
        {
            // Draw calls run in the order fog, rain, snow, dust, then confetti. The managers with
            // an IsActive check draw nothing while inactive.
            fogmanager.DraeFogManager(pointspritebatch);
            rainmanager.DrawRainManager(pointspritebatch);
            snowmanager.DrawSnowManager(pointspritebatch);
            dustcloudsmanager.DrawDustCloudsManager(pointspritebatch);
            cnyconfettimanager.DrawCNYConfettiManager(pointspritebatch);
        }

    }
}
