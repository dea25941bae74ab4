/*
 * Shared palette of static colour vectors, plus helpers that map skill types and rarities to
 * colours or load five-colour schemes into a UI_Bar. Most entries divide 0–255 channel values by
 * 255 to get the 0–1 range the vectors use; a few are written directly in that range. The fields
 * are static and writable, so an assignment anywhere changes the colour for every later reader.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FendeMex.Gashapon.BlackHandGachaGenerator;

namespace FendeMex.GenericUI
{
    class ColourData
    {

        /// <summary>
        /// Multiplying by 0.4 keeps 40% of each channel; for example, GoldTextColour times 0.4 has
        /// a red of about 0.29.
        /// </summary>
        internal static float MultiplierForDarkeningColours = 0.4f;

        internal static Vector3 GreyTextColour = new Vector3(101,95,94)/255;
        internal static Vector3 GoldTextColour = new Vector3(186, 143, 67) / 255;
        internal static Vector3 BlackTextColour = Vector3.Zero;
        /// <summary>
        /// GoldTextColour scaled to 70%: red is 186/255 × 0.7 ≈ 0.51.
        /// </summary>
        internal static Vector3 DarkerGoldTextColour = new Vector3(186, 143, 67) /255 *0.7f;
        internal static Vector3 BrownTextColour = new Vector3(79, 55, 39)/255;
        internal static Vector3 GreyBrownTextColour = new Vector3(140, 122, 100) / 255;
        internal static Vector3 BrightGoldTextColour = new Vector3(222, 170, 30) / 255;

        
        internal static Vector3 PaleBrownTextColourForRouteIcons = new Vector3(87, 75, 57) / 255;
        internal static Vector3 PaleGreyTextColourForRouteIcons = new Vector3(96, 93,97) / 255;

        internal static Vector3 StandardDarkBGCenter = new Vector3(50, 45, 36) / 255;
        internal static Vector3 StandardDarkerBGEdge = new Vector3(45, 40, 30) / 255;

        internal static Vector3 HeroSpecialPurpleTextColour = new Vector3(116, 60, 166) / 255;
        /// <summary>
        /// Given directly in the 0–1 range, so there is no division by 255.
        /// </summary>
        internal static Vector3 WeaponPlacementGreenForWeaponsFrame = new Vector3(0.3f,1,0.3f);

        internal static Vector3 MainRed = new Vector3(230,90,90)/255;
        internal static Vector3 DarkRed = new Vector3(100,25,25)/255;
        internal static Vector3 MainGreen = new Vector3(107,233,90)/255;
        internal static Vector3 DarkGreen = new Vector3(0, 130, 0)/255;
        internal static Vector3 MainOrange = new Vector3(208,146,48)/255;
        internal static Vector3 Peach = new Vector3(229,208,174)/255;
        internal static Vector3 HeroSoulBlue = new Vector3(100,168,208)/255;

       


        /// <summary>
        /// Attack_Damage gives MainRed and Critical gives MainGreen. Every other type, Evade
        /// included, falls through to MainOrange.
        /// </summary>
        internal static Vector3 GetColourFromAttackTypoe(FendeMex.HeroInfo.HeroSpecials.HeroSkillPrimaryType heroSkillPrimaryType)
        {
            switch (heroSkillPrimaryType)
            {
                case FendeMex.HeroInfo.HeroSpecials.HeroSkillPrimaryType.Attack_Damage:
                    return MainRed;
                case FendeMex.HeroInfo.HeroSpecials.HeroSkillPrimaryType.Critical:
                    return MainGreen ;                 
            }         
            return MainOrange;                     
        }




        internal static void SetRedBar(UI_Bar uibar)
        {
            // The first two arguments are the shared dark edge and centre pair that most bars here
            // use; the last three set this bar's own colours.
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, MainRed, new Vector3(208,89,89)/255, new Vector3(126,32,32)/255);
        }

        internal static void SetGreenBar(UI_Bar uibar)
        {
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, MainGreen, new Vector3(89,208,89)/255, new Vector3(32,126,32)/255);
        }

        internal static void SetBlueBar(UI_Bar uibar)
        {
            // The third and fourth arguments are the same value here, unlike in the other bars.
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, new Vector3(89, 89, 208) / 255, new Vector3(89, 89, 208) / 255, new Vector3(32, 32, 126) / 255);
        }

        internal static void SetSuperGreenBar(UI_Bar uibar)
        {
            // Same MainGreen fill as SetGreenBar, but the last colour is brighter: (42,186,42)
            // against (32,126,32).
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, MainGreen,new Vector3(99,208,99)/255, new Vector3(42,186,42)/255);
        }


        internal static void SetOrangeBar(UI_Bar uibar)
        {
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, MainOrange,new Vector3(228,166,68)/255, new Vector3(188,126,33)/255);
        }

        internal static void SetGreyBar(UI_Bar uibar)
        {
            uibar.SetUpColours(StandardDarkerBGEdge, StandardDarkBGCenter, new Vector3(120, 120, 120) / 255, new Vector3(160, 160, 160) / 255, new Vector3(91, 91, 91)/255);
        }

        internal static void SetTanBar(UI_Bar uibar)
        {
            // Uses its own background pair, one step off the standard ones: 31 and 35 in the blue
            // channel against 30 and 36.
            uibar.SetUpColours(new Vector3(45, 40, 31) / 255, new Vector3(50, 45, 35)/255, new Vector3(123, 99, 75) / 255, new Vector3(146, 123, 101) / 255, new Vector3(99, 78, 57) / 255);
        }

        
        internal static Vector3 GetRarityColour(RarityDropType rarity)
        {
            // (1,0,1) remains the result for any rarity that no case below matches.
            Vector3 RarityColourToReturn = new Vector3(1, 0, 1);
            switch (rarity)
            {
                case RarityDropType.Normal:
                    // Normal uses values in the 0–1 range directly rather than /255 values.
                    RarityColourToReturn = new Vector3(0.3f, 0.2f, 0.15f);
                    break;
                case RarityDropType.Rare:
                    RarityColourToReturn = new Vector3(0, 1, 0);
                    break;
                case RarityDropType.VeryRare:
                    RarityColourToReturn = new Vector3(0, 0, 1);
                    break;
                case RarityDropType.UltraRare:
                    RarityColourToReturn = new Vector3(1, 0.5f, 0);
                    break;
            }


            return RarityColourToReturn;
        }
    }
}
