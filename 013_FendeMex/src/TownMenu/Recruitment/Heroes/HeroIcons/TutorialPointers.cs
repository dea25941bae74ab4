/*
 * Places a tap reminder for the town tutorial. While hero icon 1 is unselected it points at that
 * icon, and once the icon is selected it points at the hero select button. Update stores the delta
 * time and chooses the target, and the draw call then advances and draws the reminder. It
 * therefore animates only in a draw call whose BostDraw flag matches the current target.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.TextBoxBuutons;
using SEngine.Localization;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroIcons
{
    class TutorialPointers
    {
        /// <summary>
        /// Holds the last update's delta time so the draw call can advance the reminder.
        /// </summary>
        float Jesus_TheIsTheWorstCodeIEverWrote_PlaceHolderDeltaTime;

        Vector2 IconLocation;
        TapReminder tapbutton;

        bool DrawingForHero; // vs bost
        public TutorialPointers()
        {

            tapbutton = new FendeMex.TownMenu.TextBoxBuutons.TapReminder(false, true, false);
            DrawingForHero = true;
        }

        public void UpdateTutorialPointers(FendeMex.TownMenu.Recruitment.Heroes.HeroIcons.HeroIconManager heroiconmanager, float DeltaTime)
        {
            this.Jesus_TheIsTheWorstCodeIEverWrote_PlaceHolderDeltaTime = DeltaTime;

            if (!heroiconmanager.heroicons[1].iconframe.Selected)
            {
                DrawingForHero = true;
                IconLocation = heroiconmanager.heroicons[1].vLocation;
                // The pointer sits 90 units right of the icon and 10 ratio-scaled units below it;
                // the frame position is added at draw time.
                IconLocation.X += 90f;

                IconLocation.Y += 10 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;
            }
            else
            {
                DrawingForHero = false;
            }
        }


        public void DrawTutorialPointerOnSewyn(SpriteBatch pointspritebatch,
            Vector2 ParentFramePosition, Vector2 SubFrameOffset, bool BostDraw)
        {

            if (DrawingForHero && !BostDraw)
            {
                tapbutton.UpdateSCreenSpaceTapReminder(this.Jesus_TheIsTheWorstCodeIEverWrote_PlaceHolderDeltaTime, ParentFramePosition + IconLocation);
                tapbutton.DrawTapReminder(pointspritebatch);
            }
            else if (BostDraw && !DrawingForHero)
            {
                // This target is the button's absolute location plus (80, 20), without
                // ParentFramePosition. It overwrites IconLocation, which the next update resets if
                // icon 1 is unselected again.
                IconLocation = HeroButtons.HeroSelectButtonManager.LocationForrSelectButton;
                IconLocation.Y += 20f;
                IconLocation.X += 80f;
                tapbutton.UpdateSCreenSpaceTapReminder(this.Jesus_TheIsTheWorstCodeIEverWrote_PlaceHolderDeltaTime, IconLocation);
                tapbutton.DrawTapReminder(pointspritebatch);
            }

        }





    }
}
