/*
 * Looks up where a hero skill's emitter core starts and how it moves. Each listed skill gets a
 * pattern kind, a start location, optional random oscillator ranges and, for one skill, a drawn
 * particle. Skills not listed keep the default: a ScreenCenterOscilator at (412, 384) with no
 * oscillator. The result feeds CorePositionObject.Activate, which decides oscillation from
 * HasOscillator alone, so a ScreenCenterOscilator entry without SetUpSetOsicllator gets a fixed
 * location there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.HeroInfo;
using FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.CoreEmitterPositionManager
{
    class CorePositionData
    {
        internal static CorePositionInfo getCoreData(HEROSKILL heroskill, int HeroLevel)
        {
            CorePositionInfo info = new CorePositionInfo(CorePatterDescriber.ScreenCenterOscilator,new Vector2(412,384));
            switch (heroskill)
            {
                case HEROSKILL.ValkyrieShield__SHIELD_LB:
                    info = new CorePositionInfo(CorePatterDescriber.ScreenCenterOscilator, new Vector2(200, 790) );
                    // Argument order is X speed min and max, Y speed min and max, speed
                    // accelerator, X scale min and max, Y scale min and max, and Y accelerator.
                    // Here the X scale is fixed at 30 and both Y ranges are 0, so only the X term
                    // is given any size.
                    info.SetUpSetOsicllator(0.5f, 0.9f, 0,0,0,30,30,0,0,1f);
                    break;
                case HEROSKILL.WindsOfNjord__TRAIL_LB:
                    info = new CorePositionInfo(CorePatterDescriber.Static, new Vector2(-20, 384));
                    break;
                case HEROSKILL.GodOfWater_WaterSpecialAttack_LB:
                    info = new CorePositionInfo(CorePatterDescriber.Static, new Vector2(-20, 560));
                    break;
                case HEROSKILL.MeteeorStorm_LB:
                    info = new CorePositionInfo(CorePatterDescriber.Static, new Vector2(200, -100));
                    break;
                case HEROSKILL.FloralBarrage_LB:
                    info = new CorePositionInfo(CorePatterDescriber.Static, new Vector2(512, 340));
                    // Every range here is non-zero, so both axes get a random speed and a scale of
                    // 8.
                    info.SetUpSetOsicllator(1f, 1.5f, 1, 1.5f, 0, 8, 8, 8, 8, 1f);
                    // A new particle is built per call, so each returned info owns its own
                    // GiantFlower, which the core object updates and draws.
                    AttackParticle part = new AttackParticle();
                    AttackParticleData.SetParticle(part,PARTICLETYPE.GiantFlower);
                    info.SetUpDrawableCore(part);
                    break;
                case HEROSKILL.Trident_Wave_LB:
                    info = new CorePositionInfo(CorePatterDescriber.Static, new Vector2(200, 500));
                    // All scale ranges are 0, so HasOscillator is true but each picked scale is 0.
                    info.SetUpSetOsicllator(0.5f, 0.9f, 0, 0, 0, 0, 0, 0, 0, 1f);
                    break;
                case HEROSKILL.AxeCrescendo_LB:
                    info = new CorePositionInfo(CorePatterDescriber.ScreenCenterOscilator, new Vector2(-200, 384));
                    break;
                case HEROSKILL.MoonPull_LB:
                    info = new CorePositionInfo(CorePatterDescriber.Static, new Vector2(612, -120));
                    break;
                case HEROSKILL.CanonStrike_LB:
                    info = new CorePositionInfo(CorePatterDescriber.ScreenCenterOscilator, new Vector2(800, -100));
                    // Example: X speed is picked in 0.5..0.9 and Y speed in 0.4..0.8, with an X
                    // scale of 30 and a Y scale of 10.
                    info.SetUpSetOsicllator(0.5f, 0.9f, 0.4f, 0.8f, 0, 30, 30, 10, 10, 1f);
                    break;
                case HEROSKILL.RainOfSpiders_LB:
                    info = new CorePositionInfo(CorePatterDescriber.ScreenCenterOscilator, new Vector2(612, 300));
                    break;
                case HEROSKILL.VortextOfShadows_LB:
                    info = new CorePositionInfo(CorePatterDescriber.ScreenCenterOscilator, new Vector2(612, 300));
                    info.SetUpSetOsicllator(0.5f, 0.9f,  0.4f, 0.8f,  0, 5, 5, 5, 5, 1f);
                    break;
                case HEROSKILL.FireWave_LB:
                      info = new CorePositionInfo(CorePatterDescriber.ScreenCenterOscilator, new Vector2(500, 300));
                       info.SetUpSetOsicllator(0.5f, 0.9f, 0.4f, 0.8f, 0, 10, 10, 10, 10, 1f);
                    break;
                case HEROSKILL.Nordicalypse_LB:
                    info = new CorePositionInfo(CorePatterDescriber.Static, new Vector2(452, -20));
                    break;
                case HEROSKILL.CrossOver_LB:
                    info = new CorePositionInfo(CorePatterDescriber.Static, new Vector2(-20, 500));
                  break;
            }
            return info;
        }
    }
}
