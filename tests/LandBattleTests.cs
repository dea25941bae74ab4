using FendeMex.BeachBattle.BattleSimulator;
using Xunit;

public class LandBattleTests
{
    [Fact]
    public void AttackUnitStatsRoundUpToATenthAndCombineBySum()
    {
        GenericAttackUnit unit = new GenericAttackUnit();
        unit.SetUp(0.53f, 1.21f, 2f);
        Assert.Equal(0.6f, unit.Evade, 3);
        Assert.Equal(1.3f, unit.AttackDmg, 3);
        Assert.Equal(2f, unit.Critical, 3);

        GenericAttackUnit other = new GenericAttackUnit();
        other.SetUp(1f, 1f, 1f);
        unit.Combine(other);
        Assert.Equal(6.9f, unit.GetTotal(), 3);
    }
}
