/*
 * Slides its offset from -1024 to 0 on creation. On the first update, it reverses the slide
 * towards -1024, reports StartedExit and replaces the first release tap with a far off-screen
 * point, so later tap checks ignore that tap. The update returns true once the offset passes
 * -1000. Draw renders nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.FaceBookSignIn
{
	internal class FaceBookManager
	{
		public FaceBookManager(Player player)
		{
			this.Exiting = false;
			this.lerper = new LerpHandler_Float();
			this.lerper.SetLerp(true, -1024f, 0f, 3f, false);
			this.Offset = new Microsoft.Xna.Framework.Vector2(0f, this.lerper.Value);
		}

		public bool UpdateFaceBookManager(TouchInput touchinput, float DeltaTime, out bool StartedExit, Player player)
		{
			bool result = false;
			StartedExit = false;
			this.lerper.UpdateLerpHandler(DeltaTime);
			this.Offset = new Microsoft.Xna.Framework.Vector2(0f, this.lerper.Value);
			// Begin sliding out once; StartedExit is reported on that frame only.
			if (!this.Exiting)
			{
				this.lerper.SetLerp(false, 0f, -1024f, 3f, true);
				StartedExit = true;
				touchinput.ReleaseTapArray[0] = new Microsoft.Xna.Framework.Vector2(-10000f, -10000f);
				this.Exiting = true;
			}
			if (this.Exiting && this.lerper.Value < -1000f)
			{
				result = true;
			}
			return result;
		}

		public void DrawFaceBookManager(SpriteBatch pointspritebatch)
		{
		}

		private bool Exiting;

		private SelvanexSignInManager trytosigninmanager;

		private LerpHandler_Float lerper;

		private Microsoft.Xna.Framework.Vector2 Offset;
	}
}
