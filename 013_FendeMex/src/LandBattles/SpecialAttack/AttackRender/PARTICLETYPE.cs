/*
 * Particle kinds for special attack rendering, numbered by position from WindsOfNjord at 0.
 */
namespace FendeMex.LandBattles.SpecialAttack.AttackRender
{
    enum PARTICLETYPE
    {
        WindsOfNjord, Shield ,WaterWavePiece,WaterSplashResidue,FireBall_Exp, FireBall_Loop,FireBallLoop_SmokeTrail , 
        Flowers, Petals ,trident, tridenTrail,SpinningAxe,SpinningAxeTrail ,TheMoon,CanonStrike, Spider,VortexParticle ,VortexTrail ,FireWave_LB,
        Nordicalypse_LB , Nordicalypse_Trail ,CrossOver_LB,  DiceTrail ,Rock_Trail,Cobweb_Trail,Shield_Trail,Wind_Trail, GiantFlower ,Dragon,
        /// <summary>
        /// None is 29, equal to the number of real particle kinds listed before it, so a loop
        /// bounded by it covers every kind.
        /// </summary>
        None
    }







}
