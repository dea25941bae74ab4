/*
 * Builds the list of pixel characters that stand for the player's army in a land battle, and
 * retunes their run speeds while the battle runs. GetPlayerLandBattleArmy walks the slot count
 * taken from armyinBoat. It fills the trailing slots with hero characters, which it also records
 * in the static HeroesFromLastArmyConstructed, and fills the earlier slots with random vikings,
 * capped by the base camp unit count. It then appends tutorial extras and gives every character a
 * randomized walk speed near the camera scroll speed. CheckRunSpeedsInLandBattle takes such a list
 * and speeds up active characters that have dropped off the left edge of the screen.
 */
using PixelCharacter;
using SEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.TownMenu;
using FendeMex.VikingCharacters;

namespace FendeMex.LandBattles.LandBattleCombat
{
    class ArmyPixelCharacterListGenerator
    {
        /// <summary>
        /// Replaced with a new empty list on each call to GetPlayerLandBattleArmy, so it holds the
        /// hero and hero-type pairs of the most recent army only.
        /// </summary>
        internal static List<ArmyAndHud.LandBattaleCharacterPair_HeroNameAndHero> HeroesFromLastArmyConstructed;

        /// <summary>
        /// NormalVikings is reset to zero and counts only the vikings made in the slot loop; the
        /// tutorial extras added later are in the returned list but not in this count.
        /// </summary>
        internal static List< PixelCharacter.Character> GetPlayerLandBattleArmy(Player player, ref int NormalVikings)
        {
HeroesFromLastArmyConstructed = new List<ArmyAndHud.LandBattaleCharacterPair_HeroNameAndHero>();


            int ExtraVikingsForTutorial = 0;
            // During the first-play tutorial the army gets 15 extra random vikings on top of the
            // player's own units.
            if (LandBattleTutorials.LandTutorialChecker.landbattletutorialtyoe == NEWTUTORIALS.LandBattle_FirstPlay_GiveBigArmy)
            {
                ExtraVikingsForTutorial = 15;
            }



            NormalVikings = 0;
            List<Character> returner = new List<Character>();
            player.playerarmy.armyinBoat.CheckLandBattleUnitCount(player);

           // Walks HeroesForLandBattles in order, one step per hero slot filled.
           int HeroStartIndex = 0;

            for (int i3 = 0; i3 < player.playerarmy.armyinBoat.LANDBATTLE_TotalUnits_IncludingHeroes; i3++)
            {
                // The last HeroesForLandBattles.Count slots are heroes. For example, with 10 total
                // slots and 3 heroes, slots 7, 8 and 9 become heroes and slots 0 to 6 become
                // vikings.
                if (i3 >= (player.playerarmy.armyinBoat.LANDBATTLE_TotalUnits_IncludingHeroes - (player.herostatusinfo.HeroesForLandBattles.Count)))
                {
                    Microsoft.Xna.Framework.Graphics.Texture2D PeopleSheetTexture2D = AssetContainer.PeopleSheet;

                   // The portrait rectangle depends on the hero type and on whether its evolution
                   // level is 1. The texture is passed by ref, so whatever texture the call leaves
                   // in PeopleSheetTexture2D is the one applied to the character below.
                   Character item = new Character(HeroInfo.HeroData.GetHeroPortraitRectangle(( HeroInfo.HEROTYPE)
                       player.herostatusinfo.HeroesForLandBattles[HeroStartIndex], ref PeopleSheetTexture2D, player.herostatusinfo.herostatuses[player.herostatusinfo.HeroesForLandBattles[HeroStartIndex]].GetEvolutionLevel() == 1), Game1.Rnd, SceneData.PixelScale, 150f, 0.5f, false, 4, 0.08f, null);


                    ArmyAndHud.LandBattaleCharacterPair_HeroNameAndHero landbattacasterpair_u = new ArmyAndHud.LandBattaleCharacterPair_HeroNameAndHero(item, (HeroInfo.HEROTYPE)player.herostatusinfo.HeroesForLandBattles[HeroStartIndex]);
                    HeroesFromLastArmyConstructed .Add(landbattacasterpair_u);
                    item.SetTextureToUse(PeopleSheetTexture2D);
                    returner.Add(item);
                    HeroStartIndex++;
                }
                else
                {
                  
                        // Viking slots beyond the base camp unit count add nothing, so the list
                        // can be shorter than the slot total.
                        if (NormalVikings < player.playerarmy.getCurrentTotalUnitsInBaseCamp())
                    {
                        NormalVikings++;
                        Character new_i3 = GetViking.GetRandomViking(SceneData.PixelScale, true);
                        new_i3.SetTextureToUse(AssetContainer.PeopleSheet);
                        returner.Add(new_i3);
                    }
                }
            }

            

            if (ExtraVikingsForTutorial > 0)
            {
                for (int i3 = 0; i3 < ExtraVikingsForTutorial; i3++)
                {
                    returner.Add(GetViking.GetRandomViking(SceneData.PixelScale, true));
                }
            }

            for (int i3 = 0; i3 < returner.Count; i3++)
            {
                returner[i3].bActive = true;
             

                // Next's upper bound is exclusive, so this gives 900 to 1099, and scaling by 0.001
                // makes a 0.9 to 1.099 multiplier. With a scroll speed of 100, the walk speed
                // lands between 90 and about 110.
                float RunSpeedChange = Game1.Rnd.Next(900, 1100);
                RunSpeedChange *= 0.001f;
                returner[i3].WalkSpeed = WorldScroll.WorldCameraController.ScrollSpeed * RunSpeedChange;


                returner[i3].WillWorldOffsetDraw = true;
            }
            return returner;
        }


        /// <summary>
        /// Only active characters are checked. A new speed of 1.1 to 1.199 times the scroll speed
        /// is rolled on every call for as long as the character's screen X stays below 0.
        /// </summary>
        internal static void CheckRunSpeedsInLandBattle(List<PixelCharacter.Character> characters)
        {
            for (int i3 = 0; i3 < characters.Count; i3++)
            {
                if (characters[i3].bActive == true)
                {
                 
                    if (RenderMath.TranslateWorldSpaceToScreenSpace(characters[i3].vLocation).X < 0)
                    {
                        float RunSpeedChange = Game1.Rnd.Next(1100, 1200);

                        RunSpeedChange *= 0.001f;
                        characters[i3].WalkSpeed = WorldScroll.WorldCameraController.ScrollSpeed * RunSpeedChange;
                    }




                }
            }
        }
    }
}
