using System;
using System.Collections.Generic;
using System.Reflection;
using FendeMex;
using FendeMex.TownMenu;
using FendeMex.TownMenu.Options;
using FendeMex.TownMenu.Options.owls;
using FendeMex.TownMenu.Options.OptionsSubScreen;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.SubScreenIcons;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow.FaceBookSignin;
using Microsoft.Xna.Framework;
using Xunit;

[Collection("The game")]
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
    public void AFacebookSignInFromTheSignInScreenIsReportedAsFailedAndTheScreenReturns()
    {
        ToOptions();
        Assert.True(run.RunUntil(() => Spring.Comms.SpringCommManager.Singleton.ConnectedToServer));
        TapOwl(OwlButtonType.Selvanex);
        object signin = Field(SubScreen, "signinscreen");
        run.RunUntil(() => false, 60);
        SocialButton facebook = ((List<SocialButton>)Path(signin, "subscreeniconbuttns", "buttons"))[0];
        run.Tap(facebook.vLocation);
        run.RunUntil(() => false, 60);
        run.Tap(new Vector2(874, 675));

        FaceBookSingInDisplay display = null;
        Assert.True(run.RunUntil(() => (display = (FaceBookSingInDisplay)Path(signin, "facebookmanager", "signinfirsttime", "signinanager", "facebooksignindisplay")) != null
            && (FBSignInState)Field(display, "signinstate") == FBSignInState.ErrorMessageDisaplay, 300));
        Assert.False(display.SignInWasSuccess);
        bool signedin;
        run.Player.socialData.GetThisUID(Spring.Comms.SocialType.FaceBook, out signedin);
        Assert.False(signedin);

        // The error's OK, then the sign-in screen's back button.
        run.RunUntil(() => false, 60);
        run.Tap(new Vector2(512, 500));
        Assert.True(run.RunUntil(() => (SignInSCreenState)Field(signin, "signinscreenstate") == SignInSCreenState.None, 200));
        run.RunUntil(() => false, 20);
        run.Tap(new Vector2(150, 675));
        AssertReturns();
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

    [Fact]
    public void CloudSaveIsRefusedWhileNoSignInServiceHasSignedThePlayerIn()
    {
        ToOptions();
        Assert.True(run.RunUntil(() => Spring.Comms.SpringCommManager.Singleton.ConnectedToServer));
        Assert.False(run.Player.socialData.HasSelvanexID);
        TapOwl(OwlButtonType.CloudSave);
        Assert.Null(SubScreen);
        OwlButton owl = ((List<OwlButton>)Path(Options, "owlmanager", "owlbuttons")).Find(o => o.owlbuttontype == OwlButtonType.CloudSave);
        Assert.Equal(0.5f, owl.fAlpha);
    }
}
