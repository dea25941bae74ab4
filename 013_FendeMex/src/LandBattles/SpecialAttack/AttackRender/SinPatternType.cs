/*
 * Sine pattern variants; None is 4, and the default value is Normal.
 */
using System;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    enum SinPatternType
    {
        Normal,Random,PingPong, Randomheights,None
    }
}
