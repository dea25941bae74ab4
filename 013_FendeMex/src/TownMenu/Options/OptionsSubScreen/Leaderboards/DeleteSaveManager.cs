/*
 * The first update that sees a release tap with non-negative X reports StartedExit and returns
 * true. It also overwrites that tap with (-10000, -10000) so the tap is not handled again. Later
 * updates return false, and draw renders nothing.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Leaderboards
{
	internal class DeleteSaveManager
	{
		public DeleteSaveManager(Player player)
		{
			this.Exiting = false;
		}

		public bool UpdateDeleteSaveManager(TouchInput touchinput, float DeltaTime, out bool StartedExit)
		{
			bool result = false;
			StartedExit = false;
			if (!this.Exiting && touchinput.ReleaseTapArray[0].X >= 0f)
			{
				StartedExit = true;
				touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(-10000f, -10000f);
				result = true;
				this.Exiting = true;
			}
			return result;
		}

		public void DrawDeleteSaveManager(SpriteBatch pointspritebatch)
		{
		}

		private bool Exiting;
	}
}
