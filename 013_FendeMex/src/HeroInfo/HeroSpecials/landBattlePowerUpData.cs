/*
 * Static lookups that turn a HEROSKILL into what land-battle presentation needs: attack patterns,
 * a descriptor string with a colour and icon rectangle, particle types and blackout colours. The
 * pattern lookup passes straight through to LandBattlePatternData. The descriptor builds a
 * LandBattlePowerPack and reads its primary and secondary types. Particles and colours come from
 * switch tables whose out and ref results are written before the switch, so skills without a case
 * still get defined values.
 */
using Microsoft.Xna.Framework;
using FendeMex.GenericUI;
using FendeMex.LandBattles.SpecialAttack.AttackRender;

namespace FendeMex.HeroInfo.HeroSpecials
{
    class landBattlePowerUpData
    {

        /// <summary>
        /// Both the returned pack and the secondary pack come unchanged from LandBattlePatternData
        /// for the same skill and level.
        /// </summary>
        internal static PartternDataPack getAttackPattern(HEROSKILL heroskill, int HeroLevel, out PartternDataPack SecondaryPatternpack)
        {
            return LandBattlePatternData.getAttackPattern(heroskill, HeroLevel, out SecondaryPatternpack);
        }

        /// <summary>
        /// Produces the primary-type text, a space, then the secondary-type text, and sets Clr from
        /// the primary type.
        /// </summary>
        internal static string GetDescriptorForThisPowerUp(HEROSKILL heroskill, int HeroLevel, ref Vector3 Clr, ref Rectangle DrawRect)
        {
            string strDescriptor = "";
            // Builds a new power pack on each call; its primary type follows setHeroSkill, which
            // takes the last positive value of damage, critical and evade.
            LandBattlePowerPack P = HeroSpecialsLandBattle.GetLandBattleAttackPower(heroskill, HeroLevel);
            // DrawRect is handed on by ref, so any change to the caller's icon rectangle comes
            // from this primary-type lookup.
            strDescriptor = HeroSpecialsLandBattle.GetHeroSkillPrimaryTypeToString(P.heroSkillPrimaryType, ref DrawRect);
            strDescriptor += " " + HeroSpecialsLandBattle.GetHeroSkillSecondaryTypeToSTring(P.heroSkillSecondaryType);
            // An Evade skill gets MainOrange here, because the colour lookup names only
            // Attack_Damage and Critical.
            Clr = ColourData.GetColourFromAttackTypoe(P.heroSkillPrimaryType) ;
            return strDescriptor;   
        }

        /// <summary>
        /// Returns the main particle type, and the trail type through the out parameter. Any skill
        /// without a case gets FireBall_Loop with no trail.
        /// </summary>
        internal static PARTICLETYPE GetParticleType(HEROSKILL heroskil, out PARTICLETYPE SecondaryParticleType_ForTrail)
        {
            PARTICLETYPE ParticleTypeToReturn = PARTICLETYPE.None;
            ParticleTypeToReturn = PARTICLETYPE.FireBall_Loop;
            // Set before the switch, so the out parameter is assigned on every path, including
            // MoonPull_LB, whose case sets no trail.
            SecondaryParticleType_ForTrail = PARTICLETYPE.None;



            switch (heroskil)
            {
                // Each case pairs a main particle with its trail type; the cases differ only in
                // these two values.
                case HEROSKILL.ValkyrieShield__SHIELD_LB:
                    ParticleTypeToReturn = PARTICLETYPE.Shield;             
                    SecondaryParticleType_ForTrail = PARTICLETYPE.Shield_Trail;
                    break;
                case HEROSKILL.WindsOfNjord__TRAIL_LB:
                    ParticleTypeToReturn = PARTICLETYPE.WindsOfNjord;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.Wind_Trail;
                    break;
                case HEROSKILL.GodOfWater_WaterSpecialAttack_LB:
                    ParticleTypeToReturn = PARTICLETYPE.WaterWavePiece;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.WaterSplashResidue;
                    break;
                case HEROSKILL.GodOfFire_FireSpecialAttack_LB:
                    ParticleTypeToReturn = PARTICLETYPE.FireBall_Loop;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.FireBallLoop_SmokeTrail;
                    break;
                // Same particle and trail pair as GodOfFire_FireSpecialAttack_LB.
                case HEROSKILL.MeteeorStorm_LB:
                    ParticleTypeToReturn = PARTICLETYPE.FireBall_Loop;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.FireBallLoop_SmokeTrail;
                    break;
                case HEROSKILL.FloralBarrage_LB:
                    ParticleTypeToReturn = PARTICLETYPE.Flowers;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.Petals;
                    break;
                case HEROSKILL.Trident_Wave_LB:
                    ParticleTypeToReturn = PARTICLETYPE.trident;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.tridenTrail;
                    break;
                case HEROSKILL.AxeCrescendo_LB:
                    ParticleTypeToReturn = PARTICLETYPE.SpinningAxe;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.SpinningAxeTrail;
                    break;
                // No trail is set here, so the None default above stands.
                case HEROSKILL.MoonPull_LB:
                    ParticleTypeToReturn = PARTICLETYPE.TheMoon;
                    break;
                case HEROSKILL.CanonStrike_LB:
                    ParticleTypeToReturn = PARTICLETYPE.CanonStrike;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.Rock_Trail;
                    break;
                case HEROSKILL.RainOfSpiders_LB:
                    ParticleTypeToReturn = PARTICLETYPE.Spider;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.Cobweb_Trail;
                    break;
                case HEROSKILL.VortextOfShadows_LB:
                    ParticleTypeToReturn = PARTICLETYPE.VortexParticle;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.VortexTrail;
                    break;
                case HEROSKILL.FireWave_LB:
                    // The same type serves as both the main particle and the trail.
                    ParticleTypeToReturn = PARTICLETYPE.FireWave_LB;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.FireWave_LB;
                    break;        
                case HEROSKILL.Nordicalypse_LB:
                    ParticleTypeToReturn = PARTICLETYPE.Nordicalypse_LB;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.Nordicalypse_Trail;
                    break;
                case HEROSKILL.CrossOver_LB://dice
                    ParticleTypeToReturn = PARTICLETYPE.CrossOver_LB;
                    SecondaryParticleType_ForTrail = PARTICLETYPE.DiceTrail;
                    break; 
            }


            return ParticleTypeToReturn;
        }
        /// <summary>
        /// Returns the blackout fill colour and overwrites both ref colours, whatever the caller
        /// passed in. Skills without a case get a zero fill with both lines at Vector3.One.
        /// </summary>
        internal static Vector3 GetColourForBlackOut(HEROSKILL heroskil, ref Vector3 LineColour,ref Vector3 FrontLineColour)
        {
            Vector3 vColourtoReturn = Vector3.Zero;
            // Set before the switch, so cases that skip a line colour keep this default.
            LineColour = Vector3.One;
            FrontLineColour = Vector3.One;
            switch (heroskil)
            {               
                case HEROSKILL.ValkyrieShield__SHIELD_LB:
                    // No FrontLineColour is set here, so it stays Vector3.One.
                    vColourtoReturn = new Vector3(0.6f, 0.8f, 0.6f);
                    LineColour = new Vector3(0.8f, 1, 0.8f);
                    break;
                case HEROSKILL.WindsOfNjord__TRAIL_LB:
                    vColourtoReturn = new Vector3(0.3f, 0.7f, 0.7f);
                    LineColour = new Vector3(0f, 0.5f, 0.5f);
                    FrontLineColour = new Vector3(0.6f,0.9f,0.9f);
                    break;
                case HEROSKILL.GodOfWater_WaterSpecialAttack_LB:
                    vColourtoReturn = new Vector3(0f, 0.5f, 0.5f);
                    LineColour = new Vector3(0.2f, 0.7f, 0.7f);
                    FrontLineColour = new Vector3(0.5f, 0.9f, 0.9f);
                    break;
                case HEROSKILL.GodOfFire_FireSpecialAttack_LB:
                    vColourtoReturn = new Vector3(0.5f, 0.2f, 0.0f);
                    LineColour = new Vector3(0.7f, 0.6f, 0.0f);
                    FrontLineColour = new Vector3(0.9f, 0.9f, 0.5f);
                    break;
                case HEROSKILL.MeteeorStorm_LB:
                    vColourtoReturn = new Vector3(0.5f, 0.15f, 0.1f);
                    LineColour = new Vector3(0.6f, 0.27f, 0.17f);
                    FrontLineColour = new Vector3(0.8f, 0.5f, 0.25f);
                    break;
                case HEROSKILL.FloralBarrage_LB:
                    vColourtoReturn = new Vector3(0.9f, 0.4f, 0.7f);
                    // Line and front line are equal in this case, as they are in Trident_Wave_LB,
                    // MoonPull_LB and FireWave_LB.
                    LineColour = new Vector3(0.96f, 0.64f, 1f);
                    FrontLineColour = new Vector3(0.96f, 0.64f, 1f);
                    break;
                case HEROSKILL.Trident_Wave_LB:
                    vColourtoReturn = new Vector3(0.2f, 0.35f, 0.7f);
                    LineColour = new Vector3(0.3f, 0.55f, 1f);
                    FrontLineColour = new Vector3(0.3f, 0.55f, 1);
                    break;
                case HEROSKILL.AxeCrescendo_LB:
                    vColourtoReturn = new Vector3(0.85f, 0.2f, 0.16f);
                    LineColour = new Vector3(0.8f, 0.4f, 0.25f);
                    FrontLineColour = new Vector3(0.8f, 0.5f, 0.25f);
                    break;
                case HEROSKILL.MoonPull_LB:
                    vColourtoReturn = new Vector3(0.0f, 0.0f, 0.3f);
                    LineColour = new Vector3(0.28f, 0.0f, 0.55f);
                    FrontLineColour = new Vector3(0.28f, 0f, 0.55f);
                    break;
                case HEROSKILL.CanonStrike_LB:
                    vColourtoReturn = new Vector3(0.46f, 0.38f, 0.25f);
                    LineColour = new Vector3(0.5f, 0.4f, 0.3f);
                    FrontLineColour = new Vector3(0.7f, 0.6f, 0.5f);
                    break;
                case HEROSKILL.RainOfSpiders_LB:
                    vColourtoReturn = new Vector3(0.5f,0.3f,0.84f);
                    // Fill and line differ only in green here: 0.3 against 0.26.
                    LineColour = new Vector3(0.5f, 0.26f, 0.84f);
                    FrontLineColour = new Vector3(0.9f, 0.4f, 1f);
                    break;
                case HEROSKILL.VortextOfShadows_LB:
                    // Zero fill, the same as the default, but with its own line colours.
                    vColourtoReturn = new Vector3(0, 0, 0f);
                    LineColour = new Vector3(0.2f,0.2f,0.2f);
                    FrontLineColour = new Vector3(0.45f, 0.45f, 0.77f);
                    break;
                case HEROSKILL.FireWave_LB:
                    vColourtoReturn = new Vector3(0.78f, 0.2f, 0.2f);
                    LineColour = new Vector3(0.86f, 0.5f, 0.3f);
                    FrontLineColour = new Vector3(0.86f, 0.5f, 0.3f);
                    break;
                case HEROSKILL.Nordicalypse_LB:
                    vColourtoReturn = new Vector3(0.1f, 0.1f, 0.0f);
                    LineColour = new Vector3(0.26f, 0.23f, 0.1f);
                    FrontLineColour = new Vector3(0.5f, 0.45f, 0.2f);
                    break;
                case HEROSKILL.CrossOver_LB:
                    vColourtoReturn = new Vector3(0.0f, 0.1f, 0.3f);
                    LineColour = new Vector3(0f,0.16f,0.45f);
                    FrontLineColour = new Vector3(0.1f,0.3f,0.65f);
                    break;
                    
            }
            return vColourtoReturn;
        }

    }
}
