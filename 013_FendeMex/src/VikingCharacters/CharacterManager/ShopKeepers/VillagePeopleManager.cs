/*
 * Declares an internal class with only an empty constructor and no state.
 */
namespace FendeMex.VikingCharacters.CharacterManager.ShopKeepers
{
    internal class VillagePeopleManager {

        public VillagePeopleManager() {
            
        }
    }
}
