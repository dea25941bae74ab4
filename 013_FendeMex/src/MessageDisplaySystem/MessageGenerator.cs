/*
 * Declares SetUpNewSignInFailedMessage, whose body is empty, so calling it has no effect.
 */
using Spring.Comms;
using FendeMex.Network.Messages.MessageTypes;

namespace FendeMex.MessageDisplaySystem
{
	class MessageGenerator
	{
		internal static void SetUpNewSignInFailedMessage(string DisplayNameForOriginalSignIn, SocialType socialtypeimpacted)
		{
		}
	}
}
