/*
 * Four siege tower upgrades, TroopCapacity (0) through AttackStratgists_BarSpeed (3).
 */
namespace FendeMex.Economy
{
    enum SiegeTowerUpgrade
    {
        TroopCapacity,
        HeroQuarters,
        TrainingRoom,
        AttackStratgists_BarSpeed
    }
}
