/*
 * Shows a single localized message subscreen and passes its update result back to the caller. It
 * is used in place of the sign-in screen when sub accounts are blocked.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.GPGSGC.TempBlock
{
	class TBmanager
	{
		MessageOnlySubScreen messagescreen;

		public TBmanager()
		{

			messagescreen = new MessageOnlySubScreen(SEngine.Localization.Localization.GetText(1642));
		}

		public bool UpdateTBmanager(float DeltaTime, Player player, Vector2 LateralOffset)
		{
			bool ret = false;

			ret = messagescreen.UpdateMessageOnlySubScreen(DeltaTime, LateralOffset, player);


			return ret;
		}

		public void DrawTBmanager(SpriteBatch pointspritebatch)
		{
			messagescreen.DrawMessageOnlySubScreen(pointspritebatch);

		}

	}
}
