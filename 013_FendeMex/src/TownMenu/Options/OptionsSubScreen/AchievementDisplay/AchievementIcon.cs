/*
 * One tappable achievement tile in the achievements grid. The constructor places the tile on a
 * 100-pixel step by column and row, with rows scaled by the screen ratio. It takes the tile's
 * sprite from AchievementRectangles by index. An unearned achievement gets a black overlay at 80%
 * alpha, and an earned achievement with an unclaimed reward gets a blinking marker. Update
 * hit-tests the first tap against the tile and uses up the tap on a hit. Draw paints the tile,
 * then the overlay, then the marker.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Objects;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay {
    internal class AchievementIcon : GameObject {

        bool IsNew;

        GameObject Blacker;

        bool IsLocked;

        GameObject RewardFlasher;
        bool UsingRewardFlasher;
        public AchievementIcon(int X, int Y, AchievementPair achievementdata, int  Index) {
            float Size = 100f;

            // The list index is cast to ACHIEVEMENT_TYPE, so the player's status order must follow
            // the enum's order for each icon to show the right sprite.
            this.DrawRect = AchievementRectangles.GetDrawRectForAchievement((ACHIEVEMENT_TYPE)Index);

            this.SetDrawOriginToCentre();
            this.scale = 3f;

            // Example: column 2, row 1 gives (200, 100 × ScreenRatioUpwardsMultiplier.Y) before
            // the grid origin and offsets are added.
            this.vLocation = new Vector2(Size * X, Size * Y * Sengine.ScreenRatioUpwardsMultiplier.Y);


            this.IsLocked = false;

            if(!achievementdata.HasBeenEarned) {
                this.IsLocked = true;
                this.Blacker = new GameObject();
                this.Blacker.DrawRect = this.DrawRect;
                // The overlay copies the tile's source rectangle but moves it 2 px right and down
                // and makes it 2 px narrower and shorter. It keeps the same scale and location.
                this.Blacker.DrawRect.X = this.Blacker.DrawRect.X + (int)(2f);
                this.Blacker.DrawRect.Y = this.Blacker.DrawRect.Y + (int)(2f);

                this.Blacker.DrawRect.Width = this.Blacker.DrawRect.Width - (int)(2f);
                this.Blacker.DrawRect.Height = this.Blacker.DrawRect.Height - (int)(2f);

                this.Blacker.scale = this.scale;

                this.Blacker.SetDrawOriginToCentre();
                Blacker.SetAllColours(0f, 0f, 0f);
              Blacker.SetAlpha(0.8f);
              Blacker.vLocation = this.vLocation;

            }

            // The flasher exists only for earned achievements whose reward is unclaimed;
            // DectivateFlshingExclaim hides it after a claim.
            if(achievementdata.HasBeenEarned == true && achievementdata.rewardclaimed == false) {
                this.UsingRewardFlasher = true;
                this.RewardFlasher = new GameObject();
                this.RewardFlasher.scale = 3f;
                this.RewardFlasher.DrawRect = new Rectangle(260, 53, 4, 16);
                this.RewardFlasher.SetDrawOriginToCentre();
            }
        }

        public void DectivateFlshingExclaim() {
            this.UsingRewardFlasher = false;
        }

        public bool UpdateAchievementIcon(Vector2 Offset, Player player) {
            bool Selected = false;

            // An X above 0 counts as a tap in slot 0 for this frame.
            if (player.player.touchinput.MultiTouchTapArray[0].X > 0) {
                Selected = MathStuff.CheckPointCollision(true, this.vLocation + Offset, this.scale, this.DrawRect.Width, this.DrawRect.Height,
                    player.player.touchinput.MultiTouchTapArray[0]);

                if (Selected) {
                    // The tap is moved far off screen so later icons and buttons reading the same
                    // slot this frame do not also register it.
                    player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-1000, -10000);
                }
            }


            return Selected;
        }

        public void DrawAchievementIcon(SpriteBatch pointspritebatch, Vector2 Offset) {
            this.Draw(pointspritebatch,AssetContainer.UISheetThree, Offset);

            if(this.IsLocked) {
                Blacker.Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);
            }

            if(this.UsingRewardFlasher) {
                // Drawn only while the shared fast alpha is above 0.4, which makes it blink. Its
                // own vLocation is never set here, so the icon's location is added to the offset
                // to place it on the tile.
                if(FlashingAlpha.Fast.fAlpha > 0.4f) {
                    RewardFlasher.Draw(pointspritebatch, AssetContainer.UISheet, Offset + this.vLocation);
                }
            }
        }
    }
}
