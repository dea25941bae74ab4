/*
 * Draws heading text over a faint white backdrop that spans half of the summary frame, or the
 * whole frame when centring is forced. Land headings sit a quarter-width to the right and sea
 * headings are mirrored to the left. Each backdrop is nudged Diff * 0.25, that is 5 units, toward
 * the middle. Darken and SetBGToGreen restyle the heading after construction.
 */
#pragma warning disable CS0108 // member hides inherited member; missing new keyword

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen.NotFoundS
{
    class S_Heading : SEngine.GameObject
    {

        string MainHeading;
        GameObject BG;
        Vector2 BGScale;
        public S_Heading(bool LandBattle, float WidthOfFrameWithoutHeading, bool ForceCentreJustify=false, bool IsUnlocked=true)
        {

           


        


            float Diff = 20;

          

            this.BG = new GameObject();


            if (ForceCentreJustify)
            {
                this.BGScale = new Vector2(WidthOfFrameWithoutHeading, 590f);
                vLocation = new Vector2(0, 110);
            }
            else
            {
                // The backdrop is half-width less Diff. For example, a frame 1000 wide gives a
                // backdrop 480 wide, with the heading at x = 250, or -250 on the sea side.
                this.BGScale = new Vector2(WidthOfFrameWithoutHeading*0.5f, 590f);
                this.BGScale.X -=  Diff;
                this.vLocation= new Vector2(WidthOfFrameWithoutHeading*0.25f, 110);
            }
            BG.DrawRect = Game1.WHitePixelRect;
            BG.SetDrawOriginToCentre();
            BG.vLocation.Y = 235;



            this.BG.SetAlpha(0.1f);
            SetAllColours(ColourData.GoldTextColour);

            scale = AssetContainer.TextScaleSix;
            if (LandBattle) { this.MainHeading = Localization.Localization.GetText(2079);
               
                BG.vLocation.X = BG.vLocation.X- (Diff*0.25f);
            }
            else {
                this.MainHeading = Localization.Localization.GetText(2080);
                vLocation.X *= -1;
               
                BG.vLocation.X = BG.vLocation.X + (Diff * 0.25f);
            }

            if (!IsUnlocked)
            {
                Darken();
            }

        }

        /// <summary>
        /// Pale green with alpha 0.3, in place of the default 0.1.
        /// </summary>
        public void SetBGToGreen()
        {
            BG.SetAllColours(0.8f, 1, 0.8f);
            BG.SetAlpha(0.3f);
        }
        /// <summary>
        /// Recomputes from the base gold colour each time, so repeated calls do not darken it
        /// further.
        /// </summary>
        public void Darken()
        {
            SetAllColours(ColourData.GoldTextColour* ColourData.MultiplierForDarkeningColours);

        }

        public void SetText(string TextToDraw)
        {
            this.MainHeading = TextToDraw;
        }
        public void DrawS_Heading(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            this.BG.Draw(pointspritebatch, AssetContainer.SpriteSheet, this.vLocation + Offset, this.BGScale);
            TextFunctions.DrawJustifiedText(this.MainHeading, this.scale, this.vLocation + Offset, GetColour(), this.fAlpha, AssetContainer.PixelFont, pointspritebatch);
        }
    }
}
