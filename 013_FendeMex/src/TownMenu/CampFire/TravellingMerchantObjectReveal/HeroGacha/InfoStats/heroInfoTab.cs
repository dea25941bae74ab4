/*
 * A hero info panel that slides in from the right, waits for a tap and slides back out. A float
 * lerp runs from 1024 to 0 on creation. At exactly 0 the screen counts as blocked, and the first
 * tap starts a lerp toward 1100. The update returns true once the value passes 1024, meaning the
 * panel is off screen. Every update clears touch input, so taps are not handled elsewhere while
 * the panel is up. Drawing passes the caller's offset to the background, portrait, skill text,
 * stat bars and rank info, in that order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.Weapons;
using SEngine;
using SEngine.Localization;
using FendeMex;
using SEngine.Text;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;

namespace FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.InfoStats
{
    class heroInfoTab
    {
        /// <summary>
        /// True only on updates where the lerp value is exactly 0, that is when fully slid in.
        /// </summary>
        public bool ScreenIsBlocked;

        LerpHandler_Float lerper;
        BlackScreen blackscreen;
        public Vector2 Offset;
        GiantHero gianthero;
        BackGroundForTab backgroundtab;
        bool Exiting;
        HeroDescription textdescription;
        HeroStatBars herostatusbars;
        IAPInfo iapinfo;
        public heroInfoTab(HEROTYPE herotype, int AscensionLevel, Player player, int EvolutionLevel)
        {
            Exiting = false;
            lerper = new LerpHandler_Float();
            // Begins at 1024, off to the right, and moves toward 0.
            lerper.SetLerp(true, 1024, 0, 3);
            Offset = new Vector2(lerper.Value, 0);
            blackscreen = new BlackScreen(false);
            ScreenIsBlocked = false;
            gianthero = new GiantHero(herotype);
            backgroundtab = new BackGroundForTab(herotype);
            textdescription = new HeroDescription(herotype, player);
            herostatusbars = new HeroStatBars(herotype, AscensionLevel, EvolutionLevel);
            iapinfo = new IAPInfo(herotype, player, AscensionLevel);


        }

        /// <summary>
        /// StartedExit is true only on the update where the exit tap is accepted, and the return
        /// value becomes true once the exit slide passes 1024.
        /// </summary>
        public bool UpdateheroInfoTab(float DeltaTime, Player player, out bool StartedExit)
        {
            StartedExit = false;
            bool ReturnBool = false;
            lerper.UpdateLerpHandler(DeltaTime);
            // Offset is zeroed here, and DrawheroInfoTab overwrites it with the caller's offset.
            Offset = new Vector2(0, 0);

            if (lerper.Value == 0)
            { ScreenIsBlocked = true; }
            else
            { ScreenIsBlocked = false; }

            // The Exiting check accepts only the first tap, so further taps cannot restart the
            // slide-out.
            if (lerper.Value == 0 && !Exiting)
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    Exiting = true;
                    StartedExit = true;
                    // The target of 1100 lies beyond 1024, so the test below can become true
                    // before the lerp finishes.
                    lerper.SetLerp(false, 0, 1100, 3, true);
                }
            }
            // Runs on every update, whether or not a tap was used, so input never passes through
            // the panel.
            player.player.touchinput.EmptyTouchInput(true);

            if (Exiting)
            {
                if (lerper.Value > 1024)
                {
                    ReturnBool = true;
                }
            }
            return ReturnBool;
        }
        public void DrawheroInfoTab(SpriteBatch pointspritebatch, Vector2 _Offset)
        {
            // The caller's offset is stored publicly and handed unchanged to every part, so the
            // whole panel moves as one.
            Offset = _Offset;
            backgroundtab.DrawBackGroundForTab(Offset, pointspritebatch);
            gianthero.DrawGiantHero(pointspritebatch, Offset);
            textdescription.DrawHeroDescription(pointspritebatch, Offset);
            herostatusbars.DrawHeroStatBars(pointspritebatch, Offset);
            iapinfo.DrawIAPInfo(pointspritebatch, Offset);
        }
    }
}
