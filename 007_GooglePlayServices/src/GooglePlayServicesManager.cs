/*
 * Wraps a Google Play Games client for one Android activity. It builds the client with Games, Plus
 * and Drive access, runs connect, reconnect and disconnect, and forwards achievement, leaderboard,
 * event and saved-game requests. The constructor stores itself in the static instance, which the
 * listener classes below read to reach the client, the activity, reconnectFlag and the public
 * delegates. A connection failure with a resolution opens the resolution screen; its result comes
 * back through OnActivityResult, which reconnects with the flag set. Saved games travel as UTF-16
 * bytes, with success flags set inside the library's result callbacks.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Games;
using Android.Gms.Games.Snapshot;
using Android.OS;
using Java.Lang;
using System;
using System.Threading.Tasks;



namespace GooglePlayServices
{
    using _Debug = System.Console;
    using Context = Android.Content.Context;
    using MyBundle = Android.OS.Bundle;
    using MyException = System.Exception;



    /// <summary>
    /// Only one manager is tracked at a time: each construction replaces the static instance, and
    /// the listeners and several methods here go through that instance rather than this.
    /// </summary>
    public class GooglePlayServicesManager
    {
        //--------------------------------------------------- Constants

        // Request codes
        public static readonly int googleApiConnectionCode      = 667;		// Pass this code to the connect and reconnect intents
        /// <summary>
        /// OnActivityResult compares the incoming request code against these four values to route
        /// each result, so they must stay distinct from one another.
        /// </summary>
        public static readonly int googleApiAchievementCode     = 41333;	// Pass this code to the show achievements intents
        public static readonly int googleApiLeaderboardCode     = 34304;	// Pass this code to the show leaderboards intents
        public static readonly int googleApiSaveGamesCode       = 9009;		// Pass this code to the show save games intents


        //--------------------------------------------------- Properties

        public static GooglePlayServicesManager instance    { get; private set; }



        //--------------------------------------------------- Variables

        // Activity references
        internal IGoogleApiClient       gPlayClient;
        /// <summary>
        /// Host for every screen started here with StartActivityForResult, and for the resolution
        /// screen the failure listener launches.
        /// </summary>
        internal Activity               refMainActivity;

        // Set while a reconnect is in progress
        internal bool                   reconnectFlag;

        // Our object implementations of the connection listeners interfaces
        private MyGoogleApiClientOnConnectionFailedListener connectionFailedListener;
        /// <summary>
        /// Both listener objects are handed to the client builder; they hold no state of their own
        /// and reach the manager through the static instance.
        /// </summary>
        private MyGoogleApiClientConnectionCallbacks        connectionCallbacks;

        // Delegate references
        public GooglePlayServicesDelegates.OnConnected                  onConnected;
        /// <summary>
        /// Each delegate is optional: every call site checks for null before invoking, and they are
        /// raised from the listener callbacks or from OnActivityResult.
        /// </summary>
        public GooglePlayServicesDelegates.OnConnectionFailed           onConnectionFailed;
        public GooglePlayServicesDelegates.OnConnectionSuspended        onConnectionSuspended;
        public GooglePlayServicesDelegates.OnDisconnected               onDisconnected;
        public GooglePlayServicesDelegates.OnDoneShowingAchievements    onDoneShowingAchievements;
        public GooglePlayServicesDelegates.OnDoneShowingLeaderboards    onDoneShowingLeaderboards;


        /// <summary>
        /// Name used when the saved-games picker asks for a new save; picking an existing save
        /// replaces it with that save's unique name, so a later new-save choice writes under that
        /// name.
        /// </summary>
        public string currentSaveName = "DefaultCurrentSaveName"; //the name that the save file will be saved as
        /// <summary>
        /// Written into each committed snapshot's metadata as its description.
        /// </summary>
        public string currentDescription = "This are the wise words of Orvald, Fart alot and smile"; //the description the save file will be saved as  
        /// <summary>
        /// Used as the cover image of each committed save; it is read when the open result arrives,
        /// not when it is assigned.
        /// </summary>
        public Android.Graphics.Bitmap saveBitmap;                

        /// <summary>
        /// Each flag is cleared at the start of its save or load and set true only from the
        /// library's result callback on success, so it stays false on any failed status or caught
        /// exception.
        /// </summary>
        public bool hasLoadedSnapshotSuccessfully = false;
        public bool hasSavedSnapshotSuccessfully = false;
        /// <summary>
        /// Raw bytes of the last successful load; a failed load leaves the previous contents in
        /// place.
        /// </summary>
        public byte[] mostRecentlyLoadedSnapshotData;

        /// <summary>
        /// Filled by SetDataToBeSaved and written by SaveSnapshot as the snapshot contents.
        /// </summary>
        private byte[] byteDataToBeSaved;

        /// <summary>
        /// Returns an empty string when nothing has been loaded or the loaded snapshot is empty;
        /// otherwise it decodes with the same encoding SetDataToBeSaved uses, so a saved string
        /// reads back unchanged.
        /// </summary>
        public string GetMostRecentlyLoadedSnapshotDataAsString()
        {
            if (mostRecentlyLoadedSnapshotData == null || mostRecentlyLoadedSnapshotData.Length == 0)
            {
                return string.Empty;
            }
            else
            {
                return GetString(mostRecentlyLoadedSnapshotData);
            }
        }

        private byte[] GetBytes(string str)
        {
            // Encoding.Unicode is UTF-16 little-endian, two bytes per character here: "Hi" becomes
            // 48 00 69 00, four bytes.
            return System.Text.Encoding.Unicode.GetBytes(str);
        }

        private string GetString(byte[] bytes)
        {
            // Must mirror GetBytes; bytes written with another encoding will not decode to the
            // same text.
            return System.Text.Encoding.Unicode.GetString(bytes);
        }

        public void SetDataToBeSaved(string _saveDataAsString)
        {
            // Only stores the bytes; nothing reaches the service until SaveSnapshot runs, which
            // writes whatever was set last.
            byteDataToBeSaved = GetBytes(_saveDataAsString);
        }

        public bool IsConnected
        {
            get 
            {
                // Forwards the client's own state; the connection callbacks keep no separate
                // connected flag.
                return gPlayClient.IsConnected;
            }
        }

        public GooglePlayServicesManager( Activity mainActivity)
        {
            // instance is set before Init so the listeners created there, and every later
            // callback, can find this manager.
            instance = this;
            Init(mainActivity);
        }

        // Public functions
        private void Init(Android.App.Activity _refMainActivity)
        {
            // Store the reference to our activity
            refMainActivity = _refMainActivity;

            // Create our connection listeners
            connectionFailedListener = new MyGoogleApiClientOnConnectionFailedListener();
            connectionCallbacks = new MyGoogleApiClientConnectionCallbacks();

            // The listeners are registered both through the builder's constructor and through the
            // Add calls; the Drive app-folder scope is what saved games rely on. Any exception
            // from building propagates out of the constructor.
            try
            {
                // Build our google api client
                gPlayClient = new GoogleApiClientBuilder(_refMainActivity, connectionCallbacks, connectionFailedListener)
                             .AddApi(GamesClass.API)
                             .AddScope(GamesClass.ScopeGames)

                             .AddApi(Android.Gms.Plus.PlusClass.API)
                             .AddScope(Android.Gms.Plus.PlusClass.ScopePlusLogin)

                             .AddApi(Android.Gms.Drive.DriveClass.API)
                             .AddScope(Android.Gms.Drive.DriveClass.ScopeAppfolder)

                             .AddConnectionCallbacks(connectionCallbacks)
                             .AddOnConnectionFailedListener(connectionFailedListener)
                             .Build();
            }
            catch (MyException e)
            {
                throw e;
            }
        }

        // Connecting EXPOSED
        public void Connect()
        {
            // Make sure we actually have a client
            if (gPlayClient != null)
            {
                // Set reconnect flag to false
                reconnectFlag = false;

                // Clearing reconnectFlag first lets OnConnectionFailed open the resolution screen
                // if this attempt fails; exceptions thrown synchronously by Connect are only
                // printed, while the outcome itself arrives through the listeners.
                try
                {
                    gPlayClient.Connect();
                }
                catch (MyException e)
                {
                    System.Console.WriteLine(e.Message);
                }
            }
        }

        // Reconnecting EXPOSED
        public void Reconnect()
        {
            // Make sure we actually have a client
            if(gPlayClient != null)
            {
                // Set reconnect flag to true
                reconnectFlag = true;

                // With reconnectFlag set, a failure from this attempt skips the resolution screen
                // and goes to the else branch of OnConnectionFailed, so the failure, resolve and
                // reconnect cycle cannot repeat.
                gPlayClient.Reconnect();
            }
        }

        // Disconnecting EXPOSED
        public void Disconnect()
        {
            // Make sure we actually have a client
            if(gPlayClient != null)
            {
                // Cleared after disconnecting, as the connection callbacks also clear it on
                // connect, disconnect and suspend.
                gPlayClient.Disconnect();

                // Be sure to no longer reconnect
                reconnectFlag = false;
            }
        }

        // Get our unique ID resigned by Google EXPOSED
        public string GetPlayerID()
        {
            // Both player lookups go through the static instance's client rather than this
            // object's field and read the player that client reports.
            IPlayer playerID = GamesClass.Players.GetCurrentPlayer(instance.gPlayClient);
            return playerID.PlayerId;
        }

        // Gets the name of our player account name EXPOSE
        public string GetPlayerName()
        {
            IPlayer playerDspName = GamesClass.Players.GetCurrentPlayer(instance.gPlayClient);
            return playerDspName.DisplayName;
        }

        // Functions for Leaderboard, Events, Achievements
        public void LoadEvents()
        {
            // Load events
            GamesClass.Events.Load(gPlayClient, true);
        }

        /// <summary>
        /// Increments the event by _incrementValue without waiting for the returned pending result.
        /// </summary>
        public void SubmitEvent(string _eventID, int _incrementValue)
        {
            // Submit the event
            GamesClass.Events.Increment(gPlayClient, _eventID, _incrementValue);
        }

        /// <summary>
        /// Submits the score without waiting for the service's result.
        /// </summary>
        public void SubmitLeaderboardScore(string _leaderboardID, long _score)
        {
            try
            {
                // Submit leaderboard score
                GamesClass.Leaderboards.SubmitScore(gPlayClient, _leaderboardID, _score);
            }
            catch (System.Exception e)
            {
                // Exception
            }
        }

        /// <summary>
        /// UnlockImmediate asks the service to apply the unlock at once instead of batching it.
        /// </summary>
        public void SubmitAchievement(string _achievementID)
        {
            try
            {
                // Unlock Achievement
                GamesClass.Achievements.UnlockImmediate(gPlayClient, _achievementID);
            }
            catch (System.Exception e)
            {
                // Exception
            }
        }

        /// <summary>
        /// When this screen closes, OnActivityResult receives googleApiAchievementCode and raises
        /// onDoneShowingAchievements.
        /// </summary>
        public void ShowAchievements()
        {
            try
            {
                // Show Achievements
                refMainActivity.StartActivityForResult(GamesClass.Achievements.GetAchievementsIntent(instance.gPlayClient), googleApiAchievementCode);
            }
            catch (System.Exception e)
            {
                // Exception
            }
        }

        /// <summary>
        /// _leaderboardID selects a single board; its close comes back under
        /// googleApiLeaderboardCode and raises onDoneShowingLeaderboards.
        /// </summary>
        public void ShowLeaderboards(string _leaderboardID)
        {
            try
            {
                // Show Leaderboards
                refMainActivity.StartActivityForResult(GamesClass.Leaderboards.GetLeaderboardIntent(instance.gPlayClient, _leaderboardID), googleApiLeaderboardCode);
            }
            catch (System.Exception e)
            {
                // Exception
            }
        }

        public void ShowSavedGamesUI()
        {
            if (gPlayClient != null)
            {
                int maxSnapshotsToShowInUI = 5;
                // Opens the library's saved-games picker with add and delete enabled and at most
                // five saves listed; the choice returns to OnActivityResult, which saves a new
                // snapshot or loads the picked one.
                Intent snapshotintent = GamesClass.Snapshots.GetSelectSnapshotIntent(gPlayClient, "THE LAST VIKINGS SAVE FILES", true, true, maxSnapshotsToShowInUI);
                refMainActivity.StartActivityForResult(snapshotintent, GooglePlayServicesManager.googleApiSaveGamesCode);
            }
        }
        /// <summary>
        /// Opens the named snapshot, creating it if missing and resolving conflicts by keeping the
        /// most recently modified version, writes byteDataToBeSaved with the cover image and
        /// description, then commits and closes it. The work runs in a separate task and this
        /// method blocks until that task ends; hasSavedSnapshotSuccessfully becomes true only in
        /// the commit callback.
        /// </summary>
        public void SaveSnapshot(string _snapshotName)
        {
            hasSavedSnapshotSuccessfully = false;
            Task task = new Task(() =>
            {
                try
                {
                    IPendingResult pendingResult = GamesClass.Snapshots.Open(gPlayClient, _snapshotName, true, Snapshots.ResolutionPolicyMostRecentlyModified);
                    pendingResult.SetResultCallback<ISnapshotsOpenSnapshotResult>((ISnapshotsOpenSnapshotResult _openSnapshotRes) =>
                    {
                        if (_openSnapshotRes.Status.IsSuccess)
                        {
                            Android.Graphics.Bitmap bitmapCover = saveBitmap;

                            // Null here means SetDataToBeSaved was never called, since GetBytes
                            // throws on a null string; the empty array then stays in the field for
                            // later saves.
                            if (byteDataToBeSaved == null)
                            {
                                byteDataToBeSaved = new byte[0];
                            }

                            _openSnapshotRes.Snapshot.SnapshotContents.WriteBytes(byteDataToBeSaved);

                            SnapshotMetadataChange metadataChange = new SnapshotMetadataChange.Builder()
                                                                    .SetCoverImage(bitmapCover)
                                                                    .SetDescription(currentDescription)
                                                                    .Build();

                            // CommitAndClose both applies the metadata change and releases the
                            // snapshot; its outcome is checked in a second callback.
                            IPendingResult commitPendingResult = GamesClass.Snapshots.CommitAndClose(gPlayClient, _openSnapshotRes.Snapshot, metadataChange);
                            commitPendingResult.SetResultCallback<ISnapshotsCommitSnapshotResult>((ISnapshotsCommitSnapshotResult _commitRes) =>
                            {
                                if (_commitRes.Status.IsSuccess)
                                {
                                    hasSavedSnapshotSuccessfully = true;
                                }
                                else
                                {
                                    // Logged inside the result callback, since it runs outside
                                    // the surrounding try.
                                    _Debug.WriteLine("COMMIT SNAPSHOT FAILED");
                                }
                            });

                        }
                    });

                    // Await blocks the task thread until the open completes, which keeps the task
                    // and therefore SaveSnapshot from finishing before then.
                    pendingResult.Await();
                }
                catch (System.Exception e)
                {

                }
            });

            task.Start();
            task.Wait();
        }

        /// <summary>
        /// Opens the named snapshot without creating it, so an unknown name is not added; on
        /// success the full contents replace mostRecentlyLoadedSnapshotData. Like SaveSnapshot, it
        /// blocks until its task ends.
        /// </summary>
        public void LoadSnapshot(string _snapshotName)
        {
            hasLoadedSnapshotSuccessfully = false;
            Task task = new Task(() =>
            {
                try
                {
                    IPendingResult pendingResult = GamesClass.Snapshots.Open(gPlayClient, _snapshotName, false);
                    pendingResult.SetResultCallback<ISnapshotsOpenSnapshotResult>((ISnapshotsOpenSnapshotResult _openSnapshotRes) =>
                    {
                        if (_openSnapshotRes.Status.IsSuccess)
                        {
                            mostRecentlyLoadedSnapshotData = _openSnapshotRes.Snapshot.SnapshotContents.ReadFully();
                            // Releases the snapshot without committing, since nothing in it was
                            // changed.
                            GamesClass.Snapshots.DiscardAndClose(gPlayClient, _openSnapshotRes.Snapshot);
                            hasLoadedSnapshotSuccessfully = true;
                        }
                        else
                        {
                            // Like the commit failure in SaveSnapshot, this is logged in the
                            // callback, since the block below does not cover it.
                            _Debug.WriteLine("LOAD SNAPSHOT FAILED");
                        }

                    });

                    pendingResult.Await();
                }
                catch (System.Exception e)
                {

                }
            });

            task.Start();
            task.Wait();

        }

        /// <summary>
        /// Results from every screen started here reach this class only through this method, so the
        /// activity's own result handler has to pass them on; the saved-games check runs first,
        /// apart from the chain below.
        /// </summary>
        public void OnActivityResult(int _requestCode, Result _resultCode, Intent _intent)
        {
            if (_intent != null && _requestCode == googleApiSaveGamesCode)
            {
                // A null intent skips both branches; a new-save choice writes the current buffer
                // under currentSaveName.
                if (_intent.HasExtra(Snapshots.ExtraSnapshotNew))
                {
                    SaveSnapshot(currentSaveName);
                }
                else if (_intent.HasExtra(Snapshots.ExtraSnapshotMetadata))
                {
                    // The picked save's unique name becomes current before loading, so later saves
                    // through the picker's new-save choice use the same name.
                    SnapshotMetadataEntity pickedSnapshot = (SnapshotMetadataEntity)_intent.GetParcelableExtra(Snapshots.ExtraSnapshotMetadata);
                    currentSaveName = pickedSnapshot.UniqueName;
                    LoadSnapshot(currentSaveName);
                }
            }

            // A resolution result triggers Reconnect whatever _resultCode is; a further failure
            // then reaches onConnectionFailed instead of reopening the resolution screen.
            if (_requestCode == googleApiConnectionCode)
            {
                // Reconnect
                instance.Reconnect();
            }
            else if (_requestCode == googleApiAchievementCode)
            {
                // Notify done
                if (instance.onDoneShowingAchievements != null)
                    instance.onDoneShowingAchievements();

                // If the achievements UI returns result code 10001, disconnect
                if ((int)_resultCode == 10001)
                    instance.Disconnect();
            }
            else if (_requestCode == googleApiLeaderboardCode)
            {
                // Notify done
                if (instance.onDoneShowingLeaderboards != null)
                    instance.onDoneShowingLeaderboards();
            }
        }
    }

    /// <summary>
    /// Receives client connection events; each method clears reconnectFlag and then raises the
    /// matching delegate if one is set, reaching the manager through the static instance.
    /// </summary>
    public class MyGoogleApiClientConnectionCallbacks : Java.Lang.Object, IGoogleApiClientConnectionCallbacks
    {
        public void OnConnected(Bundle p0)
        {
            // The player is looked up here so onConnected receives the ID and display name of the
            // account that just connected.
            IPlayer player = GamesClass.Players.GetCurrentPlayer(GooglePlayServicesManager.instance.gPlayClient);

            _Debug.WriteLine("GooglePlayServicesWrapper::Connected as: " + player.DisplayName + ", id: " + player.PlayerId);

            // Update reconnect flag
            GooglePlayServicesManager.instance.reconnectFlag = false;

            // Notify delegate implementation
            if (GooglePlayServicesManager.instance.onConnected != null)
                GooglePlayServicesManager.instance.onConnected(player.PlayerId, player.DisplayName);
        }

        public void OnDisconnected()
        {
            _Debug.WriteLine("GooglePlayServicesWrapper::OnDisconnected");

            // Update reconnect flag
            GooglePlayServicesManager.instance.reconnectFlag = false;

            // Notify delegate implementation
            if (GooglePlayServicesManager.instance.onDisconnected != null)
                GooglePlayServicesManager.instance.onDisconnected();
        }

        /// <summary>
        /// cause is not inspected; every suspension is reported the same way.
        /// </summary>
        public void OnConnectionSuspended(int cause)
        {
            _Debug.WriteLine("GooglePlayServicesWrapper::OnConnectionSuspended");

            // Update reconnect flag
            GooglePlayServicesManager.instance.reconnectFlag = false;

            // Notify delegate implementation
            if (GooglePlayServicesManager.instance.onConnectionSuspended != null)
                GooglePlayServicesManager.instance.onConnectionSuspended();
        }
    }

    public class MyGoogleApiClientOnConnectionFailedListener : Java.Lang.Object, IGoogleApiClientOnConnectionFailedListener
    {
        public void OnConnectionFailed(ConnectionResult result)
        {
            _Debug.WriteLine("GooglePlayServicesWrapper::OnConnectionFailed");

            // Resolution is tried only outside a reconnect: with reconnectFlag set by Reconnect, a
            // null result or no resolution available, the failure falls to the else branch.
            if (!GooglePlayServicesManager.instance.reconnectFlag && result != null && result.HasResolution)
            {
                _Debug.WriteLine("Trying to resolve connection...");
                // The resolution screen returns under googleApiConnectionCode, and
                // OnActivityResult then calls Reconnect.
                result.StartResolutionForResult(GooglePlayServicesManager.instance.refMainActivity, GooglePlayServicesManager.googleApiConnectionCode);
            }
            else
            {
                // Notify delegate implementation
                if (GooglePlayServicesManager.instance.onConnectionFailed != null)
                {
                    // Disconnect and the notification happen only when onConnectionFailed is set;
                    // without a delegate the client is left as it is.
                    GooglePlayServicesManager.instance.Disconnect();
                    GooglePlayServicesManager.instance.onConnectionFailed();
                }
            }
        }
    }
}
