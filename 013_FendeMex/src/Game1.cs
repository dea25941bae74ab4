using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace FendeMex
{
    /// <summary>
    /// The game: holds the statics the screens read and drives GameStateManager every frame,
    /// starting at SplashSetUp.
    /// </summary>
    class Game1 : Microsoft.Xna.Framework.Game
    {
        internal static Random Rnd = new Random();
        internal static Rectangle WHitePixelRect = new Rectangle(0, 0, 1, 1);
        internal static GameState gamestate = GameState.SplashSetUp;
        internal static GameState nextgamestate = GameState.SplashSetUp;
        internal static GameState Previousnextgamestate = GameState.None;
        internal static TimeManager.DateTimeManager timemanager;
        internal static SEngine.ScreenFade screenfade;
        internal static ContentManager SFXMngr;
        internal static ContentManager MusicMngr;
        internal static int VersionNumber = 61;
        internal static Iap.IAPManager iapmanager;
        internal static Iap.IAP_RealMoneyCostHolder iaprealcostholder;
        internal static Iap.PurchaseOverlay purchaseoverlay;
        internal static SignIn.SigninController signincontroller;
        internal static Network.MessageSystem messagesystem;
        internal static Economy.LevelUpCost levelupcosts;
        internal static FendeMex.Game.CLSColour ClsCLR;
        internal static bool IsPlayingLandBattle;
        internal static bool IsLoadingNewGameFromCloudSave;
        internal static bool BlockTownMessages;
        internal static bool ForceGameQuit;
        internal static int PVPPercentX4 = 40;
        internal static int NemesisPercentX4 = 40;
        internal static float PVP_AllyRed = 0.5f;

        /// <summary>
        /// The local account: the game's own ids are kept under its social type.
        /// </summary>
        internal static class sLocal
        {
            internal static Spring.Comms.SocialType SocialType = Spring.Comms.SocialType.Vikings_UID;
        }

        GraphicsDeviceManager graphics;
        SpriteBatch pointspritebatch;
        SpriteBatch bilinearspritebatch;
        SpriteBatch frontlayerpointspritebatch;
        internal Player[] players;
        GameStateManager gamestatemanager;
        Network.PersistentNetworkManager persistentnetworkmanager;
        Events.CurrentEvent.EventHolder eventholder;
        Events.OfflineEvents.OfflineEventScheduler offlineeventscheduler;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1024;
            graphics.PreferredBackBufferHeight = 768;
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
        }

        protected override void Initialize()
        {
            base.Initialize();
            SEngine.Initialization.InitializeSengineRendering(graphics, Window);
            SEngine.Initialization.InitializeSEngine(GraphicsDevice);
        }

        protected override void LoadContent()
        {
            pointspritebatch = new SpriteBatch(GraphicsDevice);
            bilinearspritebatch = new SpriteBatch(GraphicsDevice);
            frontlayerpointspritebatch = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointspritebatch = pointspritebatch;

            SFXMngr = new ContentManager(Services, Content.RootDirectory);
            MusicMngr = new ContentManager(Services, Content.RootDirectory);

            GameData.GameVariables.InitializeGameVariables(ref players);
            SEngine.Game1.Rnd = Rnd;
            Utility.Debugging.Init(WHitePixelRect);
            purchaseoverlay = new Iap.PurchaseOverlay();
            AssetContainer.LoadAssets(Content);
            SEngine.Localization.Localization.SetupLocalization((int)players[0].GetLanguage(), 2937, (int)SEngine.Localization.Language.Language_MAX, System.Enum.GetNames(typeof(SEngine.Localization.Language)), "Languages");
            Font.FontHolder.InitializeFonts(Content, players[0].GetLanguage());

            gamestatemanager = new GameStateManager();
            offlineeventscheduler = new Events.OfflineEvents.OfflineEventScheduler();
            gamestate = nextgamestate = GameState.SplashSetUp;
        }

        protected override void Update(GameTime gameTime)
        {
            float DeltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (ForceGameQuit)
            {
                Exit();
                return;
            }

            players[0].UpdateVikingPlayer(DeltaTime);
            ClsCLR.UpdateCLSColour(DeltaTime);

            // The offline event is built once the time manager exists, which the splash makes.
            if (eventholder == null && timemanager != null)
            {
                offlineeventscheduler.SetUpOffLineEvents(ref eventholder);
            }
            // The server's answers reach their requests' callbacks here, on the game's thread.
            Spring.Comms.SpringCommManager.Singleton.PumpAndDump();
            if (persistentnetworkmanager != null)
            {
                persistentnetworkmanager.UpdatePersistentNetworkManager(players[0], ref eventholder);
            }

            gamestatemanager.UpdateGameStateManager(DeltaTime, ref players, Content, ref persistentnetworkmanager, ref eventholder, ref offlineeventscheduler);

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(new Color(ClsCLR.GetColourAsVector3()));

            // The bilinear batch holds the far layers, so it is ended first and drawn under the rest.
            bilinearspritebatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp);
            pointspritebatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp);
            frontlayerpointspritebatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp);
            gamestatemanager.DrawGameStateManager(pointspritebatch, bilinearspritebatch, frontlayerpointspritebatch, players[0]);
            bilinearspritebatch.End();
            pointspritebatch.End();
            frontlayerpointspritebatch.End();

            base.Draw(gameTime);
        }
    }
}
