namespace FendeMex.Network.PVP.RelicRequests
{
	// Token: 0x02000A40 RID: 2624
	internal class InidvidualRelicStatus
	{
		// Token: 0x0400474E RID: 18254
		public string HasBeenSmashedByThisDisplayName;

		// Token: 0x0400474F RID: 18255
		public string HasBeenSmashedByThisDisplay_UID;

		// Token: 0x04004750 RID: 18256
		public bool ThisRelicIsReadyToBeSMashed;

		// Token: 0x04004751 RID: 18257
		public bool User_Who_Smashed_HasPixonatar;
	}
}
