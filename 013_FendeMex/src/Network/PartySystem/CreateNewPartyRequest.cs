namespace FendeMex.Network.PartySystem
{
    // Token: 0x02000A83 RID: 2691
    internal class CreateNewPartyRequest
    {
        // Token: 0x060043B7 RID: 17335 RVA: 0x00220EDB File Offset: 0x0021F0DB
        public CreateNewPartyRequest(string _PartyUID, string _PartyDisplayName, string _PartyLeaderUID)
        {
            // Sets the party id, its display name and the UID of its leader.
            PartyUID = _PartyUID;
            PartyDisplayName = _PartyDisplayName;
            PartyLeaderUID = _PartyLeaderUID;
        }

        // Token: 0x04004874 RID: 18548
        public string PartyUID;

        // Token: 0x04004875 RID: 18549
        public string PartyDisplayName;

        // Token: 0x04004876 RID: 18550
        public string PartyLeaderUID;
    }
}
