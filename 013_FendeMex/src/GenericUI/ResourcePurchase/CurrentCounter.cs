/*
 * Builds the "held/cost" label for a resource purchase tile. When the label is too wide it becomes
 * a comparison sign plus the cost, and the scale shrinks if that is still too wide. The text is
 * green when the held amount covers the cost and grey otherwise. It is drawn only for real loot
 * types, at its own offset plus the position the caller passes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace FendeMex.GenericUI.ResourcePurchase
{
    class CurrentCounter : GameObject
    {
        string NumbersString;

        public CurrentCounter(LootUsage.LootType loottype, int Cost, int CurrentHeldResource, float _Scale)
        {
            // The None type is the buy tile, which shows no counter. bActive gates
            // DrawCurrentCounter.
            if(loottype == LootUsage.LootType.None)
            {
                bActive = false;
            }
            else
            {
                bActive = true;
            }

            NumbersString = CurrentHeldResource.ToString() + "/" + Cost.ToString();
            Vector2 SizeOfString = SpringFontUtil.MeasureString(NumbersString, AssetContainer.PixelFont);
            scale = AssetContainer.TextBoxTextSize;
            // Limit for the measured, unscaled PixelFont width.
            float Maxsize = 22;
            // the adaptive string code:
            if (SizeOfString.X > Maxsize)  // this number is the max width, which if passed, the below kicks in
            {
                // Example: holding 1500 against a cost of 200 gives "1500/200". If that is wider
                // than 22 it becomes ">200". Holding 50 against 2000 would become "<2000".
                if (CurrentHeldResource >= Cost)
                {

                    NumbersString = ">";
                }
                else
                {
                    NumbersString = "<";
                }
                NumbersString += Cost.ToString();

                SizeOfString = SpringFontUtil.MeasureString(NumbersString, AssetContainer.PixelFont);
                if (SizeOfString.X > Maxsize)
                {
                    // Shrinks the scale in proportion. A 33-unit string multiplies the scale by
                    // 22/33, about 0.67.
                    scale *= (Maxsize) / (SizeOfString.X);
                }
            }


            if (CurrentHeldResource >= Cost)
            {
                this.SetAllColours(ColourData.MainGreen);
            }
            else
            {
                this.SetAllColours(ColourData.GreyTextColour);
            }
            // X uses the frame scale passed in, while Y uses this text's own scale, which may have
            // been reduced.
            vLocation = new Vector2(- 5 * _Scale, - 3 * scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);
        }

        public void UpdateCurrentCounter()
        {

        }


        public void DrawCurrentCounter(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (bActive)
            {

                TextFunctions.DrawTextWithDropShadow(NumbersString, scale, vLocation + Offset, this.GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch);

            }
        }
    }
}
