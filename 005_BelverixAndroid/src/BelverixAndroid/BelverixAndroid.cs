/*
 * Bridges the AppLovin and AdColony ad SDKs to the shared static state in
 * BelverixAndroidAdHandler. Each listener is a Java.Lang.Object so that the SDKs can call it. The
 * SDK callbacks update that state: the pending-request flag, per-network availability, the
 * per-network "recently failed" flags and the last-ad-source flag. They then forward results
 * through two optional delegates. Load results go to refAdsAvailableCallback. Playback outcomes go
 * to refAdPlaybackChangedCallback as PLAYBACK_STATE values. A success from any one network is
 * reported at once, but a failure is reported only after AppLovin, AdColony and Leadbolt have all
 * failed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.App;
using Android.OS;
using Android.Runtime;
using Com.Jirbo.Adcolony;
using Com.Applovin.Sdk;

using Android.Gms.Ads.Identifier;
using BelverixLibrary;

using PLAYBACK_STATE = BelverixLibrary.PLAYBACK_STATE;


namespace BelverixAndroid
{
	/// <summary>
	/// Turns an AppLovin load result into the shared handler flags and the ads-available callback.
	/// </summary>
	public class MyAppLovinAdLoadListener: Java.Lang.Object, IAppLovinAdLoadListener
	{
		public void AdReceived (IAppLovinAd p0)
		{
            Console.WriteLine ("AdReceived: "+p0.AdIdNumber);
			// Clears the pending request and marks AppLovin ready. The failure flags of the other
			// networks are left as they are.
			BelverixAndroidAdHandler.isWaitingForAdsRequest = false;
			BelverixAndroidAdHandler.isAppLovinAdAvailable = true;

			// A success from this one network is enough to report ads as available. The callback
			// is optional and is skipped when it is unset.
			if (BelverixAndroidAdHandler.refAdsAvailableCallback != null) {
				BelverixAndroidAdHandler.refAdsAvailableCallback.Invoke (true, "");
			}
		}

		public void FailedToReceiveAd (int p0)
		{
			// The error code is only logged here. A code not in this chain prints nothing but
			// still goes through the failure handling below.
			if(p0 == -102)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.FetchAdTimeout");	//-102
			else if(p0 == -1)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.UnspecifiedError");	//-1
			else if(p0 == -6)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.UnableToRenderAd");	//-6
			else if(p0 == -700)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.UnableToPrepareNativeAd");	//-700
			else if(p0 == -202)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.UnableToPrecacheVideoResources");	//-202
			else if(p0 == -201)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.UnableToPrecacheImageResources");	//-201
			else if(p0 == -103)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.NoNetwork");	//-103
			else if(p0 == -200)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.UnableToPrecacheResources");	//-200
			else if(p0 == -900)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.InvalidUrl");	//	-900
			else if(p0 == -600)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.IncentivizedUserClosedVideo");	//-600
			else if(p0 == -400)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.IncentivizedUnknownServerError");	//	-400
			else if(p0 == -500)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.IncentivizedServerTimeout");	//	-500
			else if(p0 == -300)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.IncentivizedNoAdPreloaded");	//-300
			else if(p0 == 204)
                Console.WriteLine ("FailedToReceiveAd: AppLovinErrorCodes.NoFill");	//	204

			BelverixAndroidAdHandler.isWaitingForAdsRequest = false;

			// Failure reaches the caller only once all three networks have recently failed. For
			// example, with the Leadbolt and AdColony flags already true, an AppLovin failure of
			// 204 clears all three flags and invokes the callback with (false, "204"). Otherwise
			// the failure is only recorded.
			BelverixAndroidAdHandler.recentlyFailedToGetAppLovinAd = true;
			if (BelverixAndroidAdHandler.recentlyFailedToGetLeadboltAd && BelverixAndroidAdHandler.recentlyFailedToGetAdColonyAd) {
				// All three flags are cleared before the callback, so the next round counts
				// failures afresh.
				BelverixAndroidAdHandler.recentlyFailedToGetAppLovinAd = false;
				BelverixAndroidAdHandler.recentlyFailedToGetAdColonyAd = false;
				BelverixAndroidAdHandler.recentlyFailedToGetLeadboltAd = false;

				if(BelverixAndroidAdHandler.refAdsAvailableCallback != null)
				{
    				BelverixAndroidAdHandler.refAdsAvailableCallback.Invoke(false, p0.ToString());
				}
			}

		}
	}

	/// <summary>
	/// Maps each AppLovin reward outcome to a playback state. Only a verified reward reports
	/// ENDED_SUCCESFULLY, and every other outcome here reports ERROR.
	/// </summary>
	public class MyAppLovinAdRewardListener: Java.Lang.Object, IAppLovinAdRewardListener
	{
		public void UserDeclinedToViewAd (IAppLovinAd p0)
		{
			Console.WriteLine ("UserDeclinedToViewAd");
			if(BelverixAndroidAdHandler.refAdPlaybackChangedCallback != null)
			{
				BelverixAndroidAdHandler.refAdPlaybackChangedCallback.Invoke(PLAYBACK_STATE.ERROR);
			}
		}
		public void UserOverQuota (IAppLovinAd p0, IDictionary p1)
		{
			Console.WriteLine ("UserOverQuota");
			if(BelverixAndroidAdHandler.refAdPlaybackChangedCallback != null)
			{
				BelverixAndroidAdHandler.refAdPlaybackChangedCallback.Invoke(PLAYBACK_STATE.ERROR);
			}			
		}

		public void UserRewardRejected (IAppLovinAd p0, IDictionary p1)
		{
			Console.WriteLine ("UserRewardRejected");
			if(BelverixAndroidAdHandler.refAdPlaybackChangedCallback != null)
			{
				BelverixAndroidAdHandler.refAdPlaybackChangedCallback.Invoke(PLAYBACK_STATE.ERROR);
			}			
		}

		public void UserRewardVerified (IAppLovinAd p0, IDictionary p1)
		{
			Console.WriteLine ("UserRewardVerified");
			if(BelverixAndroidAdHandler.refAdPlaybackChangedCallback != null)
			{
				BelverixAndroidAdHandler.refAdPlaybackChangedCallback.Invoke(PLAYBACK_STATE.ENDED_SUCCESFULLY);
			}			
		}

		public void ValidationRequestFailed (IAppLovinAd p0, int p1)
		{
			Console.WriteLine ("ValidationRequestFailed");
			if(BelverixAndroidAdHandler.refAdPlaybackChangedCallback != null)
			{
				BelverixAndroidAdHandler.refAdPlaybackChangedCallback.Invoke(PLAYBACK_STATE.ERROR);
			}			
		}
	}

	public class MyAppLovinAdDisplayListener: Java.Lang.Object, IAppLovinAdDisplayListener
	{
		/// <summary>
		/// Records that AppLovin showed the most recent ad. Hiding the ad changes no shared state.
		/// </summary>
		public void AdDisplayed (IAppLovinAd p0)
		{
			Console.WriteLine ("AdDisplayed");
			BelverixAndroidAdHandler.bLastAdWasAppLovin = true;
		}

		public void AdHidden (IAppLovinAd p0)
		{
			Console.WriteLine ("AdHidden");
		}
	}

	/// <summary>
	/// Clicks are only logged and change no shared state.
	/// </summary>
	public class MyAppLovinAdClickListener: Java.Lang.Object, IAppLovinAdClickListener
	{
		public void AdClicked (IAppLovinAd p0)
		{
			Console.WriteLine ("AdClicked");
		}
	}

	/// <summary>
	/// Video start and end are only logged. The playback result comes from the reward listener
	/// instead.
	/// </summary>
	public class MyAppLovinAdVideoPlaybackListener: Java.Lang.Object, IAppLovinAdVideoPlaybackListener
	{
		public void VideoPlaybackBegan (IAppLovinAd p0)
		{
			Console.WriteLine ("VideoPlaybackBegan");
		}

		public void VideoPlaybackEnded (IAppLovinAd p0, double p1, bool p2)
		{
			Console.WriteLine ("VideoPlaybackEnded");
		}
	}
		
	/// <summary>
	/// AdColony reports availability as a single flag, so this one method covers both the success
	/// path and the failure path.
	/// </summary>
	public class MyAdColonyAdAvailabilityListener: Java.Lang.Object, IAdColonyAdAvailabilityListener
	{
		public void OnAdColonyAdAvailabilityChange (bool p0, string p1)
		{
			Console.WriteLine ("OnAdColonyAdAvailabilityChange: "+p0.ToString()+", "+p1);
			// Availability mirrors the SDK's flag directly, so a false here also withdraws an
			// earlier true.
			BelverixAndroidAdHandler.isAdColonyAdAvailable = p0;
			BelverixAndroidAdHandler.isWaitingForAdsRequest = false;

			if (p0) {
				Console.WriteLine ("AdColony found ads!");
				if(BelverixAndroidAdHandler.refAdsAvailableCallback != null)
				{
					BelverixAndroidAdHandler.refAdsAvailableCallback.Invoke(true, "");
				}
			} else {
				// Uses the same three-network rule as the AppLovin failure path, but passes an
				// empty error text to the callback.
				BelverixAndroidAdHandler.recentlyFailedToGetAdColonyAd = true;
				if (BelverixAndroidAdHandler.recentlyFailedToGetAppLovinAd && BelverixAndroidAdHandler.recentlyFailedToGetLeadboltAd) {
					BelverixAndroidAdHandler.recentlyFailedToGetAppLovinAd = false;
					BelverixAndroidAdHandler.recentlyFailedToGetAdColonyAd = false;
					BelverixAndroidAdHandler.recentlyFailedToGetLeadboltAd = false;
					if(BelverixAndroidAdHandler.refAdsAvailableCallback != null)
					{
						BelverixAndroidAdHandler.refAdsAvailableCallback.Invoke(false, "");
					}
				}
			}
		}
	}

	public class MyAdColonyV4VCListener: Java.Lang.Object, IAdColonyV4VCListener
	{
		/// <summary>
		/// A granted reward clears AdColony availability, so the handler no longer treats an
		/// AdColony ad as ready.
		/// </summary>
		public void OnAdColonyV4VCReward (AdColonyV4VCReward p0)
		{
			Console.WriteLine ("OnAdColonyV4VCReward");
			BelverixAndroidAdHandler.isAdColonyAdAvailable = false;
			if(BelverixAndroidAdHandler.refAdPlaybackChangedCallback != null)
			{
				BelverixAndroidAdHandler.refAdPlaybackChangedCallback.Invoke(PLAYBACK_STATE.ENDED_SUCCESFULLY);
			}
		}
	}

	public class MyAdColonyAdListener: Java.Lang.Object, IAdColonyAdListener
	{
		/// <summary>
		/// Every finished attempt is reported as ENDED_SUCCESFULLY and clears availability. The
		/// method does not inspect p0 to tell a shown ad from one that did not play.
		/// </summary>
		public void OnAdColonyAdAttemptFinished (AdColonyAd p0)
		{
			Console.WriteLine ("OnAdColonyAdAttemptFinished");
			BelverixAndroidAdHandler.isAdColonyAdAvailable = false;
			if(BelverixAndroidAdHandler.refAdPlaybackChangedCallback != null)
			{
				BelverixAndroidAdHandler.refAdPlaybackChangedCallback.Invoke(PLAYBACK_STATE.ENDED_SUCCESFULLY);
			}
		}

		/// <summary>
		/// This is the only event in the file that sends ABOUT_TO_START.
		/// </summary>
		public void OnAdColonyAdStarted (AdColonyAd p0)
		{
			Console.WriteLine ("OnAdColonyAdStarted");
			if(BelverixAndroidAdHandler.refAdPlaybackChangedCallback != null)
			{
				BelverixAndroidAdHandler.refAdPlaybackChangedCallback.Invoke(PLAYBACK_STATE.ABOUT_TO_START);
			}
		}
	}


}
