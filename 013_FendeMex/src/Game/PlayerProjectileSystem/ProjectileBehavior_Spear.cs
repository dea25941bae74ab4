namespace FendeMex.Game.PlayerProjectileSystem
{
    /// <summary>
    /// A thrown spear: the arrow's flight, point first.
    /// </summary>
    class ProjectileBehavior_Spear : ProjectileBehavior_Arrow
    {
    }
}
