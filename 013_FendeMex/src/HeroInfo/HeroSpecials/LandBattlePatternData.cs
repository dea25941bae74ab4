/*
 * Builds the render pattern pack for a land-battle special from the skill and the hero level. Each
 * listed skill configures a new PartternDataPack through SetUpPattern_AngledProjection, and some
 * then add a sine wave. Many derive two inputs from the level: a rate divided by level plus one,
 * and a count that grows with level. A second pack, always given basic particle set-up, is
 * returned through the out parameter. Every projection set-up receives the shared Game1.Rnd as its
 * random source.
 */
namespace FendeMex.HeroInfo.HeroSpecials;

internal class LandBattlePatternData
{
    /// <summary>
    /// Skills without a case return the pack exactly as constructed, with no set-up call. The out
    /// pack is assigned after the switch, so every path sets it, as C# requires for out parameters.
    /// </summary>
    internal static LandBattles.SpecialAttack.AttackRender.PartternDataPack getAttackPattern(HEROSKILL heroskill, int HeroLevel, out LandBattles.SpecialAttack.AttackRender.PartternDataPack SecondaryPatternpack)
    {
        LandBattles.SpecialAttack.AttackRender.PartternDataPack partternDataPack = new LandBattles.SpecialAttack.AttackRender.PartternDataPack();
        switch (heroskill)
        {
            case HEROSKILL.ValkyrieShield__SHIELD_LB:
                partternDataPack.SetUpPattern_AngledProjection(0.06f, 0.06f, 0f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.None, 2, 800f, 0f, 1f, 0f, false, true, Game1.Rnd, true, 0.01f, 1f, 0f);
                partternDataPack.AddSineWave(200f, 200f, 0f, 1f, 1f, 0f, LandBattles.SpecialAttack.AttackRender.SinPatternType.PingPong);
                break;
            case HEROSKILL.WindsOfNjord__TRAIL_LB:
            {
                // The rate is divided by level plus one: 0.15 at level 0, 0.075 at level 1 and
                // 0.05 at level 2.
                var SquaresPerSecond = 0.15f;
                SquaresPerSecond /= HeroLevel + 1;
                // Only this case has a lower bound. From level 15, 0.15/16 ≈ 0.0094 is raised to
                // 0.01, so the rate stops shrinking.
                if (SquaresPerSecond < 0.01f)
                {
                    SquaresPerSecond = 0.01f;
                }
                var Density = 10;
                // Density grows by 5 per level, from 10 at level 0 to 20 at level 2.
                Density += HeroLevel * 5;
                // The same derived rate is passed as both of the first two arguments, as in every
                // level-scaled case here.
                partternDataPack.SetUpPattern_AngledProjection(SquaresPerSecond, SquaresPerSecond, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.Random, Density, 900f, 0.05f, 0.4f, 0f, true, true, Game1.Rnd, true, 0.12f, 1f, 500f);
                partternDataPack.AddSineWave(5f, 15f, 0f, 1f, 4f, 0f, LandBattles.SpecialAttack.AttackRender.SinPatternType.Random);
                break;
            }
            case HEROSKILL.GodOfFire_FireSpecialAttack_LB:
            {
                var SquaresPerSecond = 0.2f;
                // There is no lower bound on the rate here. It keeps falling with level: 0.2 at
                // level 0, 0.1 at level 1 and 0.02 at level 9.
                SquaresPerSecond /= HeroLevel + 1;
                var Density = 10;
                Density += HeroLevel * 5;
                partternDataPack.SetUpPattern_AngledProjection(SquaresPerSecond, SquaresPerSecond, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.Random, Density, 10f, 500f, 0f, 0f, true, true, Game1.Rnd, true, 0.02f, 1f, 20f);
                partternDataPack.AddSineWave(10f, 30f, 0f, 0.2f, 0.5f, 0f, LandBattles.SpecialAttack.AttackRender.SinPatternType.Random);
                break;
            }
            case HEROSKILL.GodOfWater_WaterSpecialAttack_LB:
            {
                // The rate is fixed at 0.03 for every level, and only Density scales, by 10 per
                // level: 20 at level 0 and 50 at level 3.
                var SquaresPerSecond = 0.03f;
                var Density = 20;
                Density += HeroLevel * 10;
                partternDataPack.SetUpPattern_AngledProjection(SquaresPerSecond, SquaresPerSecond, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.Random, Density, 900f, 0f, 0f, 0f, true, true, Game1.Rnd, true, 0.05f, 1f, 0f);
                partternDataPack.AddSineWave(20f, 40f, 0f, 4f, 8f, 0f, LandBattles.SpecialAttack.AttackRender.SinPatternType.Random);
                break;
            }
            case HEROSKILL.MeteeorStorm_LB:
            {
                var SquaresPerSecond = 0.2f;
                // Uses the same level formulas as Trident_Wave_LB and CanonStrike_LB, so level 1
                // gives a rate of 0.1 and a density of 30. No sine wave is added afterwards.
                SquaresPerSecond /= HeroLevel + 1;
                var Density = 20;
                Density += HeroLevel * 10;
                partternDataPack.SetUpPattern_AngledProjection(SquaresPerSecond, SquaresPerSecond, 130f, 10f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.Random, Density, 1500f, 0f, 0f, 0f, true, true, Game1.Rnd, true, 0.1f, 1f, 800f);
                break;
            }
            case HEROSKILL.FloralBarrage_LB:
                // All values are fixed, so the pattern does not change with hero level.
                partternDataPack.SetUpPattern_AngledProjection(0.02f, 0.02f, 120f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.FullSprial, 60, 500f, 0f, 14f, 0f, false, true, Game1.Rnd, true, 0.2f, 1f, 0f);
                break;
            case HEROSKILL.Trident_Wave_LB:
            {
                var SquaresPerSecond = 0.2f;
                SquaresPerSecond /= HeroLevel + 1;
                var Density = 20;
                Density += HeroLevel * 10;
                partternDataPack.SetUpPattern_AngledProjection(SquaresPerSecond, SquaresPerSecond, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.Random, Density, 10f, 500f, 0f, 0f, true, true, Game1.Rnd, true, 0.02f, 1f, 40f);
                partternDataPack.AddSineWave(40f, 60f, 0f, 0.2f, 0.5f, 0f, LandBattles.SpecialAttack.AttackRender.SinPatternType.Random);
                break;
            }
            case HEROSKILL.AxeCrescendo_LB:
                partternDataPack.SetUpPattern_AngledProjection(0.1f, 0.1f, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.Random, 6, 800f, 0f, 1f, 0f, false, true, Game1.Rnd, true, 0.4f, 0.4f, 0f);
                partternDataPack.AddSineWave(200f, 200f, 0f, 1f, 1f, 0f, LandBattles.SpecialAttack.AttackRender.SinPatternType.Random);
                break;
            case HEROSKILL.MoonPull_LB:
                // The count is 1 + HeroLevel, so level 0 gives 1 and level 4 gives 5. This is the
                // only call here that passes false in the flag right after Game1.Rnd.
                partternDataPack.SetUpPattern_AngledProjection(0.1f, 0.1f, 140f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.RandomWidening, 1 + HeroLevel, 200f, 0f, 0.4f, 0f, true, true, Game1.Rnd, false, 0.4f, 0.4f, 0f);
                break;
            case HEROSKILL.CanonStrike_LB:
            {
                var SquaresPerSecond = 0.2f;
                SquaresPerSecond /= HeroLevel + 1;
                var Density = 20;
                Density += HeroLevel * 10;
                partternDataPack.SetUpPattern_AngledProjection(SquaresPerSecond, SquaresPerSecond, 180f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.Random, Density, 1300f, 0f, 0f, 0f, true, true, Game1.Rnd, true, 0.1f, 1f, 800f);
                break;
            }
            case HEROSKILL.RainOfSpiders_LB:
            {
                // Like GodOfWater_WaterSpecialAttack_LB, the rate is fixed at 0.03 and only
                // Density scales with level.
                var SquaresPerSecond = 0.03f;
                var Density = 20;
                Density += HeroLevel * 10;
                partternDataPack.SetUpPattern_AngledProjection(SquaresPerSecond, SquaresPerSecond, 180f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.Random, Density, 300f, 0f, 0f, 0f, true, true, Game1.Rnd, true, 0.5f, 1f, 500f);
                break;
            }
            case HEROSKILL.VortextOfShadows_LB:
                partternDataPack.SetUpPattern_AngledProjection(0.03f, 0.03f, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.FullSprial, 40, 1100f, 0f, 40f, 0f, false, true, Game1.Rnd, true, 0.3f, 1f, 0f);
                break;
            case HEROSKILL.FireWave_LB:
                // This and CrossOver_LB use PingPong mode. Neither depends on hero level.
                partternDataPack.SetUpPattern_AngledProjection(0.1f, 0.1f, 120f, 90f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.PingPong, 25, 1100f, 100f, 4f, 0f, true, true, Game1.Rnd, true, 0.09f, 0.09f, 0f);
                break;
            case HEROSKILL.Nordicalypse_LB:
                partternDataPack.SetUpPattern_AngledProjection(0.1f, 0.1f, 130f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.RandomWidening, 10, 900f, 0f, 0.4f, 0f, true, true, Game1.Rnd, true, 0.09f, 0.09f, 0f);
                break;
            case HEROSKILL.CrossOver_LB:
                partternDataPack.SetUpPattern_AngledProjection(0.03f, 0.03f, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.PingPong, 20, 1000f, 0f, 1f, 0f, false, true, Game1.Rnd, true, 0.1f, 1f, 0f);
                break;
            // None makes seven successive projection set-up calls on the same pack, using the
            // Random, PingPong, FullSprial and RandomWidening modes, and ignores HeroLevel.
            case HEROSKILL.None:
                partternDataPack.SetUpPattern_AngledProjection(0.1f, 0.1f, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.Random, 6, 800f, 0f, 1f, 0f, false, true, Game1.Rnd, true, 0.4f, 0.4f, 0f);
                partternDataPack.SetUpPattern_AngledProjection(0.1f, 0.1f, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.Random, 6, 800f, 0f, 1f, 0f, false, true, Game1.Rnd, true, 0.4f, 0.4f, 0f);
                partternDataPack.SetUpPattern_AngledProjection(0.03f, 0.03f, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.PingPong, 20, 1200f, 0f, 1f, 0f, false, true, Game1.Rnd, true, 0.4f, 0.4f, 0f);
                partternDataPack.SetUpPattern_AngledProjection(0.03f, 0.03f, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.FullSprial, 40, 1500f, 0f, 40f, 0f, false, true, Game1.Rnd, true, 0.4f, 0.4f, 0f);
                partternDataPack.SetUpPattern_AngledProjection(0.03f, 0.03f, 90f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.FullSprial, 60, 400f, 0f, 14f, 0f, false, true, Game1.Rnd, true, 0.4f, 0.4f, 0f);
                partternDataPack.SetUpPattern_AngledProjection(0.1f, 0.1f, 120f, 90f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.PingPong, 25, 900f, 0f, 4f, 0f, true, true, Game1.Rnd, true, 0.4f, 0.4f, 0f);
                partternDataPack.SetUpPattern_AngledProjection(0.1f, 0.1f, 120f, 0f, LandBattles.SpecialAttack.AttackRender.PatternController.AngledProjectionMode.RandomWidening, 60, 900f, 0f, 0.4f, 0f, true, true, Game1.Rnd, true, 0.4f, 0.4f, 0f);
                break;
        }
        // The secondary pack is the same for every skill and level, because its set-up takes no
        // arguments.
        SecondaryPatternpack = new LandBattles.SpecialAttack.AttackRender.PartternDataPack();
        SecondaryPatternpack.SetUpBasicParticle();
        return partternDataPack;
    }
}
