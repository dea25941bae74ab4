/*
 * Draws a dark 380 by 200 panel with a title and the RarefindsGrid inside it, centred at (5, 450),
 * or at (-5, 450) for land battles. When DrawAtNormalBrightness is false the constructor dims the
 * title and panel colours, while the grid keeps its own. Updates pass straight to the grid.
 */
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic
{
    /// <summary>
    /// Holds the RarefindsGrid.
    /// </summary>
    class RareFindsFrame : GameObject
    {
        GameObject frameText;
        string Text;
        Vector2 vscale;

        RarefindsGrid rarefindsgrid;

        public RareFindsFrame(int TownID, int Wave, Player player, bool IsLandBattle, bool DrawAtNormalBrightness, 
            ref HSData hsdata)
        {
            frameText = new GameObject();
            frameText.scale = AssetContainer.TextScaleFour;
            Text = Localization.Localization.GetText(2098);
            frameText.SetAllColours(ColourData.GreyTextColour);
            frameText.vLocation = new Vector2(-180f, -100f);

            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();
            vscale = new Vector2(380f, 200f);
            vLocation = new Vector2(5f, 450f);
            if (IsLandBattle == true)
            {
                vLocation.X = -vLocation.X;
            }

            SetAllColours(ColourData.StandardDarkBGCenter);

            // With the centred origin the panel's top edge is 100 above its centre, so the title
            // sits at (0, -80), 20 units inside the top.
            frameText.vLocation = new Vector2(0f, -vscale.Y * 0.5f);
            frameText.vLocation.Y += 20f;

            // hsdata is passed by ref down to RFRarityBar, which may create it.
            rarefindsgrid = new RarefindsGrid(TownID, Wave, player, IsLandBattle, ref hsdata);

            if(DrawAtNormalBrightness == false)
            {
                frameText.SetAllColours(ColourData.GreyTextColour * ColourData.MultiplierForDarkeningColours);
                this.SetAllColours(ColourData.StandardDarkBGCenter * ColourData.MultiplierForDarkeningColours);
            }
        }

        public void UpdateRareFindsFrame(float DeltaTime)
        {
            rarefindsgrid.UpdateRarefindsGrid(DeltaTime);
        }



        public void DrawRareFindsFrame(SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Vector2 Offset)
        {
            this.Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset, vscale);
            // The title and the grid are both placed at Offset plus the panel's vLocation, so they
            // follow the panel.
            TextFunctions.DrawJustifiedText(Text, AssetContainer.TextBoxTextSize, frameText.vLocation + Offset + vLocation, frameText.GetColour(), frameText.fAlpha, AssetContainer.RevisedPixelFont,
                pointspritebatch, false, false);

            rarefindsgrid.DrawRarefindsGrid(pointspritebatch, Offset + vLocation);
        }
    }
}
