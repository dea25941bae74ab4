/*
 * Checks the Android-side service wrappers by the text they print: analytics start-up, event
 * logging, a failed sign-in, and two ad handlers that have no ad. Capture swaps Console.Out for a
 * StringWriter. Because that writer is global, these tests sit in a collection with parallel runs
 * turned off, so two captures never swap it at once.
 */
using System;
using System.IO;
using AnalyticsWrapper;
using BelverixAndroid;
using BelverixLibrary;
using GooglePlayServices;
using SpringAdvert;
using Xunit;

[CollectionDefinition("Console output", DisableParallelization = true)]
public class ConsoleOutputCollection { }

[Collection("Console output")]
public class StubsPartsTests
{
    static string Capture(Action action)
    {
        var before = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        // finally restores the previous writer even when the action throws, so later console
        // output is not lost.
        try { action(); } finally { Console.SetOut(before); }
        return writer.ToString();
    }

    [Fact]
    public void AnalyticsInit_StartsAppCenterOnceForBothJobs_AndTheWatchdogOnlyWhenAsked()
    {
        var activity = new Android.App.Activity();
        GameFlags.SetUpAnalyticsWrapper(ServiceType.AppCenter, ServiceType.AppCenter, "secret");

        string log = Capture(() => AnalyticsInit.InitializeAnalyticsWrapper(activity, activity, false));
        // Both jobs are given the same service, so exactly one Start line must appear, and it must
        // name both of them.
        Assert.Single(log.Split('\n'), l => l.StartsWith("[AppCenter] Start"));
        Assert.Contains("[AppCenter] Start Analytics, Crashes", log);
        Assert.DoesNotContain("[ANRWatchDog]", log);

        // Passing true must also start the watchdog.
        log = Capture(() => AnalyticsInit.InitializeAnalyticsWrapper(activity, activity, true));
        Assert.Contains("[ANRWatchDog] started", log);
    }

    [Fact]
    public void AnalyticsEventLog_SendsEventsToFirebase()
    {
        var activity = new Android.App.Activity();
        GameFlags.SetUpAnalyticsWrapper(ServiceType.None, ServiceType.FireBase);
        AnalyticsInit.InitializeAnalyticsWrapper(activity, activity, false);

        string log = Capture(() => AnalyticsEventLog.TrackAnaylticsEvent("Bought", "item", "sword"));
        Assert.Contains("[Firebase] event Bought {item=sword}", log);
    }

    [Fact]
    public void PlayServicesManager_ReportsAFailedSignIn()
    {
        var manager = new GooglePlayServicesManager(new Android.App.Activity());
        bool failed = false;
        manager.onConnectionFailed = () => failed = true;

        manager.Connect();

        Assert.True(failed);
        Assert.False(manager.IsConnected);
    }

    [Fact]
    public void BelverixAdHandler_HasNoAdAndGivesNoReward()
    {
        var manager = new BelverixManager(new BelverixAndroidAdHandler(new Android.App.Activity()));
        bool? available = null;
        PLAYBACK_STATE? state = null;

        // The nullable results stay null if a callback never runs, which makes the asserts below
        // fail.
        manager.TryGetAdToPlay((areAdsAvailable, message) => available = areAdsAvailable);
        manager.TryPlayAd(s => state = s);

        Assert.False(available);
        Assert.Equal(PLAYBACK_STATE.ERROR, state);
    }

    [Fact]
    public void SpringAdvert_HasNoAdAndGivesNoReward()
    {
        AdvertManager_Android.Initialize(new Android.App.Activity(), "key");

        Assert.False(AdvertManager_Android.ThereAreAdsToShow());
        AdvertManager_Android.PlayVideoAd();
        // Playing with no ad shown leaves the not-initialized error result and no reward earned.
        Assert.Equal(AdvertResult.Error_ManagerNotInitialized, AdvertManager_Android.GetAdvertResult());
        Assert.False(AdvertManager_Android.HasUserEarnedReward());
    }
}
