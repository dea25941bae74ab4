/*
 * Holds one sign-in identity: a sign-in type and its UID, plus an access token, a display name and
 * a server-registration flag. These are written and read through SEngine's Writer and Reader.
 * LoadThisSocial reads the same fields in the same order that SaveThisSocial writes them, and the
 * token and display name have their own save and load pairs.
 */
using Spring.Comms;

namespace FendeMex.Network.Social
{
    /// <summary>
    /// THIS IS USED TO VALIDATE A SOCIAL SIGNIN TYPE TO A MAIN UID
    /// </summary>
    class Social_ID_Pair
    {
        public SocialType socialsignintype;
        public string Social_UID;
        bool HasBeenRgisteredOnServer;
        public string AccessToken;
        public string DisplayName;

        public Social_ID_Pair()
        {
        }

        public Social_ID_Pair(SocialType _socialtype, string _Social_UID)
        {
            Social_UID = _Social_UID;
            socialsignintype = _socialtype;
        }

        public void SaveThisSocial(SEngine.Writer writer, bool IsLocalPlayer = true)
        {
            writer.WriteString("p", Social_UID);

            // The sign-in type is stored as one byte and cast back to SocialType on load.
            writer.WriteByte("p", (byte)socialsignintype);

            // Save and load must pass the same IsLocalPlayer value, since the flag is written and
            // read only when it is true.
            if (IsLocalPlayer)
            {
                writer.WriteBool("p", HasBeenRgisteredOnServer);
            }
        }

        public void SetHasBeenRgisteredOnServer(bool SetToThis)
        {
            HasBeenRgisteredOnServer = SetToThis;
        }

        public bool GetHasBeenRgisteredOnServer()
        {
            return HasBeenRgisteredOnServer;
        }

        public void LoadThisSocial(SEngine.Reader reader, bool IsLocalPlayer = true)
        {
            reader.ReadString("p", ref Social_UID);

            byte type = 0;
            reader.ReadByte("p", ref type);
            socialsignintype = (SocialType)type;

            if (IsLocalPlayer)
            {
                reader.ReadBool("p", ref HasBeenRgisteredOnServer);
            }
        }

        /// <summary>
        /// The access token and display name are kept out of SaveThisSocial, each in its own save
        /// and load pair, so callers decide when to write and read them.
        /// </summary>
        public void SaveV35(SEngine.Writer writer)
        {
            writer.WriteString("s", AccessToken);
        }

        public void LoadV35(SEngine.Reader reader)
        {
            reader.ReadString("s", ref AccessToken);
        }

        public void SaveV36(SEngine.Writer writer)
        {
            writer.WriteString("s", DisplayName);
        }

        public void LoadV36(SEngine.Reader reader)
        {
            reader.ReadString("s", ref DisplayName);
        }
    }
}
