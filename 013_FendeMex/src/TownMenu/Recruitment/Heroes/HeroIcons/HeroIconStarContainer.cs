/*
 * Holds a row of MaxStars stars for one tile, gold for each star index below the hero's ascension
 * level or a given rank, and draws them in order.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroIcons
{
	internal class HeroIconStarContainer
	{
		public HeroIconStarContainer(Player player, HeroInfo.HEROTYPE herotype, bool HeroHasBeenUnlocked)
		{
			this.herostars = new HeroIconStar[HeroIconStarContainer.MaxStars];
			// With ascension level 2, stars 0 and 1 are gold and stars 2 to 4 are dark; any level
			// of 5 or more fills the whole row.
			int assencionLevel = player.herostatusinfo.herostatuses[(int)herotype].GetAsscensionLevel();
			for (int i = 0; i < this.herostars.Length; i++)
			{
				this.herostars[i] = new HeroIconStar(true, i, i < assencionLevel, false);
			}
		}

		/// <summary>
		/// Builds the same row from a rank number instead of player data.
		/// </summary>
		public HeroIconStarContainer(int Rank)
		{
			this.herostars = new HeroIconStar[HeroIconStarContainer.MaxStars];
			for (int i = 0; i < this.herostars.Length; i++)
			{
				this.herostars[i] = new HeroIconStar(true, i, i < Rank, false);
			}
		}

		public void UpdateHeroStars()
		{
		}

		public void DrawHeroStars(SpriteBatch pointspritebatch, Vector2 Offset)
		{
			for (int i = 0; i < this.herostars.Length; i++)
			{
				this.herostars[i].DrawHeroStar(pointspritebatch, Offset);
			}
		}

		internal static int MaxStars = 5;

		private HeroIconStar[] herostars;
	}
}
