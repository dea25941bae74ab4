using System.Linq;
using Spring.Comms;

namespace FendeMex.Network.SignInContainer
{
    /// <summary>
    /// Adds a social account as a sub account of the existing Selvanex account.
    /// </summary>
    class RegisterAccountRequest
    {
        public SocialType socialtypeToAdd;
        public string ExistingSelvanexID; //the original existing ID of the selvanex ID; could be different from the current selvanex ID that you request stuff from
        public string SubAccountUID;
        public string AccessToken;
    }
}
