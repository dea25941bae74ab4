/*
 * Tracks whether the back buffer is landscape and turns window orientation events into a one-frame
 * flip signal. The event handler and SetRotationToFlipNextFrame only set a pending flag.
 * UpdateRotation consumes that flag once the back-buffer size agrees with the new orientation,
 * then rereads the resolution and recomputes the ratios. AttachOrientationListener must run before
 * CurrentDisplayOrientation is read, because that property uses the stored window.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace SEngine
{
	public class Orientation
	{
		internal static bool WaitingToFlipBoolean = false;
		public static bool IsLandscape{ get; set;}

        public static bool RotationFlippedThisFrame { get; private set; }//gets reupdated every frame, to not spam the respond, it's a limited time event

		internal static GameWindow refGameWindow;
		internal static GraphicsDeviceManager refGraphicsDeviceManager;
		public static void SetRotationToFlipNextFrame()
		{WaitingToFlipBoolean = true;}
        public static void SetRotationFlippedThisFrame(bool SetTrue)
        {RotationFlippedThisFrame = SetTrue;}
		public DisplayOrientation CurrentDisplayOrientation{
			get{ 
				return refGameWindow.CurrentOrientation;
			}

		}
		public static void AttachOrientationListener(GameWindow _gameWindow)

		{
			refGameWindow = _gameWindow;
	
			refGameWindow.OrientationChanged += OnOrientationChanged;
		}
		public static void UpdateOrientationLandscapeFlagNow(GraphicsDevice _graphicsDevice){
			// A square back buffer counts as landscape, because only width strictly below height
			// gives portrait.
			if (_graphicsDevice.PresentationParameters.BackBufferWidth < _graphicsDevice.PresentationParameters.BackBufferHeight) {
				IsLandscape = false;
			} else {
				IsLandscape = true;
			}
		}
		static void OnOrientationChanged(object sender, EventArgs e)

		{
			WaitingToFlipBoolean = true;
		}

		/// <summary>
		/// RotationFlippedThisFrame is cleared at the start of each call, so it is true only on the
		/// call that consumes a pending flip.
		/// </summary>
		internal static	void UpdateRotation(GraphicsDevice _graphicsDevice)
		{


            RotationFlippedThisFrame = false;
			if (WaitingToFlipBoolean == true) {
				// The flip waits until the buffer has really changed shape. If it was landscape,
				// it waits for width ≤ height; otherwise it waits for width ≥ height. Until then
				// the flag stays pending and this check repeats on later calls.
				if (IsLandscape == true) {
					if (_graphicsDevice.PresentationParameters.BackBufferWidth <= _graphicsDevice.PresentationParameters.BackBufferHeight) {
				WaitingToFlipBoolean = false;
                        RotationFlippedThisFrame = true;
						Initialization.GetScreenResolution(_graphicsDevice);
							UpdateOrientationLandscapeFlagNow (_graphicsDevice);
						RenderMath.SetUpScreenRatio ();
					}
				} else if (_graphicsDevice.PresentationParameters.BackBufferWidth >= _graphicsDevice.PresentationParameters.BackBufferHeight) {
					WaitingToFlipBoolean = false;
                    RotationFlippedThisFrame = true;
                    Initialization.GetScreenResolution(_graphicsDevice);
							UpdateOrientationLandscapeFlagNow (_graphicsDevice);
						RenderMath.SetUpScreenRatio ();
				}
			} else {
				if (RotationFlippedThisFrame == true) {
					RotationFlippedThisFrame = false;
				}
			}
				// Runs on every call, so IsLandscape follows the buffer even when no orientation
				// event was raised.
				UpdateOrientationLandscapeFlagNow(_graphicsDevice);
		}
	}

}
