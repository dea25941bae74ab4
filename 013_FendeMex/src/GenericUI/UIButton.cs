/*
 * Base button with touch hit tests on DrawRect's size, scale, location and an offset. DrawButton
 * draws nothing here and is virtual for derived buttons.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu;

namespace FendeMex.GenericUI
{
	class UIButton : GameObject
	{
		public UIButton()
		{
            scale = SceneData.PixelScale;

		    bActive = true;
		}

		/// <summary>
		/// Tests the first tap entry; a negative X there means no tap. An inactive button never
		/// reports a click. ExtraWidth and ExtraHeight grow the hit area beyond the sprite.
		/// </summary>
		public bool IsClickedTapArray(SEngine.Input.TouchInput touchinput, Vector2 offset, float ExtraWidth = 0, float ExtraHeight = 0)
		{
			if (touchinput.MultiTouchTapArray[0].X >= 0 && bActive == true)
			{
				bool returnvalue = MathStuff.CheckPointCollision(true, offset + vLocation, scale, DrawRect.Width + ExtraWidth, (DrawRect.Height + ExtraHeight) * Sengine.ScreenRatioUpwardsMultiplier.Y, touchinput.MultiTouchTapArray[0]);

                if (returnvalue == true)
				{
					
					return true;
				}
			}

			return false;
		}

        /// <summary>
        /// Same as IsClickedTapArray, but on the first release entry. The height term is
        /// DrawRect.Height times the screen ratio plus ExtraHeight, all times the ratio again. At
        /// ratio 1, a 20-high sprite with ExtraHeight 4 tests a height of 24.
        /// </summary>
        public bool IsClicked(SEngine.Input.TouchInput touchinput, Vector2 offset, float ExtraWidth = 0, float ExtraHeight = 0, bool UseReleasTap = false)
		{
            if (touchinput.ReleaseTapArray[0].X >= 0 && bActive == true)
            {
                bool returnvalue = MathStuff.CheckPointCollision(true, offset + vLocation, scale, DrawRect.Width + ExtraWidth, (DrawRect.Height*Sengine.ScreenRatioUpwardsMultiplier.Y + ExtraHeight) * Sengine.ScreenRatioUpwardsMultiplier.Y, touchinput.ReleaseTapArray[0]);

                if (returnvalue == true)
                {

                    return true;
                }
            }

            return false;

            
		}

        public virtual void DrawButton(SpriteBatch pointspritebatch, Vector2 offset, float Alpha = 1)
		{
		}
	}
}
