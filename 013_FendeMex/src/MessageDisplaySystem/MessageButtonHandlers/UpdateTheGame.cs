/*
 * Opens the platform app store whenever it is called while the message character's TextCounter is
 * 2 or more, so each such call opens it again.
 */
using FendeMex.Network.Messages.MessageTypes;

namespace FendeMex.MessageDisplaySystem.MessageButtonHandlers
{
	class UpdateTheGame
	{
		public UpdateTheGame()
		{

		}

		public void UpdateUpdateTheGame(messageDisplayCharacter messagedisplayguy, Player player)
		{
			if (messagedisplayguy.TextCounter >= 2)
				SEngine.AppStoreLinker.OpenAppStore(SEngine.ExternalLinks.TheLastVikings, false);
		}

		public void DrawUpdateTheGame()
		{

		}
	}
}
