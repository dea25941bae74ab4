/*
 * Slides a hero icon vertically into view and, on request, back out, using a float lerp as the
 * vertical offset.
 */
using SEngine;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;
using FendeMex.HeroInfo;

namespace FendeMex.BeachBattle.HeroFinding
{
    class HeroPortrait
    {
        LerpHandler_Float lerper;
        HeroIcon heroicon;

        bool Exiting;
        bool HeroHasBeenSetUp;

        public HeroPortrait(Player player, HEROTYPE herotype)
        {
            HeroHasBeenSetUp = false;
            lerper = new LerpHandler_Float();
            // The offset runs from -768 to 0 over 3 DeltaTime units, so the icon's y goes from
            // 256-768-70 = -582 to 186.
            lerper.SetLerp(true, - 768f, 0f, 3f, false);

            heroicon = new HeroIcon(herotype, player, true);

            Exiting = false;

        }


        public void UpdateHeroPortrait(float DeltaTime, bool StartExitNow)
        {
            if (HeroHasBeenSetUp)
                if (StartExitNow && !Exiting)
                {
                    // Reverses the slide once; Exiting keeps later StartExitNow frames from
                    // restarting it.
                    lerper.SetLerp(false, 0f, - 768f, 3f, true);
                    Exiting = true;
                }
            lerper.UpdateLerpHandler(DeltaTime);
        }


        public void DrawHeroPortrait(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            heroicon.DrawHeroIcon(pointspritebatch, new Microsoft.Xna.Framework.Vector2(512f, 256f + lerper.Value-70f));
        }
    }
}
