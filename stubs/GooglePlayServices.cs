// Stands in for Google Play services (Xamarin.GooglePlayServices: Common, Games, Plus, Drive, Analytics, Ads.Identifier). No Play services here: the client never connects and reports a failed connection.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Gms.Common
{
	public class ConnectionResult : Java.Lang.Object
	{
		public const int ServiceMissing = 1;
		public ConnectionResult(int errorCode) { ErrorCode = errorCode; }
		public int ErrorCode { get; private set; }
		public bool HasResolution { get { return false; } }
		public void StartResolutionForResult(Android.App.Activity activity, int requestCode) { throw new InvalidOperationException("No resolution"); }
	}

	public class GooglePlayServicesNotAvailableException : Java.Lang.Exception
	{
		public GooglePlayServicesNotAvailableException(int errorCode) : base("Google Play services not available: " + errorCode) { }
	}
}

namespace Android.Gms.Common.Apis
{
	using Android.Gms.Common;

	public class Scope : Java.Lang.Object
	{
		public Scope(string uri) { Uri = uri; }
		public readonly string Uri;
	}

	public class Api : Java.Lang.Object
	{
		public Api(string name) { Name = name; }
		public readonly string Name;
	}

	public class Statuses : Java.Lang.Object
	{
		public bool IsSuccess { get { return false; } }
	}

	public interface IResult : Android.Runtime.IJavaObject
	{
		Statuses Status { get; }
	}

	public interface IPendingResult : Android.Runtime.IJavaObject
	{
		void SetResultCallback<T>(Action<T> callback) where T : class, IResult;
		IResult Await();
	}

	public abstract class PendingResult : Java.Lang.Object, IPendingResult
	{
		public abstract void SetResultCallback<T>(Action<T> callback) where T : class, IResult;
		public abstract IResult Await();
	}

	public interface IGoogleApiClientConnectionCallbacks : Android.Runtime.IJavaObject { }

	public interface IGoogleApiClientOnConnectionFailedListener : Android.Runtime.IJavaObject
	{
		void OnConnectionFailed(ConnectionResult result);
	}

	public interface IGoogleApiClient : Android.Runtime.IJavaObject
	{
		bool IsConnected { get; }
		void Connect();
		void Reconnect();
		void Disconnect();
	}

	// A client that can never connect: every connection attempt reports ServiceMissing to the failure listeners.
	public class GoogleApiClient : Java.Lang.Object, IGoogleApiClient
	{
		internal readonly List<IGoogleApiClientOnConnectionFailedListener> failedListeners = new List<IGoogleApiClientOnConnectionFailedListener>();
		public bool IsConnected { get { return false; } }
		/// <summary>
		/// Connect calls each failure listener before it returns, whereas Play services connects
		/// asynchronously and delivers the result to its listeners later.
		/// </summary>
		public void Connect()
		{
			foreach (var listener in failedListeners.ToArray())
				listener.OnConnectionFailed(new ConnectionResult(ConnectionResult.ServiceMissing));
		}
		public void Reconnect() { Connect(); }
		public void Disconnect() { }
	}

	public class GoogleApiClientBuilder : Java.Lang.Object
	{
		readonly GoogleApiClient client = new GoogleApiClient();
		/// <summary>
		/// The context and connectedListener are ignored, as are the arguments of AddApi, AddScope
		/// and AddConnectionCallbacks, whereas Play services keeps the APIs, scopes and connection
		/// callbacks for the client it builds.
		/// </summary>
		public GoogleApiClientBuilder(Context context, IGoogleApiClientConnectionCallbacks connectedListener, IGoogleApiClientOnConnectionFailedListener connectionFailedListener)
		{
			AddOnConnectionFailedListener(connectionFailedListener);
		}
		public GoogleApiClientBuilder AddApi(Api api) { return this; }
		public GoogleApiClientBuilder AddScope(Scope scope) { return this; }
		public GoogleApiClientBuilder AddConnectionCallbacks(IGoogleApiClientConnectionCallbacks listener) { return this; }
		public GoogleApiClientBuilder AddOnConnectionFailedListener(IGoogleApiClientOnConnectionFailedListener listener)
		{
			if (listener != null && !client.failedListeners.Contains(listener)) client.failedListeners.Add(listener);
			return this;
		}
		public GoogleApiClient Build() { return client; }
	}
}

namespace Android.Gms.Games
{
	using Android.Gms.Common.Apis;
	using Android.Gms.Games.Snapshot;

	public interface IPlayer : Android.Runtime.IJavaObject
	{
		string PlayerId { get; }
		string DisplayName { get; }
	}

	// Calls that need a connected client throw as Play services does; calls that only send something drop it.
	public static class GamesClass
	{
		internal static Exception NotConnected() { return new Java.Lang.IllegalStateException("GoogleApiClient is not connected yet."); }

		public static readonly Api API = new Api("Games.API");
		public static readonly Scope ScopeGames = new Scope("https://www.googleapis.com/auth/games");
		public static readonly PlayersApi Players = new PlayersApi();
		public static readonly EventsApi Events = new EventsApi();
		public static readonly LeaderboardsApi Leaderboards = new LeaderboardsApi();
		public static readonly AchievementsApi Achievements = new AchievementsApi();
		public static readonly SnapshotsApi Snapshots = new SnapshotsApi();

		public class PlayersApi
		{
			public IPlayer GetCurrentPlayer(IGoogleApiClient apiClient) { throw NotConnected(); }
		}

		public class EventsApi
		{
			public void Load(IGoogleApiClient apiClient, bool forceReload) { }
			public void Increment(IGoogleApiClient apiClient, string eventId, int incrementAmount) { }
		}

		public class LeaderboardsApi
		{
			public void SubmitScore(IGoogleApiClient apiClient, string leaderboardId, long score) { }
			/// <summary>
			/// Returns an empty Intent without looking at the client or the leaderboard id, where
			/// Play services returns an intent for its leaderboard screen.
			/// </summary>
			public Intent GetLeaderboardIntent(IGoogleApiClient apiClient, string leaderboardId) { return new Intent(); }
		}

		public class AchievementsApi
		{
			public void UnlockImmediate(IGoogleApiClient apiClient, string id) { throw NotConnected(); }
			public Intent GetAchievementsIntent(IGoogleApiClient apiClient) { return new Intent(); }
		}

		public class SnapshotsApi
		{
			public Intent GetSelectSnapshotIntent(IGoogleApiClient apiClient, string title, bool allowAddButton, bool allowDelete, int maxSnapshots) { return new Intent(); }
			public IPendingResult Open(IGoogleApiClient apiClient, string fileName, bool createIfNotFound) { throw NotConnected(); }
			public IPendingResult Open(IGoogleApiClient apiClient, string fileName, bool createIfNotFound, int conflictPolicy) { throw NotConnected(); }
			public IPendingResult CommitAndClose(IGoogleApiClient apiClient, ISnapshot snapshot, SnapshotMetadataChange metadataChange) { throw NotConnected(); }
			public void DiscardAndClose(IGoogleApiClient apiClient, ISnapshot snapshot) { throw NotConnected(); }
		}
	}
}

namespace Android.Gms.Games.Snapshot
{
	public interface ISnapshotContents : Android.Runtime.IJavaObject
	{
		void WriteBytes(byte[] content);
		byte[] ReadFully();
	}

	public interface ISnapshotMetadata : Android.Runtime.IJavaObject { }

	public interface ISnapshot : Android.Runtime.IJavaObject
	{
		ISnapshotContents SnapshotContents { get; }
	}

	public class SnapshotMetadataEntity : Java.Lang.Object, ISnapshotMetadata, Android.OS.IParcelable
	{
		/// <summary>
		/// UniqueName is never set in this stub, so it stays null.
		/// </summary>
		public string UniqueName { get; private set; }
	}

	public abstract class Snapshots : Java.Lang.Object
	{
		public const int ResolutionPolicyMostRecentlyModified = 3;
		public const string ExtraSnapshotMetadata = "com.google.android.gms.games.SNAPSHOT_METADATA";
		public const string ExtraSnapshotNew = "com.google.android.gms.games.SNAPSHOT_NEW";
	}

	public class SnapshotMetadataChange : Java.Lang.Object
	{
		public class Builder : Java.Lang.Object
		{
			public Builder SetCoverImage(Android.Graphics.Bitmap coverImage) { return this; }
			public Builder SetDescription(string description) { return this; }
			public SnapshotMetadataChange Build() { return new SnapshotMetadataChange(); }
		}
	}
}

namespace Android.Gms.Plus
{
	public static class PlusClass
	{
		public static readonly Android.Gms.Common.Apis.Api API = new Android.Gms.Common.Apis.Api("Plus.API");
		public static readonly Android.Gms.Common.Apis.Scope ScopePlusLogin = new Android.Gms.Common.Apis.Scope("https://www.googleapis.com/auth/plus.login");
	}
}

namespace Android.Gms.Drive
{
	public static class DriveClass
	{
		public static readonly Android.Gms.Common.Apis.Api API = new Android.Gms.Common.Apis.Api("Drive.API");
		public static readonly Android.Gms.Common.Apis.Scope ScopeAppfolder = new Android.Gms.Common.Apis.Scope("https://www.googleapis.com/auth/drive.appfolder");
	}
}

namespace Android.Gms.Ads.Identifier
{
	public static class AdvertisingIdClient
	{
		public sealed class Info : Java.Lang.Object
		{
			public string Id { get; private set; }
		}

		public static Info GetAdvertisingIdInfo(Context context)
		{
			throw new Android.Gms.Common.GooglePlayServicesNotAvailableException(Android.Gms.Common.ConnectionResult.ServiceMissing);
		}
	}
}

namespace Android.Gms.Analytics
{
	// Google Analytics: hits are logged, not sent.
	public class GoogleAnalytics : Java.Lang.Object
	{
		/// <summary>
		/// A new instance is made on each call, unlike Play services, which returns one shared
		/// instance.
		/// </summary>
		public static GoogleAnalytics GetInstance(Context context) { return new GoogleAnalytics(); }
		public Tracker NewTracker(string trackingId) { return new Tracker(trackingId); }
		public void SetDryRun(bool dryRun) { }
	}

	public class Tracker : Java.Lang.Object
	{
		readonly Dictionary<string, string> fields = new Dictionary<string, string>();
		readonly string id;
		internal Tracker(string trackingId) { id = trackingId; }
		public void Set(string key, string value) { fields[key] = value; }
		public void Send(IDictionary<string, string> hit)
		{
			// Only the hit's own fields are printed; values stored through Set never appear,
			// whereas the real Tracker adds them to each hit it sends.
			Console.WriteLine("[GoogleAnalytics] " + id + " " + string.Join(", ", System.Linq.Enumerable.Select(hit, kv => kv.Key + "=" + kv.Value)));
		}
	}

	public static class HitBuilders
	{
		public class HitBuilder<T> : Java.Lang.Object where T : HitBuilder<T>
		{
			protected readonly Dictionary<string, string> hit = new Dictionary<string, string>();
			protected T Put(string key, object value) { hit[key] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture); return (T)this; }
			/// <summary>
			/// Each product goes under the same pr1 prefix, so a second product overwrites the
			/// first one's fields, whereas Play services numbers added products pr1, pr2 and so on.
			/// </summary>
			public T AddProduct(Ecommerce.Product product) { foreach (var kv in product.fields) hit["&pr1" + kv.Key] = kv.Value; return (T)this; }
			public T SetProductAction(Ecommerce.ProductAction action) { foreach (var kv in action.fields) hit[kv.Key] = kv.Value; return (T)this; }
			public IDictionary<string, string> Build() { return new Dictionary<string, string>(hit); }
		}

		public class EventBuilder : HitBuilder<EventBuilder>
		{
			public EventBuilder() { Put("&t", "event"); }
			public EventBuilder SetCategory(string category) { return Put("&ec", category); }
			public EventBuilder SetAction(string action) { return Put("&ea", action); }
			public EventBuilder SetLabel(string label) { return Put("&el", label); }
			public EventBuilder SetValue(long value) { return Put("&ev", value); }
		}

		public class ScreenViewBuilder : HitBuilder<ScreenViewBuilder>
		{
			public ScreenViewBuilder() { Put("&t", "screenview"); }
		}
	}

	public static class Ecommerce
	{
		public class Product : Java.Lang.Object
		{
			internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
			public Product SetId(string id) { fields["id"] = id; return this; }
			public Product SetName(string name) { fields["nm"] = name; return this; }
		}

		public class ProductAction : Java.Lang.Object
		{
			internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
			public ProductAction(string action) { fields["&pa"] = action; }
			public ProductAction SetTransactionId(string value) { fields["&ti"] = value; return this; }
			public ProductAction SetTransactionAffiliation(string value) { fields["&ta"] = value; return this; }
			public ProductAction SetTransactionRevenue(double value) { fields["&tr"] = value.ToString(System.Globalization.CultureInfo.InvariantCulture); return this; }
		}
	}
}
