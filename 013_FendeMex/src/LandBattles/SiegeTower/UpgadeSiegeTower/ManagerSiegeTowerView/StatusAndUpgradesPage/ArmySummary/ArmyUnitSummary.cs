/*
 * Draws one column of the army summary: a character sprite, a gold label and a count such as "x3".
 * Everything is fixed in the constructor: the hero column uses a hero portrait, the heroes that
 * can be deployed and X 330; the troop column uses a random viking, the troops that can be
 * deployed and X 80. Both sit 70 below the bar's Y. The counts are read only once, so a column
 * shows the values from when it was built. A static grey object, shared by all instances, supplies
 * the heading colour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelCharacter;
using SEngine;
using SEngine.Localization;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.TownMenu;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.StatusAndUpgradesPage.ArmySummary
{
    class ArmyUnitSummary
    {
        PixelCharacter.Character character;

        GameObject TextObj;

        string StringOne;

        string StringTwo;

        public Vector2 vLocation;

        /// <summary>
        /// Created by the first constructor and shared by all instances; only the optional heading
        /// uses its colour.
        /// </summary>
        static private GameObject GreyClr;

        public ArmyUnitSummary(Player player, bool Hero, float BlackBarLoc) 
        {
            if (GreyClr == null)
            {
                GreyClr = new GameObject();
                GreyClr.SetAllColours(ColourData.GreyTextColour);
            }

            // Passed by ref to GetHeroPortraitRectangle in the hero branch, which can replace it;
            // the viking branch keeps PeopleSheet.
            Texture2D HeroTexture = AssetContainer.PeopleSheet;

            // With the bar at Y 530, the column sits at Y 600.
            vLocation.Y = BlackBarLoc + 70;

            if (Hero == false)
            {
                character = VikingCharacters.GetViking.GetRandomViking(3f, false);
            }
            else
            {
                character = new Character(HeroData.GetHeroPortraitRectangle(HEROTYPE.EricBloodaxe, ref HeroTexture, false), Game1.Rnd, FendeMex.TownMenu.SceneData.PixelScale, 25f, 1, false, 4, 0.08f);
            }

            character.SetTextureToUse(HeroTexture);

            // The character is drawn at Offset + vLocation, so its own position is zeroed, and
            // TargetLocation is set to the same point.
            character.vLocation = new Vector2(0, 0);
            character.TargetLocation = character.vLocation;

            TextObj = new GameObject();
            TextObj.SetAllColours(ColourData.GoldTextColour);

            TextObj.scale = AssetContainer.TextScaleFour;

            if (Hero == true)
            {
                StringOne = Localization.GetText(819);
                // Read once here; a later change to the deployable count is not shown until a new
                // summary is built.
                int heroes = player.siegetowerstatus.GetNumberOfHeroesThatCanBeDeployed();

                // For example, 3 deployable heroes gives "x3".
                StringTwo = "x" + heroes;

                vLocation.X = 330;
            }
            else
            {
                StringOne = Localization.GetText(820);
                int Troops = player.siegetowerstatus.GetNumberOfTroopsThatCanBeDeployed();

                StringTwo = "x" + Troops;

                vLocation.X = 80;
            }
        }

        public void DrawArmyUnitSummary(SpriteBatch pointspritebatch, Vector2 Offset, bool Drawheading = false)
        {
            character.DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.RevisedPixelFont, Offset + vLocation, true);
            // The label sits 40 left and 80 + 20 × the upward ratio above the column, which is 100
            // above when the ratio is 1.
            TextFunctions.DrawTextWithDropShadow(StringOne, AssetContainer.TextScaleFour, Offset + vLocation + new Vector2(-40, -(80 + (20 * Sengine.ScreenRatioUpwardsMultiplier.Y))), TextObj.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch);

            // The count is drawn 25 right of the column and 38 × the upward ratio above it, in the
            // larger TextScaleSix.
            TextFunctions.DrawTextWithDropShadow(StringTwo, AssetContainer.TextScaleSix, Offset + vLocation + new Vector2(25, -(38) * Sengine.ScreenRatioUpwardsMultiplier.Y), TextObj.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch);

            if (Drawheading)
            {
                // The heading uses X 10 from Offset rather than the column's X, and sits 140 above
                // the column, at Y 460 with the default bar.
                TextFunctions.DrawTextWithDropShadow(Localization.GetText(821), AssetContainer.TextBoxTextSize, Offset + new Vector2(10, vLocation.Y - 140), GreyClr.GetColour(), TextObj.fAlpha, AssetContainer.PixelFont, pointspritebatch);
            }
        }
    }
}
