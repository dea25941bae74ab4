/*
 * Represents one of the markers that show a perfect streak. It keeps an IsAlreadyLitUp flag, which
 * ChainManager reads to find the next icon to light, and a combo timer. FireOffCombo starts the
 * timer, UpdateChainIcon counts it down by DeltaTime while cycling colours, and when it runs out
 * the icon resets and its lit flag is cleared.
 */
namespace FendeMex.Game.RowBar.Chain
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using SEngine;
    using FendeMex.TownMenu;

    internal class ChainIcon : GameObject
    {
        public bool IsAlreadyLitUp;
        private float ActiveTimer;

        public ChainIcon(int Index)
        {
            IsAlreadyLitUp = false;
            DrawRect = new Rectangle(216, 288, 17, 18);
            this.SetDrawOriginToCentre();
            scale = SceneData.PixelScale;
            vLocation = new Vector2(800, 30* SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
            // Icons sit 60 apart starting at x 800, so indexes 0, 1 and 2 land at 800, 860 and
            // 920.
            vLocation.X += (Index * 60);
            this.SetAlpha(false, 0, 0.1f, 0.1f);
        }
        public void ActivateThisIcon()
        {
            IsAlreadyLitUp = true;
            this.SetAlpha(true, 0.2f, 0,1      );
        }
        public void Reset()
        {
            IsAlreadyLitUp = false;
            this.SetColours(true, 0.2f, 0, 0, 0, 1, 1, 1);
            this.SetAlpha(true, 0.1f, 0.1f, 0.1f);
        }
        public void FireOffCombo()
        {
            // The timer counts in the same units as DeltaTime, and UpdateChainIcon keeps cycling
            // colours while it is above 0.
            ActiveTimer = 3;
        }
        public void DeactivateThisIcon()
        {
            IsAlreadyLitUp = false;
            this.SetAlpha(true, 1, 1, 0.1f);
            this.SetColours(true, 0.1f, 1, 1, 1, 1, 0, 0);
        }
        public void UpdateChainIcon(float DeltaTime)
        {
            if (ActiveTimer > 0)
            {
                ActiveTimer -= DeltaTime;
                ColourCycle(0.1f, 1f, 1f, 1f, 0f, 0f, 1f);
                if (ActiveTimer <= 0)
                {
                    Reset();
                    SetAllColours(1, 1, 1);
                }
            }

            // This runs every frame, not only while the combo timer is active.
            UpdateColours(DeltaTime);
        }

        public void DrawChainIcon(SpriteBatch pointspritebatch)
        {
            Draw(pointspritebatch, AssetContainer.UISheet);
        }
    }
}
