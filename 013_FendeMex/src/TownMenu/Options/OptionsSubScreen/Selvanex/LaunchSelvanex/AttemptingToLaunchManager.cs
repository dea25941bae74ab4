/*
 * Holds no state or behaviour; its only member is an empty constructor.
 */
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.LaunchSelvanex
{
	internal class AttemptingToLaunchManager
	{
		public AttemptingToLaunchManager()
		{
		}
	}
}
