/*
 * Draws the text on a gacha purchase button: the cost, coloured by whether the player can afford
 * it, and a heading picked from the gacha type. A question mark button sits beside the heading.
 * DrawVomitButtonTextManager places the question mark each frame, and UpdateVomitButtonTextManager
 * hit-tests that placed position, so the hit area follows the last draw.
 */
using SEngine;
using System;
using FendeMex.GenericUI;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls.VomitBallButtons
{
    class VomitButtonTextManager
    {
        GameObject TextItem;
        string Cost;
        GameObject Heading;
        string HeadingString;
        /// <summary>
        /// CheckCost keeps this flag in step with the cost colour.
        /// </summary>
        public bool CanAffordThisGacha=false;
        int HackSilvers;

        QuestionMarkButton questionmarkbutton;

        public VomitButtonTextManager( GachaPair gacha, Player player)
        {
            TextItem = new GameObject();
            TextItem.vLocation = new Vector2(5, 120 );
            TextItem.scale = 4f *Sengine.UltraWideSreenDownardsMultiplier;
            TextItem.SetAllColours(ColourData.GreyTextColour);
            // The cost text is fixed here; later CheckCost calls change only its colour.
            Cost = gacha.HackSilverCost.ToString() ?? "";
            CheckCost(gacha, player);


            Heading = new GameObject();
            Heading.vLocation = new Vector2(0, -124 * Sengine.UltraWideSreenDownardsMultiplier);
            Heading.scale = 3f;
            Heading.SetAllColours(ColourData.BrownTextColour);


            var Type = gacha.GetGachaType();
            // Both potion types share one heading, and the three weapon and hero types share
            // another. Any other type gets a single space.
            if (Type == GACHATYPE.PotionMinor || Type== GACHATYPE.PotionSuperior)
            {
                HeadingString = Localization.Localization.GetText(Localization.ID.PoitonName);
            }
            else if (Type == GACHATYPE.Resource)
            {
                HeadingString = Localization.Localization.GetText(Localization.ID.ResourcesGacha);
            }
            else if( Type==GACHATYPE.WeaponOrHero||Type==GACHATYPE.Weapon|| Type==GACHATYPE.Hero)
            {
                HeadingString=Localization.Localization.GetText(Localization.ID.WeaponOrHero);
            }
            else
            {
                HeadingString = " ";
            }

            questionmarkbutton = new QuestionMarkButton();
        }


        /// <summary>
        /// The player can afford the gacha when Gipc is at least the cost, so an equal amount
        /// counts as affordable. The method is public so it can be re-run when the balance changes.
        /// </summary>
        public void CheckCost(GachaPair gacha, Player player)
        {
            if (player.inventory.Gipc() < gacha.HackSilverCost)
            {
                CanAffordThisGacha = false;
                // A reddish tint marks a cost the player cannot afford.
                TextItem.SetAllColours(new Vector3(.9f, .4f, .4f));
            }
            else
            {
                CanAffordThisGacha = true;
                TextItem.SetAllColours(ColourData.GreyTextColour);
            }
        }

        public bool UpdateVomitButtonTextManager(float DeltaTime, Player player, Vector2 Offset)
        {
            if ( player.player.touchinput.MultiTouchTapArray[0].X > 0)
            {
                // The test uses the position set by the last draw, which already includes that
                // draw's offset, so this method's Offset is not needed. The rect is padded by 10
                // in width and by 10 times the ratio in height. The tap is left in place.
                if (MathStuff.CheckPointCollision(true, questionmarkbutton.vLocation, questionmarkbutton.scale,
                    questionmarkbutton.DrawRect.Width + 10, questionmarkbutton.DrawRect.Height + 10 * Sengine.ScreenRatioUpwardsMultiplier.Y,
                    player.player.touchinput.MultiTouchTapArray[0]))
                {
                    return true;
                }
            }
            return false;
        }



        public void DrawVomitButtonTextManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Each draw overrides the constructor's heading Y and adds the screen ratio.
            Heading.vLocation = new Vector2(0, -135 * Sengine.ScreenRatioUpwardsMultiplier.Y*Sengine.UltraWideSreenDownardsMultiplier);
            // The location is scaled by both multipliers; with both at 1, the cost sits at Offset
            // plus (5, 120).
            TextFunctions.DrawJustifiedText(Cost, TextItem.scale, Offset + TextItem.vLocation * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier, TextItem.GetColour(),
                TextItem.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);

            // The question mark goes at the heading position plus Offset, moved 5 up and 90 times
            // the ultra-wide multiplier to the right. It is drawn with a zero offset because this
            // position is already absolute.
            questionmarkbutton.vLocation = Heading.vLocation + Offset;
            questionmarkbutton.vLocation.Y -= 5;
            questionmarkbutton.scale = 3f * Sengine.UltraWideSreenDownardsMultiplier;
            questionmarkbutton.SetDrawOriginToCentre();
            questionmarkbutton.vLocation.X += 90 * Sengine.UltraWideSreenDownardsMultiplier;
            questionmarkbutton.DrawQuestionMarkButton(pointspritebatch,
                Vector2.Zero);

            TextFunctions.DrawJustifiedText(HeadingString, Heading.scale*Sengine.UltraWideSreenDownardsMultiplier, Heading.vLocation + Offset, Heading.GetColour(),
                Heading.fAlpha, AssetContainer.PixelFont, pointspritebatch, false, true);
        }
    }
}
