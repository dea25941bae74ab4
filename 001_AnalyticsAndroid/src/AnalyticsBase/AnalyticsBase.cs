/*
 * Sends app analytics to two services: Flurry for sessions, named events and timed events, and
 * Google Analytics for valued events and purchases. Initialize must run first, because it starts
 * Flurry and stores the app ID that StartSession then uses as the tracker ID. StartSession must
 * come before the Google-based logging calls, since it creates the shared static tracker they send
 * through.
 */
using Android.App;
using Android.Content;
using Android.OS;
using System;
using System.Collections.Generic;
using Android.Gms.Analytics;
using Flurry.Analytics;
using static Android.Gms.Analytics.HitBuilders;
using static Android.Gms.Analytics.Ecommerce;

namespace AnalyticsBase 
{
	public class AnalyticsBase
	{
		/// <summary>
		/// Static, so all instances share one tracker, and each StartSession call replaces it.
		/// </summary>
		public static GoogleAnalytics gAnalytics;
		public static Tracker mTracker;

		String id;

		public virtual void StartSession(Context myApp)
		{
			FlurryAgent.OnStartSession(myApp);
			FlurryAgent.SetCaptureUncaughtExceptions(false);
			gAnalytics = GoogleAnalytics.GetInstance(myApp);
			mTracker = gAnalytics.NewTracker(id);
			gAnalytics.SetDryRun(false);
			// Sets the currency for hits from this tracker, so purchase revenue is read as US
			// dollars.
			mTracker.Set("&cu", "USD");

		}

		public virtual void EndSession(Context myApp)
		{
			FlurryAgent.OnEndSession(myApp);
		}

		public virtual void Initialize(Context myApp, string AppID)
		{
			FlurryAgent.Init(myApp, AppID);
			id = AppID;
		}

		public virtual void LogEvent(string EventName, System.Collections.Generic.IDictionary<String, String> EventParams = null, Boolean TimedEvent = false)
		{
			FlurryAgent.LogEvent(EventName, EventParams, TimedEvent);
		}

		public virtual void LogEvent(string EventName, long value, String ActionName = "", String LabelName = "")
		{
			var eventBuilder = new EventBuilder();
				
            mTracker.Send(eventBuilder.SetCategory(EventName).SetAction(ActionName).SetLabel(LabelName).SetValue(value).Build());
		}

		public virtual void LogPurchaseEvent(String ID, String ItemName, String LocationOfPurchase, int Revenue, string PromotionID = "", string PromotionName = "", string Brand = "", string Variant = "", int price = 0,
			string Coupon = "", int Quantity = 0, int Tax = 0, int Shipping = 0)
		{
			Product Sword = new Product()
				.SetId(ID)
				.SetName(ItemName);

			// The same ID serves as both product ID and transaction ID.
			ProductAction Auction = new ProductAction("purchase")
				.SetTransactionId(ID)
				.SetTransactionAffiliation(LocationOfPurchase)
				.SetTransactionRevenue(Revenue);

			// The purchase data is sent on a screen-view hit rather than an event hit.
			var Event = new ScreenViewBuilder();

			Event.AddProduct(Sword).SetProductAction(Auction);
            mTracker.Send(Event.Build());
		}

		public virtual void EndEventTimer(String EventName)
		{
			FlurryAgent.EndTimedEvent(EventName);
		}
	}
}
