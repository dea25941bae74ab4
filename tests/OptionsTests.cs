using System;
using System.Collections.Generic;
using System.Reflection;
using FendeMex;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Options;
using FendeMex.TownMenu.Options.owls;
using FendeMex.TownMenu.Options.OptionsSubScreen;
using FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.SubScreenIcons;
using Microsoft.Xna.Framework;
using Spring.Comms;
using Spring.Comms.Request;
using Xunit;

[Collection("The game")]
[TestCaseOrderer("InDeclaredOrder", "Tests")]
public class OptionsTests
{
    readonly GameRun run;
    public OptionsTests(GameRun run) { this.run = run; }

    static object Field(object o, string name) { return GameRun.Field(o, name); }

    /// <summary>Follows the named fields; null where one is not set.</summary>
    static object Path(object o, params string[] names) { return GameRun.Field(o, names); }

    OptionsManager Options { get { return (OptionsManager)Path(run, "game", "gamestatemanager", "menumanager", "optionsmanager"); } }
    SubScreenManager SubScreen { get { return (SubScreenManager)Field(Options, "subscreenmanager"); } }

    /// <summary>The town's shortcut to the options screen, then the owls fly in.</summary>
    void ToOptions()
    {
        run.ToTownMenu();
        TownShortcut_OverrideManager.ForceToThisMenuState = MenuState.Options;
        Assert.True(run.RunUntil(() => menuStateManager.menustate == MenuState.Options, 200));
        run.RunUntil(() => false, 60);
    }

    void TapOwl(OwlButtonType type)
    {
        OwlButton owl = ((List<OwlButton>)Path(Options, "owlmanager", "owlbuttons")).Find(o => o.owlbuttontype == type);
        run.Tap(owl.vLocation + new Vector2(owl.DrawRect.Width, owl.DrawRect.Height) * owl.scale / 2);
    }

    /// <summary>Steps until the open sub-screen has closed and the options screen took back its input.</summary>
    void AssertReturns()
    {
        Assert.True(run.RunUntil(() => !SubScreen.IsActive && !OptionsManager.IsInSubMenu, 400));
    }

    [Fact]
    public void SoundOptionsSetTheVolumesAndLanguageAndTheyComeBackFromTheSave()
    {
        ToOptions();
        TapOwl(OwlButtonType.SoundOptions);
        Assert.True(SubScreen.IsActive);
        run.RunUntil(() => false, 60);
        float music = FendeMex.Audio.MusicManager.MusicVol, sfx = FendeMex.Audio.SoundEffectsManager.SFXVolume;
        run.Tap(new Vector2(768, 450));
        run.Tap(new Vector2(768, 200));
        Assert.NotEqual(music, FendeMex.Audio.MusicManager.MusicVol);
        Assert.NotEqual(sfx, FendeMex.Audio.SoundEffectsManager.SFXVolume);
        music = FendeMex.Audio.MusicManager.MusicVol; sfx = FendeMex.Audio.SoundEffectsManager.SFXVolume;

        // The language button, the Chinese flag, OK, back.
        run.Tap(new Vector2(768, 625));
        run.RunUntil(() => false, 60);
        run.Tap(new Vector2(712, 384));
        run.RunUntil(() => false, 40);
        run.Tap(new Vector2(874, 675));
        Assert.Equal(SEngine.Localization.Language.Chinese_Simplified, run.Player.GetLanguage());
        Assert.Equal((int)SEngine.Localization.Language.Chinese_Simplified, SEngine.Localization.Localization.GetLanguage());
        Assert.Contains(AssetContainer.RevisedPixelFont.FontBases, f => f.CharacterSet == SEngine.CharSet.CJK && f.Texture != null);
        run.Tap(new Vector2(150, 675));
        run.RunUntil(() => false, 60);

        // A tap on the left leaves, saving the changed volumes.
        run.Tap(new Vector2(300, 300));
        AssertReturns();
        FendeMex.Audio.MusicManager.MusicVol = FendeMex.Audio.SoundEffectsManager.SFXVolume = 0.5f;
        Player loaded = new Player(0);
        Assert.True(loaded.LoadThisPlayer(false));
        Assert.Equal(SEngine.Localization.Language.Chinese_Simplified, loaded.GetLanguage());
        Assert.Equal(music, FendeMex.Audio.MusicManager.MusicVol);
        Assert.Equal(sfx, FendeMex.Audio.SoundEffectsManager.SFXVolume);

        run.Player.SetLanguage(SEngine.Localization.Language.English);
        SEngine.Localization.Localization.SetUserLanguage(SEngine.Localization.Language.English);
        SEngine.Localization.Localization.ReloadLocalization();
    }

    [Fact]
    public void TheSupportOwlHandsTheSupportEmailToTheActivity()
    {
        MainActivity.Instance = MainActivity.Instance ?? new MainActivity();
        ToOptions();
        TapOwl(OwlButtonType.Support);
        object support = Field(SubScreen, "supportmanager");
        Assert.True(run.RunUntil(() => !(bool)Field(support, "bringOwlOn") && SEngine.Sengine.WorldOriginMovementThisFrame == Vector2.Zero, 400));
        run.RunUntil(() => false, 40);
        FendeMex.TownMenu.Options.OptionsSubScreen.Support.EmailOwl emailowl = (FendeMex.TownMenu.Options.OptionsSubScreen.Support.EmailOwl)Field(support, "emailOwl");
        run.Tap(emailowl.vLocation + new Vector2(emailowl.DrawRect.Width, emailowl.DrawRect.Height) * emailowl.scale / 2);

        Android.Content.Intent chooser = MainActivity.Instance.StartedIntent;
        Assert.Equal(Android.Content.Intent.ActionChooser, chooser.Action);
        Assert.Equal(Android.Content.Intent.ActionSend, chooser.Target.Action);
        Assert.Equal("support@gamestudio.example", chooser.Target.Extras.GetString(Android.Content.Intent.ExtraEmail));
        // The body carries the player's id for support.
        bool has;
        Assert.Contains("identifier number is " + run.Player.socialData.GetThisUID(SocialType.Local, out has), chooser.Target.Extras.GetString(Android.Content.Intent.ExtraText));
        Assert.True(has);
        AssertReturns();
    }

    [Fact]
    public void TheLeaderboardTableIsBuiltFromThePlayersFriendsBoard()
    {
        ToOptions();
        Assert.True(run.RunUntil(() => Spring.Comms.SpringCommManager.Singleton.ConnectedToServer));
        run.Player.livestats.Friendleaderboardentries = new List<FendeMex.Network.Leaderboard.LeaderBoardEntry> { new FendeMex.Network.Leaderboard.LeaderBoardEntry(20, "Bera", "u1", Spring.Comms.SocialType.Vikings_UID), new FendeMex.Network.Leaderboard.LeaderBoardEntry(10, "Ulf", "u2", Spring.Comms.SocialType.Vikings_UID) };
        TapOwl(OwlButtonType.Leaderboards);
        object table = Path(SubScreen, "leaderboardsmanager", "tabledisplay");
        Assert.Equal(2, ((System.Collections.ICollection)Field(table, "tableentries")).Count);
        Assert.False((bool)Field(table, "WAITING_ForleaderboardsToDownload"));
        run.RunUntil(() => false, 60);
        run.Tap(new Vector2(150, 715));
        AssertReturns();
    }

    [Fact]
    public void TheAchievementGridHasAnIconForEachOfThePlayersAchievements()
    {
        ToOptions();
        // Ten days checked in earn the first check-in badge when the screen opens.
        run.Player.checkInSystem.TotalUniqueDaysCheckedIn = 10;
        TapOwl(OwlButtonType.Achievements);
        object grid = Path(SubScreen, "achievementdisplaymanager", "achievementgrid");
        System.Collections.IList icons = (System.Collections.IList)Field(grid, "achievementicons");
        Assert.Equal(run.Player.achievements.achievemnts_Statuses.Length, icons.Count);
        Assert.True(run.Player.achievements.achievemnts_Statuses[6].HasBeenEarned);
        for (int i = 0; i < icons.Count; i++)
            Assert.Equal(!run.Player.achievements.achievemnts_Statuses[i].HasBeenEarned, (bool)Field(icons[i], "IsLocked"));
        run.RunUntil(() => false, 80);
        run.Tap(new Vector2(150, 675));
        AssertReturns();
    }

    [Fact]
    public void TheCreditsRollAndATapReturns()
    {
        ToOptions();
        TapOwl(OwlButtonType.Credits);
        Assert.NotNull(Field(SubScreen, "creditsmanager"));
        run.RunUntil(() => false, 60);
        run.Tap(new Vector2(512, 384));
        AssertReturns();
    }

    /// <summary>
    /// The sign-in owl, its Facebook button and sign-in button: Facebook signs its user in, the game
    /// server's sign-in gives the player a Selvanex id, the friend picker's message (no friends) is
    /// OK'd, and the Facebook screen shows the player signed in; back, and back.
    /// </summary>
    internal void SignInThroughFacebook()
    {
        Assert.True(run.RunUntil(() => SpringCommManager.Singleton.ConnectedToServer));
        object signin = ToSignInSubScreen(SignInSCreenState.FaceBook);
        run.Tap(new Vector2(874, 675));
        Assert.True(run.RunUntil(() => run.Player.socialData.HasSelvanexID, 2000));
        for (int tap = 0; tap < 10 && !(bool)Path(signin, "facebookmanager", "IsSignedInToFaceBook"); tap++)
        {
            run.RunUntil(() => false, 20);
            run.Tap(new Vector2(794, 562 + 80 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y));
        }
        Assert.True((bool)Path(signin, "facebookmanager", "IsSignedInToFaceBook"));
        run.RunUntil(() => false, 60);
        BackToOptions(signin);
    }

    // Signed in through Facebook from the options screen, as the player does, once per game.
    internal void SignedIn()
    {
        if (!run.Player.socialData.HasSelvanexID)
            SignInThroughFacebook();
    }

    [Fact]
    public void AFacebookSignInFromTheSignInScreenGivesThePlayerTheSelvanexAccountKeptForTheFacebookUser()
    {
        SignInThroughFacebook();
        bool has;
        GetPixIDResponse account = null;
        Assert.True(SpringCommManager.Singleton.DoRequest<GetPixIDResponse>(new GetPixID() { PID = SocialTypes.PrependReturn(SocialType.Facebook, run.Player.socialData.GetThisUID(SocialType.Facebook, out has)) }, r => account = r as GetPixIDResponse));
        Assert.True(run.RunUntil(() => account != null, 200));
        Assert.Equal(SocialTypes.PrependReturn(SocialType.Selvanex, run.Player.socialData.GetThisUID(SocialType.Selvanex, out has)), account.PIXID);
    }

    /// <summary>The sign-in owl, then the sign-in screen's button for the sub-screen, which slides in; gives the sign-in screen.</summary>
    object ToSignInSubScreen(SignInSCreenState state)
    {
        ToOptions();
        TapOwl(OwlButtonType.Selvanex);
        object signin = Field(SubScreen, "signinscreen");
        run.RunUntil(() => false, 60);
        run.Tap(((List<SocialButton>)Path(signin, "subscreeniconbuttns", "buttons")).Find(b => b.SignInSCreenType == state).vLocation);
        Assert.Equal(state, (SignInSCreenState)Field(signin, "signinscreenstate"));
        run.RunUntil(() => false, 60);
        return signin;
    }

    /// <summary>Back from the sub-screen to the sign-in screen, and back to the options screen.</summary>
    void BackToOptions(object signin)
    {
        run.Tap(new Vector2(150, 675));
        Assert.True(run.RunUntil(() => (SignInSCreenState)Field(signin, "signinscreenstate") == SignInSCreenState.None, 200));
        run.RunUntil(() => false, 20);
        run.Tap(new Vector2(150, 675));
        AssertReturns();
    }

    [Fact]
    public void AChangedNameIsThePlayersAndTheServerKeepsItForTheAccount()
    {
        SignedIn();
        bool has = false;
        Assert.True(run.RunUntil(() => { run.Player.socialData.GetThisUID(SocialType.FriendCode, out has); return has; }, 2000));
        object signin = ToSignInSubScreen(SignInSCreenState.EditName);
        // A listed name other than the shown one (the first row is the heading), then the button to use it.
        var rows = (List<FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.DisplayName.NameButton>)Path(signin, "displaynamemanager", "newnametable", "namebuttons");
        var row = rows[rows.FindIndex(1, r => r.entry.Text != run.Player.socialData.GetMainDisplayName())];
        string picked = row.entry.Text;
        run.Tap(row.entry.vLocation);
        run.RunUntil(() => false, 60);
        run.Tap(new Vector2(874, 675));
        Assert.Equal(picked, run.Player.socialData.GetMainDisplayName());
        // The game sends the name to the server and hears back before the screen is left.
        Assert.True(run.RunUntil(() => !run.Player.socialData.NeedToRegisterNewDisplayNameWithServer, 2000));
        BackToOptions(signin);

        // The look-up of the player's own friend code answers with the account's display name.
        FendeMex.Network.SignInContainer.GetFriendWithCodeResponse found = null;
        new FendeMex.Server.DoGetVikingsIDFromFriendCodeServer(new FendeMex.Network.SignInContainer.GetFriendWithFriendCodeRequest() { FriendCode = run.Player.socialData.GetThisUID(SocialType.FriendCode, out has) }, run.Player, (r, p) => found = r);
        Assert.True(run.RunUntil(() => found != null, 2000));
        Assert.Equal(picked, found.DisplayName);
    }

    [Fact]
    public void ManageDataDeletesThePlayersEventDataOnceConfirmed()
    {
        SignedIn();
        run.Player.worldbossstatus.AddNewScore(9301, 500, run.Player, 1, 0);
        object signin = ToSignInSubScreen(SignInSCreenState.ManageData);
        // Delete; the confirmation page slides in, its button confirms.
        run.Tap(new Vector2(512, 400));
        run.RunUntil(() => false, 60);
        Assert.True(run.Player.worldbossstatus.HasPlayerPlayedThisEvent(9301));
        run.Tap(new Vector2(512, 400));
        Assert.Empty(run.Player.worldbossstatus.worldeventhistory);
        BackToOptions(signin);
    }

    /// <summary>
    /// Steps until the cloud save screen reaches the state and its buttons have come in, then taps; each step
    /// lets real time pass for the server's reply (the waiting screen gives up after 6 s of game time).
    /// </summary>
    void TapAt(CloudSaveState state, Vector2 at)
    {
        Assert.True(run.RunUntil(() => { System.Threading.Thread.Sleep(10); return (CloudSaveState)Path(SubScreen, "cloudsavemanager", "cloudsavestate") == state; }, 400));
        run.RunUntil(() => false, 60);
        run.Tap(at);
    }

    [Fact]
    public void TheCloudSaveScreenSavesToTheServerAndLoadsItBack()
    {
        // Cloud save is open to a player with a Selvanex account.
        SignedIn();
        ToOptions();
        int lost = run.Player.stats.SinglePlayerGamesLost;
        // Save, confirm, and the done screen's OK closes it.
        TapOwl(OwlButtonType.CloudSave);
        TapAt(CloudSaveState.SelectSaveOrLoad, new Vector2(512, 320));
        TapAt(CloudSaveState.ConfirmSave, new Vector2(512, 430));
        TapAt(CloudSaveState.SaveComplete, new Vector2(874, 675));
        AssertReturns();
        run.RunUntil(() => false, 60);

        // Load, confirm, OK; the comparison shows the cloud save, and using it reloads the game with it.
        run.Player.stats.SinglePlayerGamesLost = lost + 1;
        TapOwl(OwlButtonType.CloudSave);
        TapAt(CloudSaveState.SelectSaveOrLoad, new Vector2(512, 430));
        TapAt(CloudSaveState.ConfirmLoad, new Vector2(512, 430));
        TapAt(CloudSaveState.CompareLoad, new Vector2(874, 675));
        TapAt(CloudSaveState.ConfirmLoad_WithComparison, new Vector2(768, 600));
        Assert.Equal(lost, (int)Path(SubScreen, "cloudsavemanager", "savecomparemanager", "ThisTempPlayer", "stats", "SinglePlayerGamesLost"));
        TapAt(CloudSaveState.LoadFromCloudFinalScreen, new Vector2(874, 675));
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.SplashScreen, 400));
        Assert.True(run.RunUntil(() => Game1.gamestate == GameState.Menu && !Game1.screenfade.FadeToBlackComplete));
        Assert.Equal(lost, run.Player.stats.SinglePlayerGamesLost);
    }
}
