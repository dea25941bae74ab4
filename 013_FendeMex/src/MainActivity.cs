using Android.Content;
using Android.OS;

namespace FendeMex
{
    /// <summary>
    /// The activity the Android OS starts: sets up what the libraries need from an activity, then
    /// runs the game.
    /// </summary>
    public class MainActivity : Microsoft.Xna.Framework.AndroidGameActivity
    {
        /// <summary>
        /// The running activity, for the code that needs one.
        /// </summary>
        internal static MainActivity Instance;
        /// <summary>
        /// Cover picture of a cloud save.
        /// </summary>
        internal static Android.Graphics.Bitmap saveBitmap1;

        Game1 game;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Instance = this;

            // Crashes go to App Center, events and screen views to Firebase.
            AnalyticsWrapper.GameFlags.SetUpAnalyticsWrapper(AnalyticsWrapper.ServiceType.AppCenter, AnalyticsWrapper.ServiceType.FireBase);
            AnalyticsWrapper.AnalyticsInit.InitializeAnalyticsWrapper(this, this, true);
            SEngine.Utils.ConnectivityChecker.Init(this);
            new GooglePlayServices.GooglePlayServicesManager(this);
            BrasaVel.SocialManager.InitializeFacebookSDK(this);
            // The mediation key is the publisher's own and is not held here.
            SpringAdvert.AdvertManager_Android.Initialize(this, "");

            game = new Game1();
            game.Run();
        }

        protected override void OnResume()
        {
            base.OnResume();
            SpringAdvert.AdvertManager_Android.OnAppResume();
        }

        /// <summary>
        /// Opens the mail app on a new mail to support, with the given body.
        /// </summary>
        public void PopEmail(string Body)
        {
            BrasaVel.Email_Sender.SendEmail("Support", Body, "support@gamestudio.example", this);
        }
    }
}
