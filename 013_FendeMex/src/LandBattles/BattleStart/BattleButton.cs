/*
 * Shows an animated two-frame battle button in world space, reports taps on it, and can show a tap
 * reminder above it. The constructor anchors the sprite at the horizon and sets the reminder delay
 * and the shared BlockTapper flag from the player's land-battle wins. UpdateBattleButton is meant
 * to run every frame: it advances the animation, tests the first touch slot against the sprite,
 * and returns true on a hit, latching Exiting. DrawBattleButton then reads Exiting, the delay and
 * BlockTapper to decide whether the reminder is still drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu.TextBoxBuutons;

namespace FendeMex.LandBattles.BattleStart
{
    class BattleButton : GameObject
    {
        int Frame;
        float FrameTimer;
        float TargetFrameTime;
        TapReminder tapbutton;

        float TapTimerDelay;
     
        bool Exiting;
        /// <summary>
        /// Static, so every instance and other code in the assembly share it; each new button
        /// resets it, so the latest player's stats decide.
        /// </summary>
        internal static bool BlockTapper;

        public BattleButton(Player player)
        {
         
            Exiting = false;
            

            // The strip starts at x 131; frames sit side by side 41 pixels apart (40 wide plus a
            // 1-pixel gap).
            DrawRect = new Rectangle(131, 972, 40, 33);
            SetDrawOriginToCentre();
            // Moves the origin to bottom-centre so the sprite stands on its location.
            DrawOrigin.Y = DrawRect.Height;
            vLocation = new Vector2(100, 0);
            SetZDepth(0);
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref this.vLocation, GetZDepth());

            scale = TownMenu.SceneData.PixelScale;

            TargetFrameTime = 0.4f;


            // No land battles won gives a zero delay; otherwise the delay is 10.
            if(player.stats.LandBattlesWon == 0)
            {
                TapTimerDelay = 0;
            }
            else
            {
                TapTimerDelay = 10;
            }
            BlockTapper = false;
            tapbutton = new TapReminder(false, false);

            // First-time players also get BlockTapper set, which suppresses the reminder in both
            // update and draw even though the delay is zero.
            if (player.stats.LandBattlesWon == 0)
            {
                BlockTapper = true;

            }
        }

        public bool UpdateBattleButton(float DeltaTime, Player player)
        {
            if (TapTimerDelay <= 0 && !BlockTapper)
            {
                tapbutton.UpdateSCreenSpaceTapReminder(DeltaTime, RenderMath.TranslateWorldSpaceToScreenSpace(vLocation) + new Vector2(0, -150));

            }

            bool touchedbutton = false;
            // Only touch slot 0 is tested, and only when its X is non-negative.
            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
            {
                Vector2 _ScreenLocaInselfWithOffsets = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this, false, false, 0, 0);

                // The hit box is centred half the scaled height above the location, because the
                // origin sits at the sprite's bottom; its height is padded by 4 and stretched by
                // the screen ratio.
                touchedbutton = MathStuff.CheckPointCollision(true, _ScreenLocaInselfWithOffsets + new Vector2(0, -(scale * (DrawRect.Height / 2))), scale, DrawRect.Width, (DrawRect.Height + 4) * Sengine.ScreenRatioUpwardsMultiplier.Y, player.player.touchinput.MultiTouchTapArray[0]);
                // The siege tower flag overrides any hit, so the button returns false while that
                // flag is set.
                if (SiegeTower.SiegeTowerManager.BlockLandBattleRaidButton)
                {
                    touchedbutton = false;
                }
            }
            FrameTimer += DeltaTime;
            // Frame 0 first holds for 0.4 s; frame 1 then holds 0.2 s, and after wrapping frame 0
            // holds 0.5 s.
            if (FrameTimer > TargetFrameTime)
            {
                FrameTimer = 0;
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
                // Frame 0 gives x 131 and frame 1 gives 131 + 41 = 172.
                DrawRect.X = 131 + (DrawRect.Width + 1) * Frame;
            }

            if(touchedbutton == true)
            {
                // Exiting is never cleared here, so after one tap the reminder stays hidden for
                // this instance.
                Exiting= true;
            }
            return touchedbutton;
        }

        public void DrawBattleButton(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false);
            if (TapTimerDelay <= 0 && !Exiting && !BlockTapper)
            {
                tapbutton.DrawTapReminder(pointspritebatch);

            }
        }

    }
}
