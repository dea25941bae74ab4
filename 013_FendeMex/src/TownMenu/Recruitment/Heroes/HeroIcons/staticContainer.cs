/*
 * Draws green and blue tick marks showing whether a hero is selected for single player or
 * multiplayer. The tick sprites live in staticContainer as shared static objects, and every
 * HeroSelectedStatus constructor rebuilds them. All instances therefore draw with the positions
 * set by the most recently constructed one. Each instance keeps only its own two flags, which the
 * Set methods turn on and the draw method reads.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroIcons
{
    class staticContainer
    {
        internal static SEngine.GameObject SinglePlayerSelected;
        internal static SEngine.GameObject MultilayerSelected;

        /// <summary>
        /// Source rectangles on the UI sheet; both ticks are 11 by 9 and differ only in X.
        /// </summary>
        internal static Rectangle BlueTickRect = new Microsoft.Xna.Framework.Rectangle(980, 649, 11, 9);
        internal static Rectangle GreenTickRectangle = new Microsoft.Xna.Framework.Rectangle(968, 649, 11, 9);

    }
    class HeroSelectedStatus
    {
        public bool ShowingSinglePlayer;
        public bool ShowingMultiPlayer;

        public HeroSelectedStatus(bool ScaleDownForUltraWide = false)
        {
            ShowingSinglePlayer = false;
            ShowingMultiPlayer = false;

            staticContainer.SinglePlayerSelected = new GameObject();
            staticContainer.SinglePlayerSelected.DrawRect = staticContainer.GreenTickRectangle;
            staticContainer.SinglePlayerSelected.scale = 2.0f;
            staticContainer.SinglePlayerSelected.SetDrawOriginToCentre();

            staticContainer.MultilayerSelected = new GameObject();
            staticContainer.MultilayerSelected.DrawRect = staticContainer.BlueTickRect;
            staticContainer.MultilayerSelected.scale = 2.0f;
            staticContainer.MultilayerSelected.SetDrawOriginToCentre();



            // The single-player tick sits 30 units above the multiplayer tick at the same X,
            // relative to the Offset passed to the draw method.
            staticContainer.SinglePlayerSelected.vLocation = new Vector2(38, -37);
            staticContainer.MultilayerSelected.vLocation = new Vector2(38, -7);
            // Only X is reduced for ultra-wide screens, so the vertical spacing stays 30.
            if (ScaleDownForUltraWide)
            {
                staticContainer.SinglePlayerSelected.vLocation.X *= SEngine.Sengine.UltraWideSreenDownardsMultiplier;
                staticContainer.MultilayerSelected.vLocation.X *= SEngine.Sengine.UltraWideSreenDownardsMultiplier;
            }

        }

        /// <summary>
        /// Nothing here turns either flag off; a new instance starts with both false.
        /// </summary>
        public void SetForPVPPlayerSelected()
        {
            ShowingMultiPlayer = true;
        }
        public void SetForSinglePlayerSelected()
        {
            ShowingSinglePlayer = true;
        }
        public void UpdateHeroSelectedStatus()
        {

        }

        public void DrawHeroSelectedStatus(SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
        {
            if (ShowingSinglePlayer)
            {
                staticContainer.SinglePlayerSelected.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            }
            if (ShowingMultiPlayer)
            {
                staticContainer.MultilayerSelected.Draw(pointspritebatch, AssetContainer.UISheet, Offset);
            }
        }
    }
}
