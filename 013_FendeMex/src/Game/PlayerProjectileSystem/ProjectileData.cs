using FendeMex.Weapons;

namespace FendeMex.Game.PlayerProjectileSystem
{
    /// <summary>
    /// How a player projectile flies, set per weapon by ProjectileLoader.
    /// </summary>
    class ProjectileData
    {
        public Weapon m_WeaponType;
        public float m_Mass;
        public float m_MinSpeed;
        public float m_MaxSpeed;
        public float m_RotationSpeed;
        public float m_TimeToHit;
        public float m_LifeTime;
        public int m_TargetIndex;
        public int m_TargetSubIndex;
        public bool m_IsFacingRight;
        public bool m_AttachToBoat;
    }
}
