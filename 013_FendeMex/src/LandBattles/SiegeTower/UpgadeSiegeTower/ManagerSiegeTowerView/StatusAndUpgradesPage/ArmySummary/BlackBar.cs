/*
 * A black strip at 70% opacity, drawn by stretching Game1.WHitePixelRect by vScale (1024 by 160)
 * and centred vertically on Y 530.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage.ArmySummary
{
    class BlackBar : SEngine.GameObject
    {
        /// <summary>
        /// Public so ArmySummaryManager can size its tap area from vScale.Y.
        /// </summary>
        public Vector2 vScale;

        public BlackBar()
            : base()
        {
            vScale = new Vector2(1024, 160);

            this.DrawRect = Game1.WHitePixelRect;
             this.SetAllColours(0, 0, 0);
             // Y origin 0.5 centres the stretched rect vertically on vLocation.Y.
             this.DrawOrigin = new Vector2(1, .5f);
             this.SetAlpha(.7f);

             vLocation.X = 506;
             vLocation.Y = 530;
        }

        public void UpdateBlackBar(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        public void DrawBlackBar(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Passes vScale into the draw call to stretch the source rect to the bar's size.
            this.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vScale);
        }
    }
}
