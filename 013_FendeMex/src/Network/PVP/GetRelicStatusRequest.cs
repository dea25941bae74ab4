using Spring.Comms;

namespace FendeMex.Network.PVP
{
    // Token: 0x02000A45 RID: 2629
    internal class GetRelicStatusRequest
    {
        // Token: 0x0400475B RID: 18267
        public string UserID;

        // Token: 0x0400475C RID: 18268
        public SocialType socialtype;

        // Token: 0x0600428F RID: 17039 RVA: 0x0021B5CD File Offset: 0x002197CD
        public GetRelicStatusRequest(string UIDOfPlayerToGetRelicStatusFrom, SocialType _socialtype)
        {
            // socialtype tells which social network UserID belongs to.
            socialtype = _socialtype;
            UserID = UIDOfPlayerToGetRelicStatusFrom;
        }
    }
}
