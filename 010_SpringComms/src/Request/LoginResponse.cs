/*
 * Login reply; SpringCommManager stores ATOK as its access token on success.
 */
namespace Spring.Comms.Request
{
	public class LoginResponse : DataPacket
	{
		public bool NEW { get; set; }
		public string PIXID { get; set; }
		public string ATOK { get; set; }
		public SocialType SType = SocialType.None;

		public LoginResponse()
		{
		}
	}
}
