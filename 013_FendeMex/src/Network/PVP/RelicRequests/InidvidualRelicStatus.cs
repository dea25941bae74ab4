/*
 * One relic's state: who smashed it (name and UID), whether it can be smashed, and a Pixonatar
 * flag.
 */
namespace FendeMex.Network.PVP.RelicRequests
{
	internal class InidvidualRelicStatus
	{
		public string HasBeenSmashedByThisDisplayName;

		public string HasBeenSmashedByThisDisplay_UID;

		public bool ThisRelicIsReadyToBeSMashed;

		public bool User_Who_Smashed_HasPixonatar;
	}
}
