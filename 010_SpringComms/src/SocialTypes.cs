/*
 * Converts between a SocialType and the four-character tag written in front of user IDs, such as
 * "PHO|". GetPrependedSocial maps a type to its tag, and GetSocialTypeFromID reads the type back
 * from an ID. PrependReturn adds a tag at most once, and StripPrepend removes it. Game and None
 * fall outside the switch and give an empty tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spring.Comms
{
    public class SocialTypes
    {
        /// <summary>
        /// Every tag is three letters plus '|', which matches this length and the four characters
        /// StripPrepend removes.
        /// </summary>
        public static readonly int SOCIAL_PREPEND_LENGTH = 4;

        public static string GetPrependedSocial(SocialType socialtype)
        {
            string ReturnValue = "";
            switch (socialtype)
            {
                case SocialType.Selvanex:
                    ReturnValue = "PIX|";
                    break;
                case SocialType.Facebook:
                    ReturnValue = "FAC|";
                    break;
                case SocialType.Vikings_UID:
                    ReturnValue = "LVK|";
                    break;
                case SocialType.PhoneNumber:
                    ReturnValue = "PHO|";
                    break;
                case SocialType.Google:
                    ReturnValue = "GOG|";
                    break;
                case SocialType.IOS:
                    ReturnValue = "IOS|";
                    break;
                case SocialType.FriendCode:
                    ReturnValue = "FCO|";
                    break;
            }

            return ReturnValue;
        }

        public static SocialType GetSocialTypeFromID(string inUID)
        {
            SocialType ReturnType = SocialType.None;

            // Uses Contains, not StartsWith, so a tag anywhere in the ID matches, and the checks
            // run in this order. Any other ID containing '|' counts as Game, so "abc|42" gives
            // Game and "xyz" gives None.
            if (inUID.Contains("PIX|"))
                ReturnType = SocialType.Selvanex;
            else if (inUID.Contains("FAC|"))
                ReturnType = SocialType.Facebook;
            else if (inUID.Contains("LVK|"))
                ReturnType = SocialType.Vikings_UID;
            else if (inUID.Contains("PHO|"))
                ReturnType = SocialType.PhoneNumber;
            else if (inUID.Contains("GOG|"))
                ReturnType = SocialType.Google;
            else if (inUID.Contains("IOS|"))
                ReturnType = SocialType.IOS;
            else if (inUID.Contains("FCO|"))
                ReturnType = SocialType.FriendCode;
            else if (inUID.Contains("|"))
                ReturnType = SocialType.Game;

            return ReturnType;
        }

        public static string PrependReturn(SocialType outSocialType, string inID)
        {
            string PrependValue = GetPrependedSocial(outSocialType);
            // Null or empty IDs return an empty string with no tag. Otherwise the tag is added
            // only if the ID does not already start with it, so with PhoneNumber, "123" becomes
            // "PHO|123" while "PHO|123" is left as it is. With an empty tag, IndexOf returns 0 and
            // the ID is unchanged.
            switch (inID)
            {
                case "": return "";
                case null: return "";
                default:
                    if (inID.IndexOf(PrependValue) != 0)
                    {
                        inID = PrependValue + inID;
                    }
                    break;
            }

            return inID;
        }

        public static string StripPrepend(string inID)
        {
            if (inID == null)
                return "";

            string StrippedInID = inID;
            // Removes the first four characters whenever a '|' appears anywhere, so "PHO|123"
            // gives "123", while an ID without '|' is returned unchanged.
            if (inID.Contains("|"))
                StrippedInID = StrippedInID.Remove(0, 4);

            return StrippedInID;
        }
    }
}
