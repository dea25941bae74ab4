/*
 * Shows an animated sign in world space that the player taps to start a land battle, with a tap
 * reminder floating above it. Each update tests the first touch tap against the sign's scaled
 * on-screen bounds, flips the sprite between two frames on a timer, and returns whether a tap
 * landed. The static BlockTapper flag and the siege tower manager's BlockLandBattleRaidButton flag
 * can each cancel the tap. A tap during the siege tower tutorial also clears that tutorial type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.LandBattles.BattleStart
{
    class BattleButton_Obj : GameObject
    {
        private int Frame;
        private float FrameTimer;
        private float TargetFrameTime;
        private FendeMex.TownMenu.TextBoxBuutons.TapReminder tapbutton;
        private float TapTimerDelay;
        private bool Exiting;
        /// <summary>
        /// Static, so it is shared by every instance and can be set from elsewhere; the constructor
        /// resets it.
        /// </summary>
        internal static bool BlockTapper;

        public BattleButton_Obj(Player player)
        {
            Exiting = false;
            // Frames sit side by side in the sprite sheet starting at x 131, each 40 wide with a
            // 1-pixel gap.
            DrawRect = new Rectangle(131, 972, 40, 33);
            SetDrawOriginToCentre();
            // Origin at the bottom centre, so vLocation marks the foot of the sign.
            DrawOrigin.Y = DrawRect.Height;
            vLocation = new Vector2(100f, 0f);
            SetZDepth(0f);
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref vLocation, GetZDepth());
            scale = FendeMex.TownMenu.SceneData.PixelScale;
            TargetFrameTime = 0.4f;
            // The reminder draws only while TapTimerDelay is at or below zero, so the 10 used
            // after the tutorial has been shown holds it back.
            if (!player.stats.IsNewTutorialShown(NEWTUTORIALS.LandBattleEnemyArmyAppeared))
            {
                TapTimerDelay = 0f;
            }
            else
            {
                TapTimerDelay = 10f;
            }
            BlockTapper = false;
            tapbutton = new FendeMex.TownMenu.TextBoxBuutons.TapReminder(false, false, false);
            // Before the enemy-army tutorial has been shown, both the tap and the reminder are
            // blocked.
            if (!player.stats.IsNewTutorialShown(NEWTUTORIALS.LandBattleEnemyArmyAppeared))
            {
                BlockTapper = true;
            }
            if (FendeMex.LandBattles.LandBattleTutorials.LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleShowSiegeTowerManageInfo)
            {
                FendeMex.LandBattles.SiegeTower.SiegeTowerManager.BlockLandBattleRaidButton = true;
            }
        }

        public bool UpdateBattleButton(float DeltaTime, Player player)
        {
            if (TapTimerDelay <= 0f && !BlockTapper)
            {
                tapbutton.UpdateSCreenSpaceTapReminder(DeltaTime, RenderMath.TranslateWorldSpaceToScreenSpace(vLocation) + new Vector2(0f, -150f));
            }
            bool WasTapped = false;
            // A negative X in the first tap slot is treated as no tap this frame.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0f && !BlockTapper)
            {
                Vector2 screenposition = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this, false, false, 0f, 0f);
                // The origin is at the bottom, so the test point is raised by half the scaled
                // height; the height is padded by 4 pixels and stretched by
                // ScreenRatioUpwardsMultiplier.Y.
                WasTapped = MathStuff.CheckPointCollision(true, screenposition + new Vector2(0f, -scale * (DrawRect.Height / 2)), scale, DrawRect.Width, (DrawRect.Height + 4) * Sengine.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTapArray[0]);
                // A hit is discarded while the raid button is blocked.
                if (FendeMex.LandBattles.SiegeTower.SiegeTowerManager.BlockLandBattleRaidButton)
                {
                    WasTapped = false;
                }
            }
            FrameTimer += DeltaTime;
            // Frame 0 first shows for 0.4 s and then becomes frame 1 for 0.2 s; frame 2 wraps back
            // to 0 for 0.5 s. DrawRect.X is therefore 131 or 172.
            if (FrameTimer > TargetFrameTime)
            {
                FrameTimer = 0f;
                Frame++;
                if (Frame == 2)
                {
                    Frame = 0;
                    TargetFrameTime = 0.5f;
                }
                else
                {
                    TargetFrameTime = 0.2f;
                }
                DrawRect.X = 131 + (DrawRect.Width + 1) * Frame;
            }
            if (WasTapped)
            {
                // Exiting hides the reminder from the next draw onward.
                Exiting = true;
                if (FendeMex.LandBattles.LandBattleTutorials.LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattleShowSiegeTowerManageInfo)
                {
                    FendeMex.LandBattles.LandBattleTutorials.LandTutorialChecker.landbattletutorialtyoe = NEWTUTORIALS.None;
                }
            }
            return WasTapped;
        }

        public void DrawBattleButton(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
            if (TapTimerDelay <= 0f && !Exiting && !BlockTapper)
            {
                tapbutton.DrawTapReminder(pointspritebatch);
            }
        }
    }
}
