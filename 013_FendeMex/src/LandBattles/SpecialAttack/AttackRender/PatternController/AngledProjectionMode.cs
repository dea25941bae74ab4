/*
 * Angled projection modes; None is 5, and the default value is Random, not None.
 */
using System;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController
{
    enum AngledProjectionMode
    {
        Random, RandomWidening, PingPong, SingleCycle,FullSprial, None
    }
}
