/*
 * A question mark sprite at scale 2 that reports a tap inside its hit box. It is turned off and
 * hidden if the EquipWeapon or EquipHero_Seqyn_SeaBattle tutorial step is active when it is
 * constructed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView
{
    class QuestionMarkButton : SEngine.GameObject
    {
        public QuestionMarkButton()
        {
            bActive = true;
            scale = 2.0f ;
            DrawRect = new Rectangle(86 + 19, 104, 9, 9);
            SetDrawOriginToCentre();
            if(TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == 
                TutorialSystem.TownMenuTutorial.ActiveTownTutorial.EquipWeapon
                ||
                TutorialSystem.TownMenuTutorial.TownTutorialManager.activetowntutorial == TutorialSystem.TownMenuTutorial.ActiveTownTutorial.EquipHero_Seqyn_SeaBattle
                )
            {
                bActive = false;
            }
        }

        public bool UpdateQuestionMarkButton(Player player, Vector2 Offset)
        {
            bool ReturnTap = false;
            // Offset.X is the panel's slide, so taps count only when the panel is fully slid in at
            // exactly 0 and the button is active.
            if (Offset.X == 0 && bActive)
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)// -1 = nothing
                {  
                    // The hit box is the 9 by 9 sprite rectangle widened by 7 to 16 by 16, placed
                    // at Offset plus vLocation.
                    ReturnTap = MathStuff.CheckPointCollision(true,
                        Offset + this.vLocation, 3,
                            DrawRect.Width + 7, DrawRect.Height + 7, player.player.touchinput.MultiTouchTapArray[0]);
                }
            }
            return ReturnTap;
        }
        public void DrawQuestionMarkButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (bActive)
            {
                Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            }
        }
    }
}
