/*
 * Sets up the engine's shared static state and opens external links on Android.
 * InitializeSengineRendering stores the graphics manager and window for Orientation, hooks the
 * orientation event and sets the landscape flag from the back buffer. InitializeSEngine then sets
 * the platform, reads the back-buffer size, derives the screen ratios and places the camera.
 * SetUpScreenRatio reads Orientation.IsLandscape, so the rendering step should run first or the
 * ratio pass picks the wrong branch. AppStoreLinker maps an ExternalLinks value to a URL and hands
 * it to LaunchBrowser.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Lerp;
using SEngine.Objects;
using SEngine.Rendering;


namespace SEngine
{
    public class Initialization
    {
   public static void InitializeSengineRendering(GraphicsDeviceManager graphicsDeviceManager, GameWindow gameWindow) { 
		 SplitScreenControler.InitializeSplitScreen (graphicsDeviceManager);
		Orientation.refGraphicsDeviceManager = graphicsDeviceManager;
		Orientation.AttachOrientationListener (gameWindow);
		// The flag has to be set here because no orientation event has fired yet, and later ratio
		// work branches on it.
		Orientation.UpdateOrientationLandscapeFlagNow (Orientation.refGraphicsDeviceManager.GraphicsDevice);
	}
        public static void InitializeSEngine(GraphicsDevice GraphicsDevice)
        {
		Flags.SetPlatform();
			SEngine.Objects.FlashingAlpha.InitializeFlashing();
              GetScreenResolution(GraphicsDevice); 
	   //custom zoom origin for screen
	    Sengine.ZoomOrigin = Sengine.ReferenceScreenRes * 0.5f; 
	   // X and Y are the camera's world position and Z is its zoom, so the camera starts at the
	   // origin at zoom 1. The current value is set equal to the target, so there is no opening
	   // movement.
	   Sengine.TargetWorldOriginandScale = new Vector3(0,0,1); 
	   Sengine.WorldOriginandScale = Sengine.TargetWorldOriginandScale; 
		Sengine.CameraLerper = new LerpHandler_Vector3();
		// Both vector arguments are the starting camera value, so the lerper begins at rest.
		Sengine.CameraLerper.SetLerp(true,Sengine.WorldOriginandScale,Sengine.WorldOriginandScale,3.0f);

                // The two values are reciprocals: 1.7777778 × 0.5625 ≈ 1.
                Sengine.BaseUpwardsDifferentialBetweenRotations = 1.7777778f;//it's the same
		Sengine.BaseDownwardsDifferentialBetweenRotations = .5625f;

		Sengine.X_YMultiplier_ForcreatingSomething768X1024_AndExpectingItToBeTheFullScreenInPortrait = new Vector2(1.3333334f, .75f);

    }
        public static void GetScreenResolution(GraphicsDevice GraphicsDevice)
        //used by screen ratio and orientation I think
        {
		    // The stored size feeds every Reposition and Rescale call. The ratios are recomputed
		    // straight after, so they always match the size just read.
		    Game1.ScreenResolution = new Vector2(GraphicsDevice.PresentationParameters.BackBufferWidth, GraphicsDevice.PresentationParameters.BackBufferHeight);
            RenderMath.SetUpScreenRatio();
        }

    }



	public class AppStoreLinker
{
		static Android.Content.Intent intent;

		public static void OpenAppStore(ExternalLinks link, bool IsRatingPopup = false)
    {

		if (link == ExternalLinks.AldezoWebsite) {

			LaunchBrowser ("http://www.studio-home.example");
		} else if (link == ExternalLinks.AldezoFacebook) {

		LaunchBrowser ("https://www.facebook.com/pages/example-page/000000000000000");
		} else if(link == ExternalLinks.AldezoFacebookInNativeApp)
		{
			var Buri = Android.Net.Uri.Parse("fb://profile/000000000000000");
			 intent = new Android.Content.Intent (Android.Content.Intent.ActionView, Buri);

		} else if (link == ExternalLinks.HiraganaPixelParty) {

			LaunchBrowser ("http://game-site.example/");
		} 
		else if (link == ExternalLinks.Nuclien)  
			{
					
			}  else if (link == ExternalLinks.SpaceLift) {


			} else if (link == ExternalLinks.TinyDiceDungeon) {


			LaunchBrowser ("https://play.google.com/store/apps/details?id=com.examplepublisher.mobile.tinydicedungeon.google");
				} 
		else if (link == ExternalLinks.TheLastVikings) 
			{
			LaunchBrowser ("https://play.google.com/store/apps/details?id=com.aldezo.thelastvikings");
			} else if (link == ExternalLinks.AtomicTestPilot) {


			} else if (link == ExternalLinks.CampaignClicker) {

			LaunchBrowser ("https://play.google.com/store/apps/details?id=com.aldezo.campaignclicker");
				} else if (link == ExternalLinks.DesertIslandFishing) {
			LaunchBrowser ("https://play.google.com/store/apps/details?id=com.aldezo.desertislandfishing");
				} else if (link == ExternalLinks.NuclienRush) {


				} else if (link == ExternalLinks.PrisonPlanet) {
			LaunchBrowser ("https://play.google.com/store/apps/details?id=com.aldezo.prisonplanet");
				} else if (link == ExternalLinks.TinyDecksAndDungeons) {
			LaunchBrowser ("https://play.google.com/store/apps/details?id=com.aldezo.dnd");
				} else if (link == ExternalLinks.MoreGames) {
			LaunchBrowser ("market://search?q=pub:Aldezo Ltd.");
	}
		}

		public static void LaunchBrowser(string URL)
		{
			// A null or empty URL returns without building an intent.
			if (string.IsNullOrEmpty(URL))
				return;

			// Any exception while starting the view intent is caught, so a link that can't be
			// opened does nothing and the game keeps running.
			try
			{
				
				var browserIntent = new Android.Content.Intent(Android.Content.Intent.ActionView);
				browserIntent.SetData(Android.Net.Uri.Parse(URL));
				((Android.App.Activity)Android.App.Application.Context).StartActivity(browserIntent);
			}
			catch (Exception)
			{
			}
		}


}
}
