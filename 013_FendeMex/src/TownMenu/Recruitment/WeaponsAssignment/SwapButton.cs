/*
 * A menu button with three variants (recruit, weapon shortcut, hero) that sit on different rows
 * near the bottom of the screen. The button slides in and out horizontally through a lerp and
 * reports when a tap is released inside its enlarged hit box. The recruit variant publishes its
 * final Y so other code can line up with it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TutorialSystem.TownMenuTutorial;//2022/09/09

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment
{
    internal class SwapButton : GameObject
    {
        private LerpHandler_Float lerper;
        private RecruitButtonType buttontype;
        /// <summary>
        /// Stays -1 until a recruit variant has been built.
        /// </summary>
        internal static float YHeightForRecruitment=-1;
        /// <summary>
        /// Added to the sprite width in the hit test, so taps slightly to the right of the button
        /// still count.
        /// </summary>
        private static int SizeForCollisionBooster = 12;//2022/09/08 added some size to the swapmanager back button collisiob becuase play had to move to do it last time
        public SwapButton(float ParentScale, bool IsForWeaponShortcut= false, bool IsForHeroes = false)
        {
            buttontype = RecruitButtonType.Recruit;
            if (IsForWeaponShortcut)
            {
                buttontype = RecruitButtonType.Weapons;
            }
            // Checked after the weapon flag, so the hero variant wins if both flags are set.
            if (IsForHeroes)
            {
                buttontype = RecruitButtonType.Hero;
            }

            this.scale = 1f;
            this.lerper = new LerpHandler_Float();
            this.DrawRect = new Rectangle(400, 60, 70,59);


            this.vLocation = new Vector2(318f, 82f)  * ParentScale;

            // The Y from the line above is replaced: it starts at the reference screen height
            // minus 19 scaled units. For example, a height of 720 with ParentScale 2 and all ratio
            // multipliers at 1 gives 720 − 38 − 340 = 342 after the next line.
            this.vLocation.Y = Sengine.ReferenceScreenRes.Y -19f * ParentScale;

            this.vLocation.Y -= 170f * ParentScale * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier;//new 2022/09/08 different per res only apploied if above 24:10
          
            
            if (buttontype == RecruitButtonType.Recruit)
            {
                DrawRect.Y = 0;

                // The recruit row drops one sprite height plus 15 below the base. With the 59-unit
                // rect height and a ratio of 1, that is 342 + 74 = 416.
                this.vLocation.Y += DrawRect.Height*scale*Sengine.ScreenRatioUpwardsMultiplier.Y+15;
                YHeightForRecruitment = this.vLocation.Y;
            }
            else if (buttontype == RecruitButtonType.Hero)
            {
                DrawRect.X = 323;
                DrawRect.Y = 32;
                // The hero row drops two sprite heights plus 30, so 342 + 148 = 490 in the same
                // example; the weapon shortcut variant keeps the base row and rect.
                this.vLocation.Y += DrawRect.Height * scale * 2 * Sengine.ScreenRatioUpwardsMultiplier.Y +30;
            }
        }

        public void initializeonNewScreen()
        {
            // The lerp value becomes the horizontal draw offset in DrawSwapButton; this call and
            // LerpOffFinalExit set its two ends, 256 and 0, in opposite order.
            this.lerper.SetLerp(true, 256f, 0f, 3f, false);
        }

        public void LerpOffFinalExit()
        {
            this.lerper.SetLerp(true, 0f, 256f, 3f, false);
        }

        public bool UpdateSwapButton(Vector2 Offset, Player player, float DeltaTime)
        {
            this.lerper.UpdateLerpHandler(DeltaTime);
            bool ReturningToParentMenu = false;
            // Taps are only tested while the parent menu is not sliding, and a release tap with a
            // negative X is skipped.
            if (Offset.X == 0f)
            {//2022/09/08 extra boost added to collios so non-tutorial player isnt forced to assign all attacks
                if (player.player.touchinput.ReleaseTapArray[0].X >= 0f)
                {
                    // The hit box starts 10 units left of the button and is the rect width plus 13
                    // wide, so 83 for the 70-wide rect. Its height is scaled by the upward screen
                    // ratio, and it ignores the lerp offset.
                    ReturningToParentMenu = MathStuff.CheckPointCollision(false, this.vLocation - new Vector2(10, 0), this.scale, this.DrawRect.Width + SizeForCollisionBooster + 1, this.DrawRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.ReleaseTapArray[0]);
                }
            }
            // During these two tutorials the button never reports a press, so the player cannot
            // leave the menu before finishing the step.
            if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipWeapon ||TownTutorialManager.activetowntutorial == ActiveTownTutorial.EquipHero_Seqyn_SeaBattle)
            {
                ReturningToParentMenu = false;
            }
            return ReturningToParentMenu;
        }

        public void DrawSwapButton(SpriteBatch pointspritebatch)
        {
            base.Draw(pointspritebatch, AssetContainer.UISheetTwo, new Vector2(this.lerper.Value, 0f));
        }
    }
}
