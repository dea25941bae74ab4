/*
 * Declares an empty Mariagacha class whose constructor does nothing.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.VikingCharacters.VillagePeople.TreasureTrackerGirl
{
    class Mariagacha
    {

        public Mariagacha()
        {

        }


    }//class Mariagacha
}//namespace
