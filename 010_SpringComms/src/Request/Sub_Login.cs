/*
 * Same fields as Login but a distinct class, so its class name is sent as another request type.
 */
namespace Spring.Comms.Request
{
	public class Sub_Login : DataPacket
	{
		public string ATokenID { get; set; }
		public string SubAccID { get; set; }
		public bool SubAcc { get; set; }
		public string PIXID { get; set; }
		public string REG { get; set; }
		public SocialType SType = SocialType.None;

		public Sub_Login()
		{
		}
	}
}
