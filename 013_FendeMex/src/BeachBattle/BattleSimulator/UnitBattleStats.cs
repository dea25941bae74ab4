/*
 * Names three unit battle stats, Defence, Damage and Range, numbered 0 to 2.
 */
using System;

namespace FendeMex.BeachBattle.BattleSimulator
{
    enum UnitBattleStats
    {
        Defence,
        Damage,
        Range
    }
}
