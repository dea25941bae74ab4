using System.Security;

using Spring.Comms.Request;
using Spring.Comms.Errors;


using Spring.Comms.TCP;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Security.Cryptography;
using Spring.Comms.Core;
using Spring.Comms.Core.PushProcessors;

using Spring.Comms.Interface;
using Spring.Comms;




namespace Spring.Comms
{
    /// <summary>
    /// Request processed delegate.
    /// </summary>
    /// <param name="inObj">processing object</param>
    public delegate void RequestProcessed(object inObj);
    /// <summary>
    /// Types of supported Social media account that can be loged in
    /// selvanex - using facebook facebook id to log in
    /// selvanex friend code - using friend code
    /// facebook - using facebook id/email
    /// phone number - using phone number
    /// Vikings uid - using vikings uid
    /// email address - using email address
    /// Game - using game version
    /// none - Social settings not supported
    /// google - google app login
    /// IOS - For IOS game
    /// </summary>
    public enum SocialType
    {
        /// <summary>
        /// Account kinds a player can log in with; Count marks the number of real values.
        /// </summary>
        Selvanex,
        Facebook,
        PhoneNumber,
        Vikings_UID,
        EmailAddress,
        Game,
        None,
        Google,
        IOS,
        FriendCode,
        Count,
        // The same kinds under the names the social manager uses.
        Social_FaceBook = Facebook,
        Social_GooglePlay = Google,
        Social_GameCenter = IOS,
        Email = EmailAddress,
        // The same kinds under the names the game's files use: its own account is the Vikings one.
        VIKING_ACCOUNT = Vikings_UID, Viking = Vikings_UID, Vikings = Vikings_UID, TinyVikings = Vikings_UID, DISK = Vikings_UID,
        FendeMex = Vikings_UID, LocalGUID = Vikings_UID, SPRING_CENTER_ANDROID = Vikings_UID, Android = Vikings_UID,
        VIKINGS_DEV_SOCIAL_SYSTEM_REPLACEMENT = Vikings_UID, UNKNOWNKLOGGED = None,
        FACEBOOK = Facebook, FaceBook = Facebook, UIDFacebook = Facebook, SELVANEX_ID = Selvanex, SELVANEX = Selvanex,
        GooglePlay = Google, GOOGLE = Google, GOOGLE_PLAY = Google, APPLE = IOS, GAME_CENTER = IOS,
        PHONE_NUMBER = PhoneNumber, EMAIL = EmailAddress, GHOST_ID_LINKING_FRIEND_CODE = FriendCode, NONE_SET_UP = None, Undefined = None,
        Spring = Vikings_UID, Welritro = Vikings_UID, SmallWorldNetwork = Vikings_UID, TLV = Vikings_UID, Playfab = Vikings_UID, Local = Vikings_UID,
        USER_CODE = FriendCode, SelvanexFriendCode = FriendCode
    }
}
