using System;
using Microsoft.Xna.Framework;
using PixelCharacter;
using FendeMex;
using FendeMex.Boats;
using FendeMex.Game;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.GameBoat;
using FendeMex.Game.GameBoat.BoatArmy;
using FendeMex.Game.NewWave;
using FendeMex.Game.PlayerProjectileSystem.Criticals;
using FendeMex.TownMenu.World;
using FendeMex.Game.World.Data;
using Xunit;

[Collection("The game")]
public class SeaBattleTests
{
    [Fact]
    public void HitsGoThroughTheCriticalRollUntilTheProjectileBreaks()
    {
        Player player = new Player(0);
        GameManager.criticalmanager = new CriticalManager();
        GameManager.criticalmanager.SetUp(player);
        DamageHandler damage = new DamageHandler();
        damage.ResetDamageHandler(EnemyProjectileType.Barrel);

        Assert.True(damage.DoHit(Vector2.Zero, 5, 1, -1));
        damage.ResetDamageHandler(EnemyProjectileType.Cow);
        damage.DoHit(Vector2.Zero, 1, 1, -1);
        float left = damage.Health;
        // within a special's cool-down further hits are ignored
        Assert.False(damage.DoHit(Vector2.Zero, 1, 1, -1));
        Assert.Equal(left, damage.Health);
    }

    [Fact]
    public void PassingTheWaveEndStartsOneNewWave()
    {
        WaveWrapManager.SetWave(0);
        NewWaveTransitionManager transition = new NewWaveTransitionManager();
        inGameBoatPositionController.CurrentBoatPosition = WorldLayoutData.EnglandEnd * WaveWrapManager.DistanceMultiplierBetweenWaves + 1;

        Assert.True(WaveWrapManager.UpdateWaveWrappiny(transition));
        Assert.False(WaveWrapManager.UpdateWaveWrappiny(transition));
        int rebuilds = 0;
        for (int i = 0; i < 100 && transition.Active; i++)
        {
            if (transition.UpdateNewWaveTransitionManager(0.1f))
                rebuilds++;
        }
        Assert.Equal(1, rebuilds);
        Assert.False(transition.Active);
    }

    [Fact]
    public void TheRaidIsLostWhenTheLastRowerIsThrownOut()
    {
        RaidCharacterManager.ResetAtStartOfRaid();
        RaidCharacterManager.RaidCharacters.Clear();
        for (int i = 0; i < 2; i++)
            RaidCharacterManager.RaidCharacters.Add(new Character(new Rectangle(0, 0, 1, 1), new Random(i), 1, 1));
        BoatArmyManager army = new BoatArmyManager(new Boat(BoatType.BasicStartingBoat, 2), new Player(0));
        bool saviour = false;

        Assert.Equal(1, army.ThrowRowerOutOfBoat(0, ref saviour, false));
        // a saviour pet takes the last hit
        Assert.Equal(1, army.ThrowRowerOutOfBoat(0, ref saviour, true));
        Assert.True(saviour);
        Assert.Equal(0, army.ThrowRowerOutOfBoat(0, ref saviour, false));
        Assert.Equal(0, RaidCharacterManager.ArmyUnitsAlive);
        Assert.Equal(2, RaidCharacterManager.ArmyUnitsAtStartOfBattle);
    }
}
