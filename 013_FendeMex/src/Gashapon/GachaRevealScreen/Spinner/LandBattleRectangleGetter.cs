/*
 * Supplies the pictures for the land-battle reward spin, which cycles among recruit icons and the
 * pets and heroes found in the current town and wave. SetUpLandBattleRectangleGetter stores the
 * prize value and fills two parallel lists of source rectangles and textures, with pet tokens
 * first and hero portraits after. Each call to GetLatestLandBattleRectangle returns a picture that
 * differs from the previous one where it can. A call with ForceToFinal returns the picture for the
 * stored prize. All state is static, so the Player-got flags and Result must be set before that
 * final call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.Game.World.Data;
using FendeMex.Gashapon.HeroGacha;
using FendeMex.HeroInfo;
using FendeMex.LootUsage;
using FendeMex.Pets.InGame;
using FendeMex.Pets.InGame.PetDataStuff;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.Weapons;
namespace FendeMex.Gashapon.GachaRevealScreen.Spinner
{
	internal class LandBattleRectangleGetter
	{
		internal static bool PlayerGotHero;
		internal static bool PlayerGotPetToken;
		internal static bool PlayerGotRecruits;
		private static List<Rectangle> recatangles;
		private static List<Texture2D> textures;
		internal static Texture2D CurrentTexture;
		internal static bool DraingPetOrHero;
		private static int Result;
		internal static void SetUpLandBattleRectangleGetter(int _Result, ref float Scale)
		{
			// Result is later read as a RecruitDrop, HEROTYPE or PETTYPE value, depending on which
			// Player-got flag is set.
			LandBattleRectangleGetter.Result = _Result;
			LandBattleRectangleGetter.CurrentTexture = AssetContainer.UISheet;
			int indexForTown = RouteSelectionManager.GetIndexForTown();
			int currentWave = RouteSelectionManager.CurrentWave;
			LandBattleRectangleGetter.recatangles = new List<Rectangle>();
			LandBattleRectangleGetter.textures = new List<Texture2D>();
			FendeMex.Gashapon.PetG.PetCoinGacha petCoinGacha = new FendeMex.Gashapon.PetG.PetCoinGacha();
			List<FendeMex.Gashapon.PetG.PetGachaData> pets = petCoinGacha.Getallpetsthatcanbefoundhere(indexForTown, currentWave, false, null);
			for (int i = 0; i < pets.Count; i++)
			{
				LandBattleRectangleGetter.recatangles.Add(PetData.GetPetTokenRectangle(pets[i].pettype));
				LandBattleRectangleGetter.textures.Add(AssetContainer.UISheet);
			}
			List<HEROTYPE> heroes = FendeMex.Gashapon.HeroGacha.heroGachaCalculator.GetAllheroesFromThisTown((TownName)indexForTown, currentWave);
			for (int j = 0; j < heroes.Count; j++)
			{
				Texture2D texture = AssetContainer.PeopleSheet;
				// The portrait call can change the texture through ref, so each hero's own sheet
				// is stored next to its rectangle.
				LandBattleRectangleGetter.recatangles.Add(HeroData.GetHeroPortraitRectangle(heroes[j], ref texture, false));
				LandBattleRectangleGetter.textures.Add(texture);
			}
		}
		internal static Rectangle GetLatestLandBattleRectangle(ref int PreviousRandomIndex, bool ForceToFinal, ref float scale)
		{
			LandBattleRectangleGetter.DraingPetOrHero = false;
			Rectangle result;
			// A coin flip picks between recruits and the pet/hero list. Recruits are used whenever
			// the list is empty.
			bool useRecruit = Game1.Rnd.Next(0, 2) == 0 || LandBattleRectangleGetter.recatangles.Count == 0;
			// For the final picture, the hero and pet-token flags override the recruits flag,
			// because they are checked after it.
			if (ForceToFinal)
			{
				if (LandBattleRectangleGetter.PlayerGotRecruits)
				{
					useRecruit = true;
				}
				if (LandBattleRectangleGetter.PlayerGotHero)
				{
					useRecruit = false;
				}
				if (LandBattleRectangleGetter.PlayerGotPetToken)
				{
					useRecruit = false;
				}
			}
			if (useRecruit)
			{
				// Rerolls among the four recruit drops until the index differs from the previous
				// one; for example, a previous value of 2 gives 0, 1 or 3.
				int previousRandomIndex = PreviousRandomIndex;
				while (PreviousRandomIndex == previousRandomIndex)
				{
					PreviousRandomIndex = Game1.Rnd.Next(0, 4);
				}
				if (ForceToFinal)
				{
					PreviousRandomIndex = LandBattleRectangleGetter.Result;
				}
				result = GashaponData.GetDrawRectForRecruit((RecruitDrop)PreviousRandomIndex);
				LandBattleRectangleGetter.CurrentTexture = AssetContainer.UISheet;
			}
			else
			{
				bool foundNewIndex = false;
				// With a single entry there is nothing different to pick, so index 0 is reused and
				// the reroll loop is skipped.
				if (LandBattleRectangleGetter.recatangles.Count == 1)
				{
					foundNewIndex = true;
					PreviousRandomIndex = 0;
				}
				while (!foundNewIndex)
				{
					int randomIndex = Game1.Rnd.Next(0, LandBattleRectangleGetter.recatangles.Count);
					if (randomIndex != PreviousRandomIndex)
					{
						foundNewIndex = true;
						PreviousRandomIndex = randomIndex;
					}
				}
				LandBattleRectangleGetter.DraingPetOrHero = true;
				result = LandBattleRectangleGetter.recatangles[PreviousRandomIndex];
				LandBattleRectangleGetter.CurrentTexture = LandBattleRectangleGetter.textures[PreviousRandomIndex];
				// The random pick above is replaced by the prize. That is a hero portrait when
				// PlayerGotHero is set, otherwise the pet token for Result, drawn at scale 2.
				if (ForceToFinal)
				{
					if (LandBattleRectangleGetter.PlayerGotHero)
					{
						LandBattleRectangleGetter.CurrentTexture = AssetContainer.PeopleSheet;
						result = HeroData.GetHeroPortraitRectangle((HEROTYPE)LandBattleRectangleGetter.Result, ref LandBattleRectangleGetter.CurrentTexture, false);
					}
					else
					{
						result = PetData.GetPetTokenRectangle((PETTYPE)LandBattleRectangleGetter.Result);
						LandBattleRectangleGetter.CurrentTexture = AssetContainer.UISheet;
						scale = 2f;
					}
				}
			}
			return result;
		}
	}
}
