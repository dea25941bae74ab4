/*
 * Rolls and grants the reward after a land battle win, then shows it in a gashapon panel under a
 * victory banner. The constructor rolls a possible hero or hero stone and a possible pet for the
 * current town and wave, keeps at most one of them, and applies a hero reward to the player at
 * once. It then hands the final choices to the panel. Each update drives the banner and the panel,
 * starts the banner's exit when the panel begins exiting, and reports completion once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LandBattles.Gacha
{
    class LandBattleGachaManager
    {
        public FendeMex.Gashapon.GashaponPanelManager gashaponmanageer;
        private FendeMex.HeroInfo.HEROTYPE herotypefound;
        private FendeMex.Pets.InGame.PETTYPE pettypefound;
        private bool Exiting;
        private bool LerpingOffVictoryText;
        private FendeMex.Gashapon.PetG.PetCoinGacha petcoingacha;
        private FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.ResultsBanner victorytext;
        private bool IsHeroStone;
        private int HeroStones;

        public LandBattleGachaManager(Player player)
        {
            LerpingOffVictoryText = false;
            petcoingacha = new FendeMex.Gashapon.PetG.PetCoinGacha();
            victorytext = new FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD.ResultsBanner.ResultsBanner(true, false);
            victorytext.SetComplete();
            Exiting = false;
            // IsHeroStone and HeroStones are filled by this call and used throughout the rest of
            // the constructor.
            herotypefound = FendeMex.Gashapon.HeroGacha.heroGachaCalculator.GetTypeOfHeroForThisBeach((FendeMex.Game.World.Data.TownName)FendeMex.TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(), player, FendeMex.TownMenu.RoutePicker.RouteSelectionManager.CurrentWave, out IsHeroStone, out HeroStones);
            pettypefound = petcoingacha.getpetdroponforthislandbattle(FendeMex.TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(), FendeMex.TownMenu.RoutePicker.RouteSelectionManager.CurrentWave, player);
            // When both a hero and a pet drop, only one is kept. A hero stone gets a coin flip: 0
            // drops the hero and clears the stone flag, 1 drops the pet. A full hero always beats
            // the pet.
            if (herotypefound != FendeMex.HeroInfo.HEROTYPE.None && pettypefound != FendeMex.Pets.InGame.PETTYPE.None)
            {
                if (IsHeroStone)
                {
                    if (Game1.Rnd.Next(0, 2) == 0)
                    {
                        herotypefound = FendeMex.HeroInfo.HEROTYPE.None;
                        IsHeroStone = false;
                    }
                    else
                    {
                        pettypefound = FendeMex.Pets.InGame.PETTYPE.None;
                    }
                }
                else
                {
                    pettypefound = FendeMex.Pets.InGame.PETTYPE.None;
                }
            }
            // A full hero is recorded as found; a stone adds one stone plus HeroStones souls. The
            // pet is not granted in this constructor, only passed on to the panel.
            if (herotypefound != FendeMex.HeroInfo.HEROTYPE.None && !IsHeroStone)
            {
                player.herostatusinfo.NewHeroFound(herotypefound, player);
            }
            else if (herotypefound != FendeMex.HeroInfo.HEROTYPE.None && IsHeroStone)
            {
                player.herostatusinfo.AddHeroSTone(1);
                player.inventory.GiveHeroSouls(HeroStones);
            }
            gashaponmanageer = new FendeMex.Gashapon.GashaponPanelManager(player, FendeMex.TownMenu.RoutePicker.RouteSelectionManager.GetIndexForTown(), FendeMex.TownMenu.RoutePicker.RouteSelectionManager.CurrentWave, true, herotypefound, IsHeroStone, pettypefound, HeroStones);
        }

        public bool UpdateLandBattleGachaManager(float DeltaTime, Player player)
        {
            victorytext.UpdateResultsBanner(DeltaTime);
            bool IsDone = gashaponmanageer.UpdateGashaponPanelManager(DeltaTime, player);
            // The flag makes LerpOff run once, on the first frame the panel is exiting.
            if (gashaponmanageer.Exiting && !LerpingOffVictoryText)
            {
                LerpingOffVictoryText = true;
                victorytext.LerpOff();
            }
            // The Exiting latch makes true come back only once, even though the panel may keep
            // reporting done.
            if (IsDone && !Exiting)
            {
                Exiting = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        public void DrawLandBattleGachaManager(SpriteBatch pointspritebatch)
        {
            // The banner sits 100 above the centre line and the panel 100 below it.
            victorytext.DrawResultsBanner(pointspritebatch, new Vector2(0f, -100f));
            gashaponmanageer.DrawGashaponPanelManager(pointspritebatch, new Vector2(0f, 100f));
        }
    }
}
