#pragma warning disable 1591

namespace AnalyticsAndroid {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public class Attribute {
			
			public static int circleCrop = 2130771970;
			
			public static int imageAspectRatio = 2130771969;
			
			public static int imageAspectRatioAdjust = 2130771968;
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}

		public class Color {
			
			public static int common_action_bar_splitter = 2131034121;
			
			public static int common_signin_btn_dark_text_default = 2131034112;
			
			public static int common_signin_btn_dark_text_disabled = 2131034114;
			
			public static int common_signin_btn_dark_text_focused = 2131034115;
			
			public static int common_signin_btn_dark_text_pressed = 2131034113;
			
			public static int common_signin_btn_default_background = 2131034120;
			
			public static int common_signin_btn_light_text_default = 2131034116;
			
			public static int common_signin_btn_light_text_disabled = 2131034118;
			
			public static int common_signin_btn_light_text_focused = 2131034119;
			
			public static int common_signin_btn_light_text_pressed = 2131034117;
			
			public static int common_signin_btn_text_dark = 2131034122;
			
			public static int common_signin_btn_text_light = 2131034123;
			
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}

		public class Drawable {
			
			// aapt resource value: 0x7f020000
			public static int common_full_open_on_phone = 2130837504;
			
			// aapt resource value: 0x7f020001
			public static int common_ic_googleplayservices = 2130837505;
			
			// aapt resource value: 0x7f020002
			public static int common_signin_btn_icon_dark = 2130837506;
			
			// aapt resource value: 0x7f020003
			public static int common_signin_btn_icon_disabled_dark = 2130837507;
			
			// aapt resource value: 0x7f020004
			public static int common_signin_btn_icon_disabled_focus_dark = 2130837508;
			
			// aapt resource value: 0x7f020005
			public static int common_signin_btn_icon_disabled_focus_light = 2130837509;
			
			// aapt resource value: 0x7f020006
			public static int common_signin_btn_icon_disabled_light = 2130837510;
			
			// aapt resource value: 0x7f020007
			public static int common_signin_btn_icon_focus_dark = 2130837511;
			
			// aapt resource value: 0x7f020008
			public static int common_signin_btn_icon_focus_light = 2130837512;
			
			// aapt resource value: 0x7f020009
			public static int common_signin_btn_icon_light = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public static int common_signin_btn_icon_normal_dark = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public static int common_signin_btn_icon_normal_light = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public static int common_signin_btn_icon_pressed_dark = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public static int common_signin_btn_icon_pressed_light = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public static int common_signin_btn_text_dark = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public static int common_signin_btn_text_disabled_dark = 2130837519;
			
			// aapt resource value: 0x7f020010
			public static int common_signin_btn_text_disabled_focus_dark = 2130837520;
			
			// aapt resource value: 0x7f020011
			public static int common_signin_btn_text_disabled_focus_light = 2130837521;
			
			// aapt resource value: 0x7f020012
			public static int common_signin_btn_text_disabled_light = 2130837522;
			
			// aapt resource value: 0x7f020013
			public static int common_signin_btn_text_focus_dark = 2130837523;
			
			// aapt resource value: 0x7f020014
			public static int common_signin_btn_text_focus_light = 2130837524;
			
			// aapt resource value: 0x7f020015
			public static int common_signin_btn_text_light = 2130837525;
			
			// aapt resource value: 0x7f020016
			public static int common_signin_btn_text_normal_dark = 2130837526;
			
			// aapt resource value: 0x7f020017
			public static int common_signin_btn_text_normal_light = 2130837527;
			
			// aapt resource value: 0x7f020018
			public static int common_signin_btn_text_pressed_dark = 2130837528;
			
			// aapt resource value: 0x7f020019
			public static int common_signin_btn_text_pressed_light = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public static int ic_plusone_medium_off_client = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public static int ic_plusone_small_off_client = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public static int ic_plusone_standard_off_client = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public static int ic_plusone_tall_off_client = 2130837533;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}

		public class Id {
			
			public static int adjust_height = 2131165184;
			
			public static int adjust_width = 2131165185;
			
			public static int none = 2131165186;
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}

		public class Integer {
			
			public static int google_play_services_version = 2131099648;
			
			static Integer() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}

		public class Raw {
			
			public static int gtm_analytics = 2130903040;
			
			static Raw() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}

		public class String {
			
			public static int auth_google_play_services_client_facebook_display_name = 2130968577;
			
			public static int auth_google_play_services_client_google_display_name = 2130968576;
			
			public static int common_android_wear_notification_needs_update_text = 2130968580;
			
			public static int common_android_wear_update_text = 2130968593;
			
			public static int common_android_wear_update_title = 2130968591;
			
			public static int common_google_play_services_api_unavailable_text = 2130968607;
			
			public static int common_google_play_services_enable_button = 2130968589;
			
			public static int common_google_play_services_enable_text = 2130968588;
			
			public static int common_google_play_services_enable_title = 2130968587;
			
			public static int common_google_play_services_error_notification_requested_by_msg = 2130968582;
			
			public static int common_google_play_services_install_button = 2130968586;
			
			public static int common_google_play_services_install_text_phone = 2130968584;
			
			public static int common_google_play_services_install_text_tablet = 2130968585;
			
			public static int common_google_play_services_install_title = 2130968583;
			
			public static int common_google_play_services_invalid_account_text = 2130968599;
			
			public static int common_google_play_services_invalid_account_title = 2130968598;
			
			public static int common_google_play_services_needs_enabling_title = 2130968581;
			
			public static int common_google_play_services_network_error_text = 2130968597;
			
			public static int common_google_play_services_network_error_title = 2130968596;
			
			public static int common_google_play_services_notification_needs_update_title = 2130968579;
			
			public static int common_google_play_services_notification_ticker = 2130968578;
			
			public static int common_google_play_services_sign_in_failed_text = 2130968609;
			
			public static int common_google_play_services_sign_in_failed_title = 2130968608;
			
			public static int common_google_play_services_unknown_issue = 2130968600;
			
			public static int common_google_play_services_unsupported_text = 2130968602;
			
			public static int common_google_play_services_unsupported_title = 2130968601;
			
			public static int common_google_play_services_update_button = 2130968603;
			
			public static int common_google_play_services_update_text = 2130968592;
			
			public static int common_google_play_services_update_title = 2130968590;
			
			public static int common_google_play_services_updating_text = 2130968595;
			
			public static int common_google_play_services_updating_title = 2130968594;
			
			public static int common_open_on_phone = 2130968606;
			
			public static int common_signin_button_text = 2130968604;
			
			public static int common_signin_button_text_long = 2130968605;
			
			public static int library_name = 2130968610;
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}

		public class Styleable {
			
			public static int[] LoadingImageView = new int[] {
				2130771968,
				2130771969,
				2130771970};
			
			// aapt resource value: 2
			public static int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public static int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public static int LoadingImageView_imageAspectRatioAdjust = 0;
			
			static Styleable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
		}
	}
}
#pragma warning restore 1591
