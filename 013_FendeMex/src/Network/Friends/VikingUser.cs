/*
 * Holds one user's Facebook, Selvanex and Vikings IDs, Selvanex display name and pixatar flag.
 */
using Spring.Comms;

namespace FendeMex.Network.Friends
{
    class VikingUser
    {
        public string FaceBookUID;

        public string SelvanexUID;
        public string SelvanexDisplayName;
        
        public bool PlayerHasPixatar;

        public string VikingsUID;
    }
}
