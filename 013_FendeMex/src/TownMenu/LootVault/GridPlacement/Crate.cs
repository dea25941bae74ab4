/*
 * Declares an empty game object subclass that adds no behavior.
 */
namespace FendeMex.TownMenu.LootVault.GridPlacement
{
    class Crate : SEngine.GameObject
    {
        public Crate(): base()
        {

        }
    }
}
