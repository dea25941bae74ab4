/*
 * Checks the game's server traffic from inside a running game. LoggedIn waits for a connection and
 * an access token and registers one static login listener, and ActAs switches the session to
 * another account, waiting for that login to succeed. Ask sends a request with a callback and
 * waits for the reply. Tests use a fresh "LVK|" plus GUID account to send messages, upload an army
 * or get a friend code, then switch back with the player's saved token. Static settings such as
 * the inbox polling minutes and the cloud-save flags are changed inside try blocks and reset in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using FendeMex;
using FendeMex.Network;
using FendeMex.Network.CloudSave;
using FendeMex.Network.Leaderboard;
using FendeMex.Network.Message_Manager;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.Network.PVP_Manager;
using FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling;
using FendeMex.PVPRaid.Oponent;
using FendeMex.Server;
using FendeMex.TownMenu.MessageDisplay;
using FendeMex.TownMenu.Options.OptionsSubScreen.LeaderboardView.LeaderBoardTableDisplay;
using Newtonsoft.Json;
using Spring.Comms;
using Spring.Comms.Interface;
using Spring.Comms.Request;
using Xunit;

// The game's own server requests, from its start, against the stand-in server on 127.0.0.1:11000.
[Collection("The game")]
public class ServerTests
{
    readonly GameRun run;
    public ServerTests(GameRun run) { this.run = run; }

    /// <summary>
    /// Keeps the latest successful login response. Failed logins are ignored, so ActAs waits only
    /// for a success.
    /// </summary>
    class Logins : SpringLoginInteface
    {
        public LoginResponse Last;
        public void LoginSucceded(LoginResponse inResponse) { Last = inResponse; }
        public void LoginFailed(Spring.Comms.ErrorDataPacket inErrorDataPacket) { }
    }
    /// <summary>
    /// Static, so the listener is registered with the comm manager only once even though each test
    /// gets a new instance.
    /// </summary>
    static Logins logins;

    // The running game's network manager, which the splash made.
    static PersistentNetworkManager Network
    {
        get
        {
            // Reads the non-public static Game.Instance, then the game's private network manager
            // field.
            object game = typeof(Microsoft.Xna.Framework.Game).GetProperty("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return (PersistentNetworkManager)typeof(Game1).GetField("persistentnetworkmanager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }
    }

    /// <summary>
    /// The player's Vikings UID with its social-type prefix added; the `has` result is dropped.
    /// </summary>
    string MyID { get { bool has; return SocialTypes.PrependReturn(SocialType.Vikings_UID, run.Player.socialData.GetThisUID(SocialType.Vikings_UID, out has)); } }

    // To the town menu, logged in by the game's LogInManager with the token it was given.
    void LoggedIn()
    {
        run.ToTownMenu();
        // Allows up to 20000 updates for the connection and the access token.
        Assert.True(run.RunUntil(() => SpringCommManager.Singleton.ConnectedToServer && !string.IsNullOrEmpty(run.Player.socialData.AccessToken), 20000));
        if (logins == null)
            SpringCommManager.Singleton.AddClientSpringComLoginInterface(logins = new Logins());
    }

    // The session acts for another account (as a second device would) and hands back its login.
    LoginResponse ActAs(string token, string id)
    {
        // Cleared first, so the wait below sees only the response to this login.
        logins.Last = null;
        SpringCommManager.Singleton.LoginWithGameAccount(token, id, SocialType.Vikings_UID);
        Assert.True(run.RunUntil(() => logins.Last != null && SpringCommManager.Singleton.ConnectedToServer, 2000));
        return logins.Last;
    }

    T Ask<T>(Func<RequestProcessed, bool> send) where T : class
    {
        object reply = null;
        // The callback stores the reply, and a null reply is replaced by a string. The wait then
        // ends and IsType fails, instead of the wait running out. The delegate's bool says whether
        // the request was sent.
        Assert.True(send(r => reply = r ?? "no reply"));
        Assert.True(run.RunUntil(() => reply != null, 2000));
        return Assert.IsType<T>(reply);
    }

    // Taps page through the message pop-up, then its OK button closes it.
    void ClosePopUp()
    {
        for (int tap = 0; tap < 10 && DuringMenuMessageDisplayManager.MessagePopUpIsActive; tap++)
        {
            run.Tap(new Microsoft.Xna.Framework.Vector2(512, 300));
            run.RunUntil(() => false, 40);
            // The OK tap's height moves with the screen ratio. For example, a multiplier of 1
            // gives y = 642.
            run.Tap(new Microsoft.Xna.Framework.Vector2(794, 562 + 80 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y));
            run.RunUntil(() => !DuringMenuMessageDisplayManager.MessagePopUpIsActive, 100);
        }
        // Fails if the pop-up is still open after 10 rounds.
        Assert.False(DuringMenuMessageDisplayManager.MessagePopUpIsActive);
    }

    [Fact]
    public void TheGameLogsInAtStartAndKeepsItsToken()
    {
        LoggedIn();
        Assert.True(new Player(0).LoadThisPlayer(false));
        // The stored player's token must come to match the live one within 200 updates.
        Assert.True(run.RunUntil(() => { var saved = new Player(0); saved.LoadThisPlayer(false); return saved.socialData.AccessToken == run.Player.socialData.AccessToken; }, 200));
    }

    [Fact]
    public void AMessageFromAnotherAccountShowsInTheMessageDisplayAndTheReplyReachesIt()
    {
        LoggedIn();
        // "N" formats the GUID as 32 hex digits without hyphens, giving a new account id for every
        // run.
        string me = MyID, token = run.Player.socialData.AccessToken, other = "LVK|" + Guid.NewGuid().ToString("N");

        // Logs in as the other account with an empty token.
        ActAs("", other);
        var hello = new MessageBase_GeneralAnnouncement(new List<string>() { "HELLO" }, "FROM THE OTHER");
        // SID is the other account, PLOH is the message's type name, and PLO is the message as
        // JSON.
        var package = new PixPackage() { SID = other, PT = "LVK_MSG", PLOH = hello.GetType().Name, PLO = JsonConvert.SerializeObject(hello) };
        // An empty REFAIL list is taken as the send having succeeded for the player's account.
        Assert.Empty(Ask<SendPixBoxPackageResponse>(done => SpringCommManager.Singleton.SendServerProcessedPackage(new List<string>() { me }, package, done)).REFAIL);
        // Switches back to the player with the saved token.
        ActAs(token, me);

        // The inbox poll comes due; the message display shows the announcement (after any other pending message).
        MessageManager.MinutesBetweenPollingInbox = 0;
        bool shown = false;
        try
        {
            for (int popup = 0; popup < 5 && !shown; popup++)
            {
                Assert.True(run.RunUntil(() => DuringMenuMessageDisplayManager.MessagePopUpIsActive, 2000));
                // The announcement counts as shown once no pending message has its heading.
                shown = !FendeMex.MessageDisplaySystem.PendingMessages.pendingmessages.Any(m => (m as MessageBase_GeneralAnnouncement)?.Heading == hello.Heading);
                ClosePopUp();
            }
        }
        finally { MessageManager.MinutesBetweenPollingInbox = 2; }
        Assert.True(shown);
        // After display, the player's inbox on the server is empty.
        Assert.Empty(Ask<GetInboxResponse>(done => SpringCommManager.Singleton.DoRequest<GetInboxResponse>(new GetInbox() { PID = me }, done)).PMSG);

        // The recipient is given without its prefix, along with its social type.
        run.Player.playermessagemanager.AddNewMessageToSend(new MessageBase_GeneralAnnouncement(new List<string>() { "HI" }, "REPLY"), SocialTypes.StripPrepend(other), SocialType.Vikings_UID);
        Assert.True(run.RunUntil(() => run.Player.playermessagemanager.messagesToSend.Count == 0, 2000));
        var inbox = Ask<GetInboxResponse>(done => SpringCommManager.Singleton.DoRequest<GetInboxResponse>(new GetInbox() { PID = other }, done));
        // The other account's inbox must hold exactly one message.
        var got = Assert.Single(inbox.PMSG);
        Assert.Equal("MessageBase_GeneralAnnouncement", got.PLOH);
        Assert.Equal("REPLY", JsonConvert.DeserializeObject<MessageBase_GeneralAnnouncement>(got.PLO).Heading);
    }

    [Fact]
    public void AHeroSoulsMessageGivesItsSoulsOnceAndItsPopUpCloses()
    {
        run.ToTownMenu();
        ClosePopUp();
        // Clears pending messages, if the list exists, so that only the souls message shows.
        FendeMex.MessageDisplaySystem.PendingMessages.pendingmessages?.Clear();
        int souls = run.Player.inventory.GetHeroSouls(false);
        FendeMex.MessageDisplaySystem.PendingMessages.AddNewmessage(new Message_GiveSS(5, new List<string>() { "SOULS" }), run.Player);
        Assert.True(run.RunUntil(() => DuringMenuMessageDisplayManager.MessagePopUpIsActive, 2000));
        ClosePopUp();
        // The pop-up must not come back within 100 updates.
        Assert.False(run.RunUntil(() => DuringMenuMessageDisplayManager.MessagePopUpIsActive, 100));
        // The balance must rise by 15.
        Assert.Equal(souls + 15, run.Player.inventory.GetHeroSouls(false));
    }

    [Fact]
    public void TheGameSavesToTheServersCloudAndLoadsItBack()
    {
        LoggedIn();
        var network = Network;
        int lost = run.Player.stats.SinglePlayerGamesLost;
        Assert.True(network.SaveToTheCloud(run.Player));
        Assert.True(run.RunUntil(() => !CloudSaveNetworkManager.IsWaitingForServer_ForSomethingToDoWthCloudSave, 2000));
        Assert.Equal(ServerRequestErrorType.NoError_EverythingIsGreat, CloudSaveNetworkManager.errorFromCloudSave);

        // Cleared before the load, so the string checked below is the one just downloaded.
        CloudSaveNetworkManager.CloudSaveString = null;
        Assert.True(network.loadfromthecloud(run.Player));
        Assert.True(run.RunUntil(() => !CloudSaveNetworkManager.IsWaitingToCompleteLoadFromCloud, 2000));
        Assert.Equal(ServerRequestErrorType.NoError_EverythingIsGreat, CloudSaveNetworkManager.errorFromCloudSave);
        var loaded = new Player(0);
        loaded.LoadThisPlayerFromCloudSave(CloudSaveNetworkManager.CloudSaveString);
        // The downloaded save must carry the same losses count as the player who saved it.
        Assert.Equal(lost, loaded.stats.SinglePlayerGamesLost);
    }

    [Fact]
    public void ACloudLoadWithNoSaveOnTheServerIsReportedAsNoneFound()
    {
        LoggedIn();
        // Loads for a new Player(0) and expects the server to report that no save was found.
        Assert.True(Network.loadfromthecloud(new Player(0)));
        try
        {
            Assert.True(run.RunUntil(() => !CloudSaveNetworkManager.IsWaitingToCompleteLoadFromCloud, 2000));
            Assert.Equal(ServerRequestErrorType.NoCloudSaveWasFoundToDownload, CloudSaveNetworkManager.errorFromCloudSave);
            Assert.True(LiveStats.CloudSaveFailedDidNotExist);
        }
        finally { LiveStats.CloudSaveFailedDidNotExist = false; }
    }

    [Fact]
    public void AMessageToAnAccountTheServerDoesNotKnowStaysQueuedToBeSentAgain()
    {
        LoggedIn();
        var queue = run.Player.playermessagemanager.messagesToSend;
        // A random recipient the server does not know.
        run.Player.playermessagemanager.AddNewMessageToSend(new MessageBase_GeneralAnnouncement(new List<string>() { "HI" }, "LOST"), Guid.NewGuid().ToString("N"), SocialType.Vikings_UID);
        var message = queue.Last();
        try
        {
            Assert.True(run.RunUntil(() => message.IsSending, 200));
            DateTime first = message.TimeSent;
            // A change in TimeSent shows the message was sent again, and it must still be in the
            // queue.
            Assert.True(run.RunUntil(() => message.TimeSent != first, 200));
            Assert.Contains(message, queue);
        }
        finally { queue.Remove(message); }
    }

    [Fact]
    public void TheGameUploadsItsArmyAndFetchesAnotherPlayersArmy()
    {
        LoggedIn();
        // Armies go up only for a Selvanex account.
        new OptionsTests(run).SignedIn();
        var player = run.Player;
        string me = MyID, token = player.socialData.AccessToken, other = "LVK|" + Guid.NewGuid().ToString("N");
        // Waits up to 100 updates for the PVP manager.
        Assert.True(run.RunUntil(() => Network.networkpvpManager != null, 100));
        var pvp = Network.networkpvpManager;
        // Another player uploads its army.
        ActAs("", other);
        PlayerPVP_LocalPlayerStatusUpdateResponse uploaded = null;
        // Uploads as the other account, using the player's own army and inventory data.
        new DoUploadArmy(player, new PlayerPVP_LocalPlayerStatusUpdate() { UpdateArmy = true, PlayerArmyData = PVP_SeralizationHandler.SetArmyString(player), UpdateDB = true, PlayerIventory = PVP_SeralizationHandler.ConvertPlayerIventory(player) }, r => uploaded = r);
        Assert.True(run.RunUntil(() => uploaded != null, 2000));
        Assert.Equal(ServerRequestErrorType.NoError_EverythingIsGreat, uploaded.errortype);
        ActAs(token, me);

        // Then the player uploads as themselves.
        pvp.UploadMyArmy(player, true, true);
        Assert.True(run.RunUntil(() => !pvp.WaitingToCompleteUploadOfPlayersLocalArmyData, 2000));
        Assert.Equal(ServerRequestErrorType.NoError_EverythingIsGreat, pvp.ArmyUploadResponse.errortype);

        pvp.GetSpecificOpponentFromServer(SocialTypes.StripPrepend(other));
        Assert.True(run.RunUntil(() => !pvp.WaitingForOpponentArmyData, 2000));
        Assert.Equal(ServerRequestErrorType.NoError_EverythingIsGreat, pvp.playerPVPResponse.errortype);
        // The fetched opponent must be the other account, compared without its prefix.
        Assert.Equal(SocialTypes.StripPrepend(other), OponentManager.currentoponent.Viking_UID);
    }

    [Fact]
    public void ARelicSmashLeavesTheMessagesWaitingInThePlayersInbox()
    {
        LoggedIn();
        // the smash goes out under the player's Facebook id
        new OptionsTests(run).SignedIn();
        string me = MyID;
        // PLO is an empty JSON object.
        var package = new PixPackage() { SID = me, PT = "LVK_MSG", PLOH = "MessageBase_GeneralAnnouncement", PLO = "{}" };
        // A polling interval of 1000 keeps the game from reading the inbox during the test;
        // finally puts it back to 2.
        MessageManager.MinutesBetweenPollingInbox = 1000;
        try
        {
            Assert.Empty(Ask<SendPixBoxPackageResponse>(done => SpringCommManager.Singleton.SendServerProcessedPackage(new List<string>() { me }, package, done)).REFAIL);
            FendeMex.Network.PVP.DestroyRelicResponse smashed = null;
            new DoSmashRelics(new FendeMex.Network.PVP.DestroyRelicRequest(0, 1, "", "friend-uid"), (r, p, w, relic, race, uid) => smashed = r, run.Player, false);
            Assert.True(run.RunUntil(() => smashed != null, 2000));
            // After the smash, exactly one message remains in the inbox.
            Assert.Single(Ask<GetInboxResponse>(done => SpringCommManager.Singleton.DoRequest<GetInboxResponse>(new GetInbox() { PID = me }, done)).PMSG);
        }
        finally { MessageManager.MinutesBetweenPollingInbox = 2; }
    }

    [Fact]
    public void TheGameGetsItsFriendCodeAndAddsAFriendByTheirs()
    {
        LoggedIn();
        // A Selvanex sign-in makes the game ask for its own code.
        new OptionsTests(run).SignedIn();
        var player = run.Player;
        bool has = false;
        // Waits up to 2000 updates for the player's friend code to be stored.
        Assert.True(run.RunUntil(() => { player.socialData.GetThisUID(SocialType.FriendCode, out has); return has; }, 2000));
        string me = MyID, token = player.socialData.AccessToken, other = "LVK|" + Guid.NewGuid().ToString("N");
        string code = null;
        ActAs("", other);
        new DoGetFCodeRequest(new FendeMex.Network.SignInContainer.GetMyFriendCodeRequest(), (r, p) => code = r.FriendCode, player);
        Assert.True(run.RunUntil(() => code != null, 2000));
        ActAs(token, me);
        // The other account's code must differ from the player's own.
        Assert.NotEqual(code, player.socialData.GetThisUID(SocialType.FriendCode, out has));

        // The friend code screen's look-up; the found friend is sorted in beside one whose name never came.
        player.friendslist.friends.Insert(0, new Friend_tlv());
        player.livestats.FriendCodeToFind = code;
        player.livestats.FindMyFriendWithACode = true;
        // Waits for the look-up to finish, then requires it to have succeeded.
        Assert.True(run.RunUntil(() => FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode.Wait.WaitFriend.WaitComplete, 2000));
        Assert.True(FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.FriendCode.Wait.WaitFriend.FriendAddedOK);
        Assert.Contains(SocialTypes.StripPrepend(other), player.friendslist.GetAllFreindsVikingUIDS());
    }

    [Fact]
    public void APostedScoreIsListedInTheLeaderboardView()
    {
        LoggedIn();
        var player = run.Player;
        // A random score between 100000 and 199999 makes this post easy to find in the list.
        int score = new Random().Next(100000, 200000);
        SubmitToLeaderBoardResponse posted = null;
        var pair = player.socialData.GetBestSocialID();
        new DoAddUpdateToLeaderBoard((r, p) => posted = r, new SubmitToLeaderBoardRequest(pair.Social_UID, pair.socialsignintype, score, player.stats.GetCS(), -1), player);
        Assert.True(run.RunUntil(() => posted != null, 2000));
        Assert.Equal(ServerRequestErrorType.NoError_EverythingIsGreat, posted.errortype);

        // The leaderboard view opens on friends, then switches to all players and waits for them.
        var view = new TableDisplayHandler(player, LEADERBOARDTYPE.Friends);
        view.Switch(LEADERBOARDTYPE.AllPlayers, player);
        // Each wait step updates the view by 0.05 until it stops waiting for the download.
        Assert.True(run.RunUntil(() => { view.UpdateTableDisplayHandler(0.05f, LEADERBOARDTYPE.AllPlayers, player); return !view.WAITING_ForleaderboardsToDownload; }, 2000));
        Assert.Contains(player.livestats.GloballeaderboardentriesAroundMe, e => e.Score == score && e.UserID == SocialTypes.StripPrepend(MyID));
        var rows = (System.Collections.IList)typeof(TableDisplayHandler).GetField("tableentries", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
        // The view shows one table row for each entry around the player.
        Assert.Equal(player.livestats.GloballeaderboardentriesAroundMe.Count, rows.Count);
    }

    [Fact]
    public void AScreenChangeAndABattleEndReachTheAnalyticsStandIn()
    {
        run.ToTownMenu();
        // MainActivity's analytics set-up.
        AnalyticsWrapper.GameFlags.SetUpAnalyticsWrapper(AnalyticsWrapper.ServiceType.AppCenter, AnalyticsWrapper.ServiceType.FireBase);
        AnalyticsWrapper.AnalyticsInit.InitializeAnalyticsWrapper(null, null, false);
        var log = new StringWriter();
        var console = Console.Out;
        // Sends console output to a string writer so the logged lines can be checked; finally
        // restores the console.
        Console.SetOut(log);
        try
        {
            // Starting a fade toward MenuSetUp makes a screen change that gets logged.
            Game1.screenfade.BeginFade(true);
            Game1.nextgamestate = GameState.MenuSetUp;
            run.RunUntil(() => log.ToString().Contains("[Firebase] screen "), 400);
            FendeMex.Annalytics.gpgs.Gpgs_Battle.LostASeaBattle(run.Player);
            FendeMex.Annalytics.gpgs.Gpgs_Battle.LostAPVPBattle(run.Player);
        }
        finally { Console.SetOut(console); }
        Assert.Contains("[Firebase] screen ", log.ToString());
        Assert.Contains("[Firebase] event LostASeaBattle", log.ToString());
        // a PVP loss counts PVP losses, not land ones
        Assert.Contains("[Firebase] event LostAPVPBattle {PVPBattlesLost=", log.ToString());
    }
}
