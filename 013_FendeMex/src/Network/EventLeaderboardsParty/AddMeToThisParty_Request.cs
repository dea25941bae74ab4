/*
 * Declares an empty class with only a no-argument constructor.
 */
namespace FendeMex.Network.EventLeaderboardsParty
{
    class AddMeToThisParty_Request
    {
        public AddMeToThisParty_Request()
        {
            
        }
    }
}
