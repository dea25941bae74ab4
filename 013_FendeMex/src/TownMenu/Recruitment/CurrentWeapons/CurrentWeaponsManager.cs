/*
 * Groups the equipped-weapons frame and a question-mark hint button into one unit that the weapon
 * assignment page updates and draws each frame. Update passes touch and drag state to the frame,
 * which reports any tap result through its out parameter. It then asks the button whether the hint
 * should open. The pre-draw pass draws only the frame's background layer, while the main pass
 * draws the frame and then the button over it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;
using FendeMex.TownMenu.Recruitment.WeaponsAssignment.ActiveWeapons;
using FendeMex.TownMenu.Recruitment.CurrentWeapons.EquipedWeapons;

namespace FendeMex.TownMenu.Recruitment.CurrentWeapons
{
    class CurrentWeaponsManager
    {


        public ActiveWeaponsFrame activeweaponsframe;

        QuestionMarkButton questionmarkbutton;
        public CurrentWeaponsManager(float ParentScale, Player player)
        {
            activeweaponsframe = new ActiveWeaponsFrame(ParentScale, player);

            questionmarkbutton = new QuestionMarkButton();
            // The button's height depends on HeroTextManager.TopOfTextPosition, so a zero value
            // triggers SetTopPosition before it is read.
            if (HeroTextManager.TopOfTextPosition == 0)
            {
                HeroTextManager.SetTopPosition();
            }
            // The button sits at x = 180, and 108 units above the top of the hero text, scaled by
            // both screen-ratio multipliers.
            questionmarkbutton.vLocation = new Vector2(180, HeroTextManager.TopOfTextPosition - 108 * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier);
        }

        public void UpdateWeaponsRackManager(float DeltaTime, Vector2 Offset, TouchInput touchinput, bool IconIsBeingDragged, out TryToAssignWeaponResult tapweaponresult, Player player, WeaponsRackManager weaponsrackmanager, out bool ActivateHint)
        {
            activeweaponsframe.UpdateActiveWeaponsFrame(DeltaTime, Offset, touchinput, IconIsBeingDragged, out tapweaponresult, player, weaponsrackmanager);
            ActivateHint = questionmarkbutton.UpdateQuestionMarkButton(player, Offset);
        }

        public void PreDrawWeaponsRackManager(SpriteBatch pointspritebatch, Vector2 Offset, bool BlockingDragBecauseIconIsBeingDragged)
        {
            activeweaponsframe.PreDrawActiveWeaponsFrame(pointspritebatch, Offset, BlockingDragBecauseIconIsBeingDragged);


        }
        public void DrawWeaponsRackManager(SpriteBatch pointspritebatch, Vector2 Offset, bool BlockingDragBecauseIconIsBeingDragged)
        {
            activeweaponsframe.DrawActiveWeaponsFrame(pointspritebatch, Offset, BlockingDragBecauseIconIsBeingDragged);
            questionmarkbutton.DrawQuestionMarkButton(pointspritebatch, Offset);
        }
    }
}
