/*
 * Holds the string constants the ad library uses as query-parameter names, JSON keys, web-view
 * action and JavaScript names, file names and a few literal values. Each C# constant mirrors a
 * static field of the Java class com/unity3d/ads/android/properties/UnityAdsConstants, and the
 * Register attribute above it gives that Java field's name. Because these are C# const fields,
 * their values are copied into every assembly that uses them at build time, so a change here
 * reaches a caller only when that caller is rebuilt. After the constants comes the JNI plumbing.
 * It lets a managed UnityAdsConstants instance either wrap an existing Java object of that class
 * or create a new one.
 */
namespace Com.Unity3d.Ads.Android.Properties {
  /// <summary>
  /// DoNotGenerateAcw=true tells the Xamarin.Android build not to produce a Java callable wrapper
  /// for this type, because the Java class named here already exists. The slash-separated string is
  /// the JNI class name, the same one that class_ref passes to FindClass.
  /// </summary>
  [global::Android.Runtime.Register ("com/unity3d/ads/android/properties/UnityAdsConstants", DoNotGenerateAcw=true)]
  public class UnityAdsConstants : global::Java.Lang.Object {
    /// <summary>
    /// The Register name is the Java static field this constant mirrors. The C# value is a literal
    /// of its own, so editing it does not change the Java field, and the two can differ if only one
    /// side is edited. CacheDirName is a directory name, not a key.
    /// </summary>
    [global::Android.Runtime.Register ("CACHE_DIR_NAME")]
    public const global::System.String CacheDirName = (global::System.String) "UnityAdsVideoCache";

    /// <summary>
    /// Begins with the same text as UnityAdsLocalfilePrefix, "UnityAds-", but writes it out as a
    /// literal. Changing that prefix therefore leaves this file name as it is.
    /// </summary>
    [global::Android.Runtime.Register ("PENDING_REQUESTS_FILENAME")]
    public const global::System.String PendingRequestsFilename = (global::System.String) "UnityAds-pendingrequests.dat";

    /// <summary>
    /// This is a value, not a parameter name. Paired with UnityAdsAnalyticsQueryparamEventtypeKey
    /// it reads as type=videoError. The analytics query-parameter names follow it.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_ANALYTICS_EVENTTYPE_VIDEOERROR")]
    public const global::System.String UnityAdsAnalyticsEventtypeVideoerror = (global::System.String) "videoError";

    [global::Android.Runtime.Register ("UNITY_ADS_ANALYTICS_QUERYPARAM_EVENTTYPE_KEY")]
    public const global::System.String UnityAdsAnalyticsQueryparamEventtypeKey = (global::System.String) "type";

    /// <summary>
    /// Has the same text, "gameId", as UnityAdsCampaignGameIdKey, UnityAdsInitQueryparamGameidKey
    /// and UnityAdsWebviewDataparamGameidKey. They are four independent constants, so editing one
    /// leaves the other three unchanged.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_ANALYTICS_QUERYPARAM_GAMEID_KEY")]
    public const global::System.String UnityAdsAnalyticsQueryparamGameidKey = (global::System.String) "gameId";

    /// <summary>
    /// The value is "sid", which shares nothing with the constant's name. Any search of requests or
    /// stored data for this parameter must use the value.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_ANALYTICS_QUERYPARAM_GAMERSID_KEY")]
    public const global::System.String UnityAdsAnalyticsQueryparamGamersidKey = (global::System.String) "sid";

    [global::Android.Runtime.Register ("UNITY_ADS_ANALYTICS_QUERYPARAM_PROVIDERID_KEY")]
    public const global::System.String UnityAdsAnalyticsQueryparamProvideridKey = (global::System.String) "providerId";

    [global::Android.Runtime.Register ("UNITY_ADS_ANALYTICS_QUERYPARAM_REWARDITEM_KEY")]
    public const global::System.String UnityAdsAnalyticsQueryparamRewarditemKey = (global::System.String) "rewardItem";

    [global::Android.Runtime.Register ("UNITY_ADS_ANALYTICS_QUERYPARAM_TRACKINGID_KEY")]
    public const global::System.String UnityAdsAnalyticsQueryparamTrackingidKey = (global::System.String) "trackingId";

    /// <summary>
    /// "zone" is also the value of UnityAdsWebviewApiZoneKey. The two constants are separate.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_ANALYTICS_QUERYPARAM_ZONE_KEY")]
    public const global::System.String UnityAdsAnalyticsQueryparamZoneKey = (global::System.String) "zone";

    /// <summary>
    /// Ends with a slash, so a segment appended to it needs no separator: "gamers/" plus "abc"
    /// gives "gamers/abc". Appending a segment that starts with "/" would give a double slash.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_ANALYTICS_TRACKING_PATH")]
    public const global::System.String UnityAdsAnalyticsTrackingPath = (global::System.String) "gamers/";

    /// <summary>
    /// UnityAdsAnalyticsUrlKey, UnityAdsUrlKey and UnityAdsWebviewUrlKey hold the names of keys
    /// whose values are URLs. They are not URLs themselves.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_ANALYTICS_URL_KEY")]
    public const global::System.String UnityAdsAnalyticsUrlKey = (global::System.String) "analyticsUrl";

    /// <summary>
    /// The campaign keys run from here through UnityAdsCampaignTrailerStreamingKey. "campaigns"
    /// names the collection, and the keys after it name fields within a campaign entry.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGNS_KEY")]
    public const global::System.String UnityAdsCampaignsKey = (global::System.String) "campaigns";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_ALLOW_CACHE_KEY")]
    public const global::System.String UnityAdsCampaignAllowCacheKey = (global::System.String) "allowCache";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_ALLOW_STREAMING_KEY")]
    public const global::System.String UnityAdsCampaignAllowStreamingKey = (global::System.String) "allowStreaming";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_APPFILTERING_KEY")]
    public const global::System.String UnityAdsCampaignAppfilteringKey = (global::System.String) "appFiltering";

    /// <summary>
    /// Named ...Url, yet the value is "appWhitelist" with no "Url" suffix, while
    /// UnityAdsCampaignInstalledAppsUrl below has the value "installedAppsUrl". Go by the value
    /// when matching a wire name.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_APP_WHITELIST_URL")]
    public const global::System.String UnityAdsCampaignAppWhitelistUrl = (global::System.String) "appWhitelist";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_CACHE_VIDEO_KEY")]
    public const global::System.String UnityAdsCampaignCacheVideoKey = (global::System.String) "cacheVideo";

    /// <summary>
    /// "clickUrl" is also the value of UnityAdsPlaystoreClickurlKey and
    /// UnityAdsWebviewEventdataClickurlKey. All three constants are independent.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_CLICKURL_KEY")]
    public const global::System.String UnityAdsCampaignClickurlKey = (global::System.String) "clickUrl";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_ENDSCREEN_KEY")]
    public const global::System.String UnityAdsCampaignEndscreenKey = (global::System.String) "endScreen";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_FILTER_MODE")]
    public const global::System.String UnityAdsCampaignFilterMode = (global::System.String) "filterMode";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_GAME_ID_KEY")]
    public const global::System.String UnityAdsCampaignGameIdKey = (global::System.String) "gameId";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_GAME_NAME_KEY")]
    public const global::System.String UnityAdsCampaignGameNameKey = (global::System.String) "gameName";

    /// <summary>
    /// The value "id" is shared with UnityAdsZoneIdKey, and the two constants are independent.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_ID_KEY")]
    public const global::System.String UnityAdsCampaignIdKey = (global::System.String) "id";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_INSTALLED_APPS_URL")]
    public const global::System.String UnityAdsCampaignInstalledAppsUrl = (global::System.String) "installedAppsUrl";

    /// <summary>
    /// The value "iTunesId" also appears as UnityAdsPlaystoreItunesidKey, and editing one leaves
    /// the other unchanged.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_ITUNESID_KEY")]
    public const global::System.String UnityAdsCampaignItunesidKey = (global::System.String) "iTunesId";

    /// <summary>
    /// "picture" is also the value of UnityAdsRewardPictureKey.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_PICTURE_KEY")]
    public const global::System.String UnityAdsCampaignPictureKey = (global::System.String) "picture";

    /// <summary>
    /// The units are in the key names themselves: ...AfterSeconds for this one and ...AfterViewed
    /// for the next. The constants hold only the names, not the numbers.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_REFRESH_SECONDS_KEY")]
    public const global::System.String UnityAdsCampaignRefreshSecondsKey = (global::System.String) "refreshCampaignsAfterSeconds";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_REFRESH_VIEWS_KEY")]
    public const global::System.String UnityAdsCampaignRefreshViewsKey = (global::System.String) "refreshCampaignsAfterViewed";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_STOREID_KEY")]
    public const global::System.String UnityAdsCampaignStoreidKey = (global::System.String) "storeId";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_TAGLINE_KEY")]
    public const global::System.String UnityAdsCampaignTaglineKey = (global::System.String) "tagLine";

    /// <summary>
    /// The three trailer keys differ only by their last word, Downloadable, Size and Streaming. A
    /// one-word slip swaps which field is read.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_TRAILER_DOWNLOADABLE_KEY")]
    public const global::System.String UnityAdsCampaignTrailerDownloadableKey = (global::System.String) "trailerDownloadable";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_TRAILER_SIZE_KEY")]
    public const global::System.String UnityAdsCampaignTrailerSizeKey = (global::System.String) "trailerSize";

    [global::Android.Runtime.Register ("UNITY_ADS_CAMPAIGN_TRAILER_STREAMING_KEY")]
    public const global::System.String UnityAdsCampaignTrailerStreamingKey = (global::System.String) "trailerStreaming";

    /// <summary>
    /// The only member of the DEVICEID group. It is a literal string, "unknown", not a key name.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_DEVICEID_UNKNOWN")]
    public const global::System.String UnityAdsDeviceidUnknown = (global::System.String) "unknown";

    /// <summary>
    /// Five keys share the FAILED_URL prefix in their Java names, from here through
    /// UnityAdsFailedUrlUrlKey: body, methodType, requestType, retries and url.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_FAILED_URL_BODY_KEY")]
    public const global::System.String UnityAdsFailedUrlBodyKey = (global::System.String) "body";

    [global::Android.Runtime.Register ("UNITY_ADS_FAILED_URL_METHODTYPE_KEY")]
    public const global::System.String UnityAdsFailedUrlMethodtypeKey = (global::System.String) "methodType";

    [global::Android.Runtime.Register ("UNITY_ADS_FAILED_URL_REQUESTTYPE_KEY")]
    public const global::System.String UnityAdsFailedUrlRequesttypeKey = (global::System.String) "requestType";

    [global::Android.Runtime.Register ("UNITY_ADS_FAILED_URL_RETRIES_KEY")]
    public const global::System.String UnityAdsFailedUrlRetriesKey = (global::System.String) "retries";

    [global::Android.Runtime.Register ("UNITY_ADS_FAILED_URL_URL_KEY")]
    public const global::System.String UnityAdsFailedUrlUrlKey = (global::System.String) "url";

    /// <summary>
    /// "gamerId" has no twin elsewhere in this class. The analytics group names its gamer parameter
    /// "sid" instead.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_GAMER_ID_KEY")]
    public const global::System.String UnityAdsGamerIdKey = (global::System.String) "gamerId";

    /// <summary>
    /// The init query-parameter names run from here through UnityAdsInitQueryparamUnityversionKey.
    /// Each of the thirteen UnityAdsWebviewDataparam keys from advertisingTrackingId to
    /// unityVersion, except campaignData, sdkIsCurrent and zones, has an init twin with the same
    /// value. The twins are still separate constants.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_ADVERTISINGTRACKINGID_KEY")]
    public const global::System.String UnityAdsInitQueryparamAdvertisingtrackingidKey = (global::System.String) "advertisingTrackingId";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_ANDROIDID_KEY")]
    public const global::System.String UnityAdsInitQueryparamAndroididKey = (global::System.String) "androidId";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_ANDROIDNETWORKTYPE_KEY")]
    public const global::System.String UnityAdsInitQueryparamAndroidnetworktypeKey = (global::System.String) "androidNetworkType";

    /// <summary>
    /// The value is "appFilterList", which is longer than the constant name suggests.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_APPFILTER_KEY")]
    public const global::System.String UnityAdsInitQueryparamAppfilterKey = (global::System.String) "appFilterList";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_CACHEDPLAYBACK_KEY")]
    public const global::System.String UnityAdsInitQueryparamCachedplaybackKey = (global::System.String) "cachedPlayback";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_CACHINGSPEED_KEY")]
    public const global::System.String UnityAdsInitQueryparamCachingspeedKey = (global::System.String) "cachingSpeed";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_CONNECTIONTYPE_KEY")]
    public const global::System.String UnityAdsInitQueryparamConnectiontypeKey = (global::System.String) "connectionType";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_DEVICETYPE_KEY")]
    public const global::System.String UnityAdsInitQueryparamDevicetypeKey = (global::System.String) "deviceType";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_ENCRYPTED_KEY")]
    public const global::System.String UnityAdsInitQueryparamEncryptedKey = (global::System.String) "encrypted";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_GAMEID_KEY")]
    public const global::System.String UnityAdsInitQueryparamGameidKey = (global::System.String) "gameId";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_HARDWAREVERSION_KEY")]
    public const global::System.String UnityAdsInitQueryparamHardwareversionKey = (global::System.String) "hardwareVersion";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_PLATFORM_KEY")]
    public const global::System.String UnityAdsInitQueryparamPlatformKey = (global::System.String) "platform";

    /// <summary>
    /// The raw keys differ from the plain ones only by the "raw" prefix and the capital that
    /// follows, e.g. "rawAndroidId" against "androidId". A slip between them selects the other key.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_RAWADVERTISINGTRACKINGID_KEY")]
    public const global::System.String UnityAdsInitQueryparamRawadvertisingtrackingidKey = (global::System.String) "rawAdvertisingTrackingId";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_RAWANDROIDID_KEY")]
    public const global::System.String UnityAdsInitQueryparamRawandroididKey = (global::System.String) "rawAndroidId";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_SCREENDENSITY_KEY")]
    public const global::System.String UnityAdsInitQueryparamScreendensityKey = (global::System.String) "screenDensity";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_SCREENSIZE_KEY")]
    public const global::System.String UnityAdsInitQueryparamScreensizeKey = (global::System.String) "screenSize";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_SDKVERSION_KEY")]
    public const global::System.String UnityAdsInitQueryparamSdkversionKey = (global::System.String) "sdkVersion";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_SENDINTERNALDETAILS_KEY")]
    public const global::System.String UnityAdsInitQueryparamSendinternaldetailsKey = (global::System.String) "sendInternalDetails";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_SOFTWAREVERSION_KEY")]
    public const global::System.String UnityAdsInitQueryparamSoftwareversionKey = (global::System.String) "softwareVersion";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_TEST_KEY")]
    public const global::System.String UnityAdsInitQueryparamTestKey = (global::System.String) "test";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_TRACKINGENABLED_KEY")]
    public const global::System.String UnityAdsInitQueryparamTrackingenabledKey = (global::System.String) "trackingEnabled";

    [global::Android.Runtime.Register ("UNITY_ADS_INIT_QUERYPARAM_UNITYVERSION_KEY")]
    public const global::System.String UnityAdsInitQueryparamUnityversionKey = (global::System.String) "unityVersion";

    /// <summary>
    /// "data" is a single root key name. The keys that sit under it are the other constants.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_JSON_DATA_ROOTKEY")]
    public const global::System.String UnityAdsJsonDataRootkey = (global::System.String) "data";

    /// <summary>
    /// PendingRequestsFilename repeats this text literally and does not reference this constant, so
    /// the two strings are linked only by matching text.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_LOCALFILE_PREFIX")]
    public const global::System.String UnityAdsLocalfilePrefix = (global::System.String) "UnityAds-";

    /// <summary>
    /// "campaignId" is also the value of UnityAdsWebviewEventdataCampaignidKey. The two constants
    /// after this one, "showError" and "videoCompleted", are event names rather than keys.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_NATIVEEVENT_CAMPAIGNID_KEY")]
    public const global::System.String UnityAdsNativeeventCampaignidKey = (global::System.String) "campaignId";

    [global::Android.Runtime.Register ("UNITY_ADS_NATIVEEVENT_SHOWERROR")]
    public const global::System.String UnityAdsNativeeventShowerror = (global::System.String) "showError";

    [global::Android.Runtime.Register ("UNITY_ADS_NATIVEEVENT_VIDEOCOMPLETED")]
    public const global::System.String UnityAdsNativeeventVideocompleted = (global::System.String) "videoCompleted";

    /// <summary>
    /// The PLAYSTORE keys are bypassAppSheet, clickUrl and iTunesId. The last two repeat values
    /// already defined in the campaign group.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_PLAYSTORE_BYPASSAPPSHEET_KEY")]
    public const global::System.String UnityAdsPlaystoreBypassappsheetKey = (global::System.String) "bypassAppSheet";

    [global::Android.Runtime.Register ("UNITY_ADS_PLAYSTORE_CLICKURL_KEY")]
    public const global::System.String UnityAdsPlaystoreClickurlKey = (global::System.String) "clickUrl";

    [global::Android.Runtime.Register ("UNITY_ADS_PLAYSTORE_ITUNESID_KEY")]
    public const global::System.String UnityAdsPlaystoreItunesidKey = (global::System.String) "iTunesId";

    /// <summary>
    /// HTTP method tokens are case-sensitive, so these stay upper-case. "get" would not be the same
    /// method.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_REQUEST_METHOD_GET")]
    public const global::System.String UnityAdsRequestMethodGet = (global::System.String) "GET";

    [global::Android.Runtime.Register ("UNITY_ADS_REQUEST_METHOD_POST")]
    public const global::System.String UnityAdsRequestMethodPost = (global::System.String) "POST";

    /// <summary>
    /// The value is "key", while UnityAdsWebviewApiRewardItemKey has the value "itemKey". The two
    /// reward-item names differ on purpose at the string level, so do not swap them.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_REWARD_ITEMKEY_KEY")]
    public const global::System.String UnityAdsRewardItemkeyKey = (global::System.String) "key";

    /// <summary>
    /// "name" is also the value of UnityAdsZoneNameKey.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_REWARD_NAME_KEY")]
    public const global::System.String UnityAdsRewardNameKey = (global::System.String) "name";

    [global::Android.Runtime.Register ("UNITY_ADS_REWARD_PICTURE_KEY")]
    public const global::System.String UnityAdsRewardPictureKey = (global::System.String) "picture";

    /// <summary>
    /// "textKey" is a key, while "buffering" and "videoPlaybackError" are values it can be paired
    /// with, e.g. textKey=buffering.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_TEXTKEY_BUFFERING")]
    public const global::System.String UnityAdsTextkeyBuffering = (global::System.String) "buffering";

    [global::Android.Runtime.Register ("UNITY_ADS_TEXTKEY_KEY")]
    public const global::System.String UnityAdsTextkeyKey = (global::System.String) "textKey";

    [global::Android.Runtime.Register ("UNITY_ADS_TEXTKEY_VIDEOPLAYBACKERROR")]
    public const global::System.String UnityAdsTextkeyVideoplaybackerror = (global::System.String) "videoPlaybackError";

    /// <summary>
    /// The value is "impactUrl" and does not match the constant's name. Use the value when
    /// searching for the key.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_URL_KEY")]
    public const global::System.String UnityAdsUrlKey = (global::System.String) "impactUrl";

    /// <summary>
    /// This is a string, not a number. Comparing it with another version string compares text, so
    /// in ordinal order "999" sorts after "1506".
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_VERSION")]
    public const global::System.String UnityAdsVersion = (global::System.String) "1506";

    /// <summary>
    /// "action" names the web-view API field, and the constants from close through playVideo are
    /// values that field can carry.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_API_ACTION_KEY")]
    public const global::System.String UnityAdsWebviewApiActionKey = (global::System.String) "action";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_API_CLOSE")]
    public const global::System.String UnityAdsWebviewApiClose = (global::System.String) "close";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_API_INITCOMPLETE")]
    public const global::System.String UnityAdsWebviewApiInitcomplete = (global::System.String) "initComplete";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_API_LAUNCHINTENT")]
    public const global::System.String UnityAdsWebviewApiLaunchintent = (global::System.String) "launchIntent";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_API_LOADCOMPLETE")]
    public const global::System.String UnityAdsWebviewApiLoadcomplete = (global::System.String) "loadComplete";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_API_NAVIGATETO")]
    public const global::System.String UnityAdsWebviewApiNavigateto = (global::System.String) "navigateTo";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_API_OPEN")]
    public const global::System.String UnityAdsWebviewApiOpen = (global::System.String) "open";

    /// <summary>
    /// The Java name says PLAYSTORE, but the value is "appStore". Matching against incoming actions
    /// uses the value.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_API_PLAYSTORE")]
    public const global::System.String UnityAdsWebviewApiPlaystore = (global::System.String) "appStore";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_API_PLAYVIDEO")]
    public const global::System.String UnityAdsWebviewApiPlayvideo = (global::System.String) "playVideo";

    /// <summary>
    /// The value is "itemKey", whereas UnityAdsRewardItemkeyKey uses "key". "zone" on the next
    /// constant repeats UnityAdsAnalyticsQueryparamZoneKey.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_API_REWARD_ITEM_KEY")]
    public const global::System.String UnityAdsWebviewApiRewardItemKey = (global::System.String) "itemKey";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_API_ZONE_KEY")]
    public const global::System.String UnityAdsWebviewApiZoneKey = (global::System.String) "zone";

    /// <summary>
    /// The web-view data-parameter keys run from here through UnityAdsWebviewDataparamZonesKey.
    /// Most repeat an init query-parameter value, but campaignData, sdkIsCurrent and zones have no
    /// init twin.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_ADVERTISINGTRACKINGID_KEY")]
    public const global::System.String UnityAdsWebviewDataparamAdvertisingtrackingidKey = (global::System.String) "advertisingTrackingId";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_ANDROIDID_KEY")]
    public const global::System.String UnityAdsWebviewDataparamAndroididKey = (global::System.String) "androidId";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_CAMPAIGNDATA_KEY")]
    public const global::System.String UnityAdsWebviewDataparamCampaigndataKey = (global::System.String) "campaignData";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_DEVICETYPE_KEY")]
    public const global::System.String UnityAdsWebviewDataparamDevicetypeKey = (global::System.String) "deviceType";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_GAMEID_KEY")]
    public const global::System.String UnityAdsWebviewDataparamGameidKey = (global::System.String) "gameId";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_PLATFORM_KEY")]
    public const global::System.String UnityAdsWebviewDataparamPlatformKey = (global::System.String) "platform";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_RAWADVERTISINGTRACKINGID_KEY")]
    public const global::System.String UnityAdsWebviewDataparamRawadvertisingtrackingidKey = (global::System.String) "rawAdvertisingTrackingId";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_RAWANDROIDID_KEY")]
    public const global::System.String UnityAdsWebviewDataparamRawandroididKey = (global::System.String) "rawAndroidId";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_SCREENDENSITY_KEY")]
    public const global::System.String UnityAdsWebviewDataparamScreendensityKey = (global::System.String) "screenDensity";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_SCREENSIZE_KEY")]
    public const global::System.String UnityAdsWebviewDataparamScreensizeKey = (global::System.String) "screenSize";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_SDKVERSION_KEY")]
    public const global::System.String UnityAdsWebviewDataparamSdkversionKey = (global::System.String) "sdkVersion";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_SDK_IS_CURRENT_KEY")]
    public const global::System.String UnityAdsWebviewDataparamSdkIsCurrentKey = (global::System.String) "sdkIsCurrent";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_SOFTWAREVERSION_KEY")]
    public const global::System.String UnityAdsWebviewDataparamSoftwareversionKey = (global::System.String) "softwareVersion";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_TRACKINGENABLED_KEY")]
    public const global::System.String UnityAdsWebviewDataparamTrackingenabledKey = (global::System.String) "trackingEnabled";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_UNITYVERSION_KEY")]
    public const global::System.String UnityAdsWebviewDataparamUnityversionKey = (global::System.String) "unityVersion";

    /// <summary>
    /// "zones" is also the value of UnityAdsZonesKey below. Each constant can be changed
    /// independently.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_DATAPARAM_ZONES_KEY")]
    public const global::System.String UnityAdsWebviewDataparamZonesKey = (global::System.String) "zones";

    /// <summary>
    /// The event-data keys are campaignId, clickUrl and rewatch, and each value repeats a key
    /// defined elsewhere in this class except "rewatch".
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_EVENTDATA_CAMPAIGNID_KEY")]
    public const global::System.String UnityAdsWebviewEventdataCampaignidKey = (global::System.String) "campaignId";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_EVENTDATA_CLICKURL_KEY")]
    public const global::System.String UnityAdsWebviewEventdataClickurlKey = (global::System.String) "clickUrl";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_EVENTDATA_REWATCH_KEY")]
    public const global::System.String UnityAdsWebviewEventdataRewatchKey = (global::System.String) "rewatch";

    /// <summary>
    /// The Java name says CHANGE_VIEW, but the value is "setView". The value is what gets combined
    /// with the prefix below.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_JS_CHANGE_VIEW")]
    public const global::System.String UnityAdsWebviewJsChangeView = (global::System.String) "setView";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_JS_HANDLE_NATIVE_EVENT")]
    public const global::System.String UnityAdsWebviewJsHandleNativeEvent = (global::System.String) "handleNativeEvent";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_JS_INIT")]
    public const global::System.String UnityAdsWebviewJsInit = (global::System.String) "init";

    /// <summary>
    /// Ends with a dot, so appending a name from this group forms a full expression. For example,
    /// this prefix plus UnityAdsWebviewJsInit gives "javascript:unityads.init", a URL in the
    /// javascript: scheme.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_JS_PREFIX")]
    public const global::System.String UnityAdsWebviewJsPrefix = (global::System.String) "javascript:unityads.";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_URL_KEY")]
    public const global::System.String UnityAdsWebviewUrlKey = (global::System.String) "webViewUrl";

    /// <summary>
    /// "completed" and "none" are view-type values, not keys.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_VIEWTYPE_COMPLETED")]
    public const global::System.String UnityAdsWebviewViewtypeCompleted = (global::System.String) "completed";

    [global::Android.Runtime.Register ("UNITY_ADS_WEBVIEW_VIEWTYPE_NONE")]
    public const global::System.String UnityAdsWebviewViewtypeNone = (global::System.String) "none";

    /// <summary>
    /// The zone keys run from here to the end of the constants. "zones" names the collection, and
    /// the rest name fields of one zone.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_ZONES_KEY")]
    public const global::System.String UnityAdsZonesKey = (global::System.String) "zones";

    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_ALLOW_CLIENT_OVERRIDES_KEY")]
    public const global::System.String UnityAdsZoneAllowClientOverridesKey = (global::System.String) "allowClientOverrides";

    /// <summary>
    /// The value puts "Skip" before "Video" ("allowSkipVideoInSeconds"), while the constant name
    /// has VIDEO_SKIP. The value is what must match.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_ALLOW_VIDEO_SKIP_IN_SECONDS_KEY")]
    public const global::System.String UnityAdsZoneAllowVideoSkipInSecondsKey = (global::System.String) "allowSkipVideoInSeconds";

    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_DEFAULT_KEY")]
    public const global::System.String UnityAdsZoneDefaultKey = (global::System.String) "default";

    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_DEFAULT_REWARD_ITEM_KEY")]
    public const global::System.String UnityAdsZoneDefaultRewardItemKey = (global::System.String) "defaultRewardItem";

    /// <summary>
    /// The number of seconds lives under this key. The constant holds only the name
    /// "disableBackButtonForSeconds".
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_DISABLE_BACK_BUTTON_FOR_SECONDS")]
    public const global::System.String UnityAdsZoneDisableBackButtonForSeconds = (global::System.String) "disableBackButtonForSeconds";

    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_ID_KEY")]
    public const global::System.String UnityAdsZoneIdKey = (global::System.String) "id";

    /// <summary>
    /// The value uses the spelling "incentivised", with an s, while the constant name uses a z. A
    /// lookup spelled like the name would miss.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_INCENTIVIZED_KEY")]
    public const global::System.String UnityAdsZoneIncentivizedKey = (global::System.String) "incentivised";

    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_MUTE_VIDEO_SOUNDS_KEY")]
    public const global::System.String UnityAdsZoneMuteVideoSoundsKey = (global::System.String) "muteVideoSounds";

    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_NAME_KEY")]
    public const global::System.String UnityAdsZoneNameKey = (global::System.String) "name";

    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_NO_OFFER_SCREEN_KEY")]
    public const global::System.String UnityAdsZoneNoOfferScreenKey = (global::System.String) "noOfferScreen";

    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_OPEN_ANIMATED_KEY")]
    public const global::System.String UnityAdsZoneOpenAnimatedKey = (global::System.String) "openAnimated";

    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_REWARD_ITEMS_KEY")]
    public const global::System.String UnityAdsZoneRewardItemsKey = (global::System.String) "rewardItems";

    /// <summary>
    /// The last constant. Everything below it handles binding a managed instance to a Java object.
    /// </summary>
    [global::Android.Runtime.Register ("UNITY_ADS_ZONE_USE_DEVICE_ORIENTATION_FOR_VIDEO_KEY")]
    public const global::System.String UnityAdsZoneUseDeviceOrientationForVideoKey = (global::System.String) "useDeviceOrientationForVideo";

    /// <summary>
    /// Caches the Java class reference. It starts as IntPtr.Zero and is filled through class_ref.
    /// Being static, it is shared by every instance, including instances of subclasses.
    /// </summary>
    internal static global::System.IntPtr java_class_handle;
    /// <summary>
    /// Each read calls JNIEnv.FindClass with the cache passed by ref. The result is stored in
    /// java_class_handle and reused on later reads instead of being looked up again.
    /// </summary>
    internal static global::System.IntPtr class_ref {
      get {
        return global::Android.Runtime.JNIEnv.FindClass ("com/unity3d/ads/android/properties/UnityAdsConstants", ref java_class_handle);
      }
    }

    /// <summary>
    /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and managed
    /// type this binding corresponds to. The base compares them with the runtime type to choose
    /// between virtual and non-virtual JNI calls for subclass instances.
    /// </summary>
    protected override global::System.IntPtr ThresholdClass {
      get { return class_ref; }
    }

    protected override global::System.Type ThresholdType {
      get { return typeof (UnityAdsConstants); }
    }

    /// <summary>
    /// This is the activation constructor. It wraps an existing Java object reference instead of
    /// creating one, and transfer says whether this wrapper takes over that JNI reference or leaves
    /// it with the caller.
    /// </summary>
    protected UnityAdsConstants (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

    /// <summary>
    /// Holds the cached JNI method ID of the Java no-argument constructor. It is looked up on the
    /// first direct construction and reused by every later one.
    /// </summary>
    static global::System.IntPtr id_ctor;

    /// <summary>
    /// The base call passes IntPtr.Zero with DoNotTransfer, so no Java object exists yet and the
    /// body must create and attach one. "()V" is the JNI signature of a constructor taking no
    /// arguments.
    /// </summary>
    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public UnityAdsConstants () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    {
      // Handle can already be non-zero if the runtime attached a Java object to this instance
      // during construction. In that case the constructor returns without creating a second one.
      if (Handle != global::System.IntPtr.Zero)
        return;

      // For a managed subclass, the Java object is created from GetType(), so it has the
      // subclass's own Java type and Java can reach its overrides. Using class_ref here would
      // create a plain UnityAdsConstants Java object.
      if (GetType () != typeof (UnityAdsConstants)) {
        // StartCreateInstance allocates the Java object without running its constructor.
        // TransferLocalRef hands the returned local reference to SetHandle, which takes ownership
        // of it.
        SetHandle (
            global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", global::System.Array.Empty<global::Android.Runtime.JValue> ()),
            global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        // The Java constructor runs only now, after SetHandle has registered this managed peer.
        // Any call back into managed code during that constructor therefore finds this instance.
        global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", global::System.Array.Empty<global::Android.Runtime.JValue> ());
        // Returns early so the direct-construction path below does not also run and create a
        // second Java object.
        return;
      }

      // The ID is looked up only while id_ctor is still zero. Later constructions reuse the stored
      // ID.
      if (id_ctor == global::System.IntPtr.Zero)
        id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
      // Follows the same two-step pattern as the subclass branch, but against class_ref and the
      // cached id_ctor: allocate, then attach through SetHandle with TransferLocalRef.
      SetHandle (
          global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, global::System.Array.Empty<global::Android.Runtime.JValue> ()),
          global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      // Runs the no-argument Java constructor on the object allocated above. Keeping this step
      // after SetHandle gives the same registration order as in the subclass branch.
      global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, global::System.Array.Empty<global::Android.Runtime.JValue> ());
    }
  }
}
