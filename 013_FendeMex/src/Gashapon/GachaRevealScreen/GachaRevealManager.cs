/*
 * Runs the full-screen reveal of one gacha prize. On construction it switches to the chest music
 * and builds the background, spinners, chest animation and award HUD. It also hands the prize to
 * the player, before any animation plays, and saves. After an optional pause, each update advances
 * the spinners and chests. Once the chest's item-get sequence is complete the award HUD is
 * updated, and when the HUD reports done the screen exits. UpdateGachaRevealManager returns true
 * when the screen may close, and restores the previous song.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Gashapon.BlackHandGachaGenerator;
using FendeMex;
using FendeMex.Gashapon.GachaRevealScreen.Chest;
using FendeMex.LootUsage;
using FendeMex.Pets.InGame;
using FendeMex.TutorialSystem.TownMenuTutorial;
using SEngine;
using FendeMex.Audio;
namespace FendeMex.Gashapon.GachaRevealScreen
{
	internal class GachaRevealManager
	{
		private GachaRevealBG gachaBG;
		private FendeMex.Gashapon.GachaRevealScreen.Spinner.MultiSpinnerHolder spinnerholder;
		private FendeMex.Gashapon.GachaRevealScreen.Chest.ChestManager chestmanager;
		private Vector2 Position;
		private float Timer;
		private bool Exiting;
		private LerpHandler_Float lerper;
		private bool WillUseLerper;
		private Vector2 DrawOffsetForExit;
		private float WaitTimer;
		private FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet.AwardHUD.AwardHUD_Manager awardhud;
		private GachaLocation giftorigin;
		public bool StartedExitThisFrame;
		private SongTitle previoussong;
		/// <summary>
		/// _PauseBeforeGo holds back every part of the animation. gachalocation only affects which
		/// analytics source the grant is reported under.
		/// </summary>
		public GachaRevealManager(FendeMex.Gashapon.BlackHandGachaGenerator.GachaPair gachapair, Player player, bool _WillUseLerper = true, float _PauseBeforeGo = 0f, GachaLocation gachalocation = GachaLocation.None)
		{
			// The current song is kept so it can be restored when the screen exits.
			this.previoussong = MusicManager.CurrentlyPlayingSong;
            MusicManager.playsong(FendeMex.Audio.SongTitle.Chest, ref Game1.MusicMngr, true, false);
			this.giftorigin = gachalocation;
			this.Position = Sengine.ReferenceScreenRes * 0.5f;
			this.chestmanager = new FendeMex.Gashapon.GachaRevealScreen.Chest.ChestManager(gachapair);
			this.gachaBG = new GachaRevealBG(gachapair.rarity_droptype);
			this.spinnerholder = new FendeMex.Gashapon.GachaRevealScreen.Spinner.MultiSpinnerHolder();
			this.Exiting = false;
			this.lerper = new LerpHandler_Float();
			this.DrawOffsetForExit = Vector2.Zero;
			this.WillUseLerper = _WillUseLerper;
			this.WaitTimer = _PauseBeforeGo;
			this.awardhud = new FendeMex.Gashapon.GachaRevealScreen.Chest.ItemGet.AwardHUD.AwardHUD_Manager(gachapair);
			// The prize is granted here, before the tutorial check and the save below, so the
			// saved data already includes it.
			this.GiveStuffToPlayer(gachapair, player);
			if (TownTutorialManager.activetowntutorial == ActiveTownTutorial.ShowMerchantForFirstTime)
			{
				player.stats.SetNewTutorialsShown(NEWTUTORIALS.Town_ShownMerchentGuy);
				TownTutorialManager.DeactivateTutorial(player);
			}
			// Saving is skipped only while the ShowDaldania tutorial is active.
			if (TownTutorialManager.activetowntutorial != ActiveTownTutorial.ShowDaldania)
			{
				player.SaveThisPlayer(false, false);
			}
		}
		/// <summary>
		/// Maps where the gacha came from to the analytics source that is passed with currency and
		/// loot grants. None and any unlisted location map to PCSource.None.
		/// </summary>
		private static FendeMex.Annalytics.gpgs.PCSource GetGachaLocationToPCSource(GachaLocation gachaloc)
		{
			FendeMex.Annalytics.gpgs.PCSource result = FendeMex.Annalytics.gpgs.PCSource.None;
			switch (gachaloc)
			{
			case GachaLocation.Maria:
				result = FendeMex.Annalytics.gpgs.PCSource.Colo;
				break;
			case GachaLocation.Advertising:
				result = FendeMex.Annalytics.gpgs.PCSource.Advertising;
				break;
			case GachaLocation.Merchant:
				result = FendeMex.Annalytics.gpgs.PCSource.Merchant;
				break;
			case GachaLocation.Achievement:
				result = FendeMex.Annalytics.gpgs.PCSource.Achievement;
				break;
			case GachaLocation.DaldaniaTheGhostShip:
				result = FendeMex.Annalytics.gpgs.PCSource.Soft_GhostShip;
				break;
			case GachaLocation.Daily:
				result = FendeMex.Annalytics.gpgs.PCSource.DailyCheckIn;
				break;
			case GachaLocation.EventReward:
				result = FendeMex.Annalytics.gpgs.PCSource.EventReward;
				break;
			case GachaLocation.SellWeapons:
				result = FendeMex.Annalytics.gpgs.PCSource.SellWeapons;
				break;
			}
			return result;
		}
		/// <summary>
		/// CountOrIndex means a different thing for each type: a weapon or hero index, an amount
		/// for Gold, resources and premium currency, or a PETTYPE for pet tokens. Types without a
		/// branch here, such as RareWeapon, WeaponOrHero and the potion types, grant nothing in
		/// this method.
		/// </summary>
		private void GiveStuffToPlayer(FendeMex.Gashapon.BlackHandGachaGenerator.GachaPair gachapair, Player player)
		{
			FendeMex.Gashapon.BlackHandGachaGenerator.GACHATYPE gachaType = gachapair.GetGachaType();
			if (gachaType == FendeMex.Gashapon.BlackHandGachaGenerator.GACHATYPE.Weapon)
			{
				player.inventory.weaponsInventory.GiveWeaponToPlayerFromPremiumGacha(gachapair.CountOrIndex, player);
				return;
			}
			if (gachaType == FendeMex.Gashapon.BlackHandGachaGenerator.GACHATYPE.Hero)
			{
				// A hero pull that carries hero souls gives the souls instead of the hero.
				if (gachapair.HSo > 0)
				{
					player.inventory.GiveHeroSouls(gachapair.HSo);
					return;
				}
				player.herostatusinfo.GiveHeroFromPreliumGacha(gachapair.CountOrIndex, player, gachapair.Weapon_Or_Hero_Or_Pet_Level);
				return;
			}
			else if (gachaType == FendeMex.Gashapon.BlackHandGachaGenerator.GACHATYPE.Gold)
			{
				player.inventory.AddLootFromPremiumGacha(FendeMex.LootUsage.LootType.Gold, gachapair.CountOrIndex, player.pvp_ticketsystem, FendeMex.Gashapon.GachaRevealScreen.GachaRevealManager.GetGachaLocationToPCSource(this.giftorigin), player.petinventory);
				return;
			}
			else if (gachaType == FendeMex.Gashapon.BlackHandGachaGenerator.GACHATYPE.Resource)
			{
				player.inventory.AddLootFromPremiumGacha(gachapair.loottype, gachapair.CountOrIndex, player.pvp_ticketsystem, FendeMex.Gashapon.GachaRevealScreen.GachaRevealManager.GetGachaLocationToPCSource(this.giftorigin), player.petinventory);
				return;
			}
			else if (gachaType == FendeMex.Gashapon.BlackHandGachaGenerator.GACHATYPE.PremiumCurrency)
			{
				player.inventory.Gipc(gachapair.CountOrIndex, FendeMex.Gashapon.GachaRevealScreen.GachaRevealManager.GetGachaLocationToPCSource(this.giftorigin));
				return;
			}
			else
			{
				if (gachaType == FendeMex.Gashapon.BlackHandGachaGenerator.GACHATYPE.PetToken)
				{
					player.petinventory.FoundPetTockenInGacha((FendeMex.Pets.InGame.PETTYPE)gachapair.CountOrIndex, gachapair.Evolution_OrPetTokenCount);
				}
				return;
			}
		}
		public bool UpdateGachaRevealManager(float DeltaTime, Player player)
		{
			bool result = false;
			this.StartedExitThisFrame = false;
			// While the pause runs nothing animates, but the back button is still consumed below.
			if (this.WaitTimer > 0f)
			{
				this.WaitTimer -= DeltaTime;
			}
			else
			{
				this.spinnerholder.UpdateMultiSpinnerHolder(DeltaTime);
				this.chestmanager.UpdateChestManager(DeltaTime, player);
				// Because of short-circuiting, the award HUD is only updated once the chest's
				// item-get sequence is complete. It keeps being updated during the exit, because
				// the Exiting test comes last.
				if (this.chestmanager.itemgetmanager.IsComplete && this.awardhud.UpdateAwardHUD_Manager(DeltaTime, player) && !this.Exiting)
				{
					this.StartedExitThisFrame = true;
					this.Exiting = true;
					if (this.WillUseLerper)
					{
						// With the lerper, the whole screen slides left, and completion is
						// reported later, once the offset passes -1024.
						this.lerper.SetLerp(true, 0f, -1200f, 3f, false);
					}
					else
					{
						// Without the lerper, the chest and HUD run their own exits and completion
						// is reported on this same frame.
						this.chestmanager.StartLerpyExit();
						this.awardhud.StartLerpyExit();
						result = true;
                        MusicManager.playsong(this.previoussong, ref Game1.MusicMngr, true, true);
					}
				}
				this.lerper.UpdateLerpHandler(DeltaTime);
				if (this.Exiting)
				{
					if (this.lerper.Value < -1024f)
					{
						if (!result)
						{
							result = true;
                            MusicManager.playsong(this.previoussong, ref Game1.MusicMngr, true, true);
						}
					}
					this.DrawOffsetForExit = new Vector2(this.lerper.Value, 0f);
				}
			}
			// The back button is consumed on every update, including during the pause, so it is
			// not acted on elsewhere while the reveal is shown.
			player.inputmap.ConsumBackButton();
			return result;
		}
		public void DrawGachaRevealManager(SpriteBatch pointspritebatch)
		{
			// The background moves only with the exit slide. Spinners and chests are placed around
			// the screen centre and also follow the award HUD's slide offset.
			this.gachaBG.DrawGachaRevealBG(pointspritebatch, this.DrawOffsetForExit);
			this.spinnerholder.DrawMultiSpinnerHolder(pointspritebatch, this.Position + this.DrawOffsetForExit + this.awardhud.SlideOffset);
			this.chestmanager.DrawChestManager(pointspritebatch, this.Position + this.DrawOffsetForExit + this.awardhud.SlideOffset, this.DrawOffsetForExit);
			this.awardhud.DRawAwardHUD_Manager(pointspritebatch, this.DrawOffsetForExit);
		}
	}
}
