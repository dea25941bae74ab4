/*
 * Looks up fixed idle values for a few enemy unit kinds. The single static method switches on a
 * LandBattleEnemyUnit value, fills four out parameters and returns whether that kind had an entry.
 * Only nine kinds have cases. Any other kind returns false with a 1×1 rectangle at the origin,
 * zero frames and zero rates, so callers need to check the result before using the outputs. No
 * state is kept, so calls can come in any order.
 */
using Microsoft.Xna.Framework;
using FendeMex.LandBattles;

namespace FendeMex.LandBattles.landBattleEnemyData.UnitTypes
{
    class LandBattleIdleData
    {
        /// <summary>
        /// Each case sets all four outputs together. A new kind must set every one of them and set
        /// result to true, or the caller gets a mix of fallback and real values.
        /// </summary>
        internal static bool GetIdle(LandBattleEnemyUnit landbattleenemytype,
            out Rectangle IdleStartRecangle,
           out int IdleFrameCount,
       out float FrameRateMin,
       out float FrameRateMax)
        {
            // C# requires every out parameter to be assigned on each return path. These
            // assignments before the switch cover that rule, and they are also exactly what an
            // unlisted kind receives.
            bool result = false;
            FrameRateMax = 0f;
            FrameRateMin = 0f;
            // The XNA Rectangle arguments are X, Y, Width, Height, so the fallback is 1 wide and 1
            // high at (0,0), not an empty rectangle.
            IdleStartRecangle = new Rectangle(0, 0, 1, 1);
            IdleFrameCount = 0;
            switch (landbattleenemytype)
            {
                case LandBattleEnemyUnit.FlyingWolf:
                    result = true;
                    IdleStartRecangle = new Rectangle(0, 540, 153, 102);
                    IdleFrameCount = 5;
                    // Every listed kind sets the minimum and maximum rate to the same 0.1f, so a
                    // consumer choosing a value between them always gets 0.1f.
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.1f;
                    break;
                case LandBattleEnemyUnit.DesertImp:
                    result = true;
                    IdleStartRecangle = new Rectangle(870, 410, 28, 29);
                    IdleFrameCount = 3;
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.1f;
                    break;
                case LandBattleEnemyUnit.AngryDesertImp:
                    result = true;
                    IdleStartRecangle = new Rectangle(754, 411, 28, 25);
                    IdleFrameCount = 3;
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.1f;
                    break;
                case LandBattleEnemyUnit.GiantQueenBee:
                    result = true;
                    IdleStartRecangle = new Rectangle(707, 358, 65, 52);
                    // GiantQueenBee is the only listed kind with a frame count of 1. Code that
                    // steps through frames from the start rectangle stays on that one rectangle.
                    IdleFrameCount = 1;
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.1f;
                    break;
                case LandBattleEnemyUnit.NatAndHrimFaxi:
                    result = true;
                    IdleStartRecangle = new Rectangle(379, 468, 61, 36);
                    IdleFrameCount = 3;
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.1f;
                    break;
                case LandBattleEnemyUnit.Sasquash:
                    result = true;
                    IdleStartRecangle = new Rectangle(813, 440, 52, 42);
                    IdleFrameCount = 3;
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.1f;
                    break;
                case LandBattleEnemyUnit.Yeti:
                    result = true;
                    IdleStartRecangle = new Rectangle(813, 483, 52, 42);
                    IdleFrameCount = 3;
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.1f;
                    break;
                case LandBattleEnemyUnit.FlamingMonkeys:
                    result = true;
                    IdleStartRecangle = new Rectangle(651, 438, 26, 38);
                    IdleFrameCount = 5;
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.1f;
                    break;
                case LandBattleEnemyUnit.PoopMonkeys:
                    result = true;
                    IdleStartRecangle = new Rectangle(687, 477, 20, 16);
                    IdleFrameCount = 5;
                    FrameRateMin = 0.1f;
                    FrameRateMax = 0.1f;
                    break;
  
            }

            if (FrameRateMax < FrameRateMin)
            {

            }
            // This is true only when one of the nine cases above matched.
            return result;
        }
    }
}
