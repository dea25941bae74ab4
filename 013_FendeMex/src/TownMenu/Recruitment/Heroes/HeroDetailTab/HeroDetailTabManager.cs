/*
 * Wraps the shared hero info tab for one hero type, built from that hero's current ascension and
 * evolution levels. Update forwards to the tab and returns its result; draw renders the tab at the
 * origin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Text;

namespace FendeMex.TownMenu.Recruitment.Heroes.HeroDetailTab
{
	internal class HeroDetailTabManager
	{
		FendeMex.TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.InfoStats.heroInfoTab heroinfotab;
		public HeroDetailTabManager (HeroInfo.HEROTYPE herotype, Player player)
		{

			int AssensionLevel = player.herostatusinfo.herostatuses [(int)herotype].GetAsscensionLevel ();
			heroinfotab = new TownMenu.CampFire.TravellingMerchantObjectReveal.HeroGacha.InfoStats.heroInfoTab (herotype, AssensionLevel, player, player.herostatusinfo.herostatuses [(int)herotype].GetEvolutionLevel());
		}

		/// <summary>
		/// The tab's out flag is discarded, and the touch input is emptied after the tab has read
		/// it each frame.
		/// </summary>
		public bool UpdateHeroDetailTabManager(Player player, float DeltaTime)
		{
			bool Randomboolforeverything = false;
			bool UpdateReturn = heroinfotab.UpdateheroInfoTab (DeltaTime, player, out Randomboolforeverything);
			player.player.touchinput.EmptyTouchInput (true);
			return UpdateReturn;
		}

		public void DrawHeroDetailTabManager(SpriteBatch pointspritebatch)
		{

			heroinfotab.DrawheroInfoTab (pointspritebatch, Vector2.Zero);

		}
	}
}
