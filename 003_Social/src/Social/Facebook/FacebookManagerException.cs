/*
 * Exception whose Message property always returns one fixed text, whatever the circumstances of
 * the throw.
 */
using System;

namespace Social.Facebook
{
    public class FacebookManagerException : Exception
    {

        public override string Message
        {
            get
            {
                return "Facebook Manager not initialised properly!";
            }
        }
    }
}
