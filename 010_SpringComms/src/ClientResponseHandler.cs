/*
 * Typed request callback base; both virtual methods do nothing until overridden.
 */
namespace Spring.Comms
{
	public class ClientResponseHandler<T>
	{
		public ClientResponseHandler() {}

		public virtual void HandleResponse(T inResponse){}
		public virtual void HandleFailedResponse(ErrorDataPacket inFailedResponse){}
	}
}
