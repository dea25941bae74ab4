/*
 * A tappable target sprite with a spinning ring drawn under it, used in the barricade game and in
 * an ocean variant. The update hit-tests the first touch against the target's on-screen rectangle
 * and stores a hit's world position in the static LastTappedTarget. PlayerHitTarget then converts
 * a critical tier into displayed damage. Spawn, Deactivate and hits drive alpha fades, which
 * UpdateColours advances each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.BeachBattle.BarricadeTargetGame
{
    class TargetRenderableObject : GameObject
    {
        float SpinningTargetSpeed;
        /// <summary>
        /// World position of the most recently tapped target; BarricadeAttackController aims
        /// tap-mode shots at it.
        /// </summary>
        internal static Vector2 LastTappedTarget;
        GameObject SpinningTarget;
        float BaseScale;

        float OscillatorTime;
        float SinValue;


        /// <summary>
        /// Each target starts at a random rotation from 0 to 24 and spins at 0.90 to 1.19 per
        /// second.
        /// </summary>
        public TargetRenderableObject()
        {
            DrawRect = new Rectangle(347, 340, 40, 40);
            scale = 3f;

            SetDrawOriginToCentre();


            SpinningTarget = new GameObject();
            SpinningTarget.Rotation = Game1.Rnd.Next(0, 25);
            SpinningTargetSpeed = Game1.Rnd.Next(90, 120) * 0.01f;
            SpinningTarget.DrawRect = new Rectangle(306, 340, 40, 40);
            SpinningTarget.SetDrawOriginToCentre();
            SpinningTarget.scale = scale;

            BaseScale = scale;
        }

        /// <summary>
        /// Swaps both sprites for the ocean variant and sets the target's alpha to 0.5. The ring
        /// gets 0.6 when the hint is used and 1 otherwise; Reset restores full alpha on both.
        /// </summary>
        public void SetForOcean(bool Usingbarricadehint)
        {
            DrawRect = new Rectangle(688, 257, 32,32);

            SetDrawOriginToCentre();
 
            SpinningTarget.DrawRect = new Rectangle(744, 340, 38, 38);
            SpinningTarget.SetDrawOriginToCentre();

            float alpha = 1f;

            if (Usingbarricadehint)
            {
                alpha = 0.6f;
            }
            SpinningTarget.SetAlpha(alpha);

            SetAlpha(0.5f);
        }

        public void Reset()
        {
            SetAlpha(1f);
            SpinningTarget.SetAlpha(1f);
        }


        public void Spawn(Vector2 Position)
        {
            vLocation = Position;
            SetAlpha(false, 0.1f, 0f, 1f);

            SpinningTarget.vLocation = vLocation;
            SpinningTarget.SetAlpha(false, 0.1f, 0f, 1f);

        }

        public void Deactivate()
        {
            SetAlpha(true, 0.1f, 1f, 0f);
            SpinningTarget.SetAlpha(true, 0.1f, 1f, 0f);
        }

        /// <summary>
        /// Fades the target out and returns the damage shown, which is ten times the critical
        /// damage truncated to int; for example, 4.25 gives 42. A miss shows 0 with the Miss type.
        /// </summary>
        public int PlayerHitTarget(Game.PlayerProjectileSystem.Criticals.CritcalDisplayEntry criticaldisplay, float DefaultPlayerDamage, Game.PlayerProjectileSystem.Criticals.CriticalType crittype, bool Miss)
        {
            SetAlpha(true, 0.1f, 1f, 0f);
            SpinningTarget.SetAlpha(true, 0.1f, 1f, 0f);

            float finalpower = 0f;

            if (Miss == false)
            {
                finalpower = Game.PlayerProjectileSystem.Criticals.CriticalManager.getDamage(DefaultPlayerDamage, crittype);
            }
            else
            {
                crittype = Game.PlayerProjectileSystem.Criticals.CriticalType.Miss;
            }

            criticaldisplay.Spawn(vLocation, (int)(finalpower * 10f), crittype);

            return (int)(finalpower * 10f);
        }

        /// <summary>
        /// Checks only the first tap slot and skips it when its X is negative. The world position
        /// is converted to screen space and tested against the sprite rectangle scaled by scale.
        /// </summary>
        public bool UpdateTargetRenderableObject(float DeltaTime, bool IsActive, bool HasBeen, Player player)
        {
            bool Hit = false;

            UpdateColours(DeltaTime);
            SpinningTarget.Rotation += SpinningTargetSpeed * DeltaTime;
            SpinningTarget.UpdateColours(DeltaTime);

            if (IsActive == true)
            {
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    Vector2 ScreenPos = RenderMath.TranslateWorldSpaceToScreenSpace(vLocation);

                    Hit = MathStuff.CheckPointCollision(true, ScreenPos, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]);

                    if (Hit == true)
                    {
                        LastTappedTarget = this.vLocation;
                    }


                }


                // Keeps the ring's alpha matched to the target's alpha while the target is active.
                SpinningTarget.fAlpha = this.fAlpha;
            }

            return Hit;
        }


        /// <summary>
        /// Spins the ring and pulses its scale as BaseScale + 0.22s + 0.22 for sine value s, so s =
        /// 1 gives BaseScale + 0.44.
        /// </summary>
        public void UpdateTargetRenderableObjectForOceanRaid(float DeltaTime)
        {
            SpinningTarget.Rotation += SpinningTargetSpeed * DeltaTime;

            SinValue = SinOscillator.OscillateWithSin(ref OscillatorTime, 0.7f, DeltaTime);

            SpinningTarget.scale = BaseScale + (SinValue * 0.22f + 0.22f);
        }

        /// <summary>
        /// Draws both pieces offset by Pos, with alpha multiplied by Alpha. The ring is drawn first
        /// so the target sits on top.
        /// </summary>
        public void DrawTargetRenderableObjectInOCean(SpriteBatch pointspritebatch, Vector2 Pos, float Alpha)
        {
            SpinningTarget.Draw(pointspritebatch, AssetContainer.UISheet, Pos + SpinningTarget.vLocation, SpinningTarget.scale, SpinningTarget.Rotation, true, SpinningTarget.DrawRect, SpinningTarget.fAlpha * Alpha, SpinningTarget.GetColour());
            this.Draw(pointspritebatch, AssetContainer.UISheet, Pos + vLocation, scale, Rotation, true, DrawRect, fAlpha * Alpha, GetColour());
        }

        /// <summary>
        /// The ring is drawn first here as well, so the target covers its centre.
        /// </summary>
        public void DrawTargetRenderableObject(SpriteBatch pointspritebatch)
        {
            SpinningTarget.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheet);
            this.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheet);
        }

    }
}
