namespace FendeMex.Game.PlayerProjectileSystem
{
    /// <summary>
    /// A thrown knife: the arrow's flight, point first.
    /// </summary>
    class ProjectileBehavior_Knife : ProjectileBehavior_Arrow
    {
    }
}
