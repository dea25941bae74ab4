/*
 * A single chain marker drawn from UISheetThree: it shows which zone the chain is on, pops in when
 * activated, and flashes and then clears itself when the chain completes. Its lerper drives the
 * draw scale, and the Ending state with FlashTimer and EndCounter controls the blinking until
 * Reset blanks the icon.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Lerp;
using System;
using FendeMex.Game.RowBar.Balancing;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LandBattles.BattleBar.ChainIcons
{
    class ChainIcon : GameObject
    {
        PopLerper lerper;
        float FlashTimer;
        bool Ending;
        int EndCounter;

        public ChainIcon(int Index)
        {
            Reset();

            scale = 2.0f;
            // Icons are stacked by Index at 40 unscaled units apart, so index 2 sits 80 units
            // down, times the screen ratio.
            vLocation.Y = (Index * 20 * scale) * Sengine.ScreenRatioUpwardsMultiplier.Y;
            this.SetDrawOriginToCentre();
            Ending = false;
        }

        public void Reset()
        {
            // The lerper is made only if none exists, so a reset icon keeps its current pop scale.
            if (lerper == null)
            {
                lerper = new PopLerper(0, 1.5f, 1.0f, 0.4f, 0.2f, 0, null);
                lerper.m_peakValue = 1;
            }

            DrawRect = GetRectForZone(TargetZone.None);
            Ending = false;
        }

        public void Activate( TargetZone targetzone)
        {
            DrawRect = GetRectForZone(targetzone);
            // A fresh PopLerper replays the pop each time the icon is activated.
            lerper = new PopLerper(0, 1.5f, 1.0f, 0.4f, 0.2f, 0, null);
            DrawRect = GetRectForZone(targetzone);
            Ending = false;
        }
        
        public void CompletedChain()
        {
            Ending = true;
            FlashTimer = 0.1f;
            EndCounter = 6;

        }

        public void UpdateChainIcon(float DeltaTime)
        {
            lerper.OnUpdate(DeltaTime);
            if (Ending)
            {
                FlashTimer -= DeltaTime;

                // Each blink cycle is 0.1 s visible and 0.05 s hidden, because drawing stops while
                // FlashTimer is below 0. Six cycles take about 0.9 s, and then the icon resets to
                // the blank tile.
                if (FlashTimer < -0.05f)
                {
                    FlashTimer = 0.1f;
                    EndCounter--;

                }

                if (EndCounter <= 0)
                    Reset();
            }
        }

        public void DrawChainIcon(SpriteBatch pointsoritebatch, Vector2 Offset)
        {
            if (Ending)
            {
                if (FlashTimer < 0)
                    return;
   
            }


            scale = 2.0f * lerper.CurrentValue;
            Draw(pointsoritebatch, AssetContainer.UISheetThree, Offset);


        }
        /// <summary>
        /// Source tiles are 17x16 and sit 18 pixels apart on row 339. Zones without a case,
        /// including None and Special, get the first tile at x 237.
        /// </summary>
        static Rectangle GetRectForZone(TargetZone targetzone)
        {
            Rectangle toreturn = new Rectangle(237, 339, 17, 16);

            switch (targetzone)
            {
                case TargetZone.LandBattle_ExtraAttack:
                    toreturn = new Rectangle(255, 339, 17, 16);
                    break;
                case TargetZone.LandBattle_ExtraEvade:
                    toreturn = new Rectangle(273, 339, 17, 16);
                    break;
                case TargetZone.LandBattle_ExtraCritical:
                    toreturn = new Rectangle(291, 339, 17, 16);
                    break;
                case TargetZone.LandBattle_ReplenishATroop:
                    toreturn = new Rectangle(309, 339, 17, 16);
                    break;
                case TargetZone.LandBattle_ExtraBarSpeed:
                    toreturn = new Rectangle(327, 339, 17, 16);
                    break;
                default:
                    break;
            }
            return toreturn;
        }
    }
}
