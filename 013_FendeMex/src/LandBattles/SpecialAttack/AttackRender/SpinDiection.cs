/*
 * Spin directions; Forwards is 0 and the default, and None is 3.
 */
using System;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    enum SpinDiection
    {
        Forwards,Backwards,Random,None
    }
}
