/*
 * Carries a ghost-account request: a ghosted and a retained Selvanex id, plus lists of social
 * types, their ids and AcsTkn values to convert.
 */
using System.Collections.Generic;
 
using Spring.Comms;

namespace FendeMex.Network.SignInContainer
{
    class CreateGhostAccountRequest
    {
        public string GhostedSelvanexUID;
        public string ExistingSelvanexID_ToBeRetained;
        public List<SocialType> socailsToConvert;
        public List<string> socail_UIDs_ToConvert;
        public List<string> AcsTkn;

        /// <summary>
        /// All three lists start empty, never null.
        /// </summary>
        public CreateGhostAccountRequest()
        {
            socailsToConvert = new List<SocialType>();
            socail_UIDs_ToConvert = new List<string>();
            AcsTkn = new List<string>();
        }
    }
}
