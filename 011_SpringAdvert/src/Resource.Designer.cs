#pragma warning disable 1591

namespace SpringAdvert {
	
	
	/// <summary>
	///  Fake Resources class to make lib projects functional without inclusion of Resources.Designer
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public class Attribute {
			
			public static int adSize = 2130771974;
			
			public static int adSizes = 2130771975;
			
			public static int adUnitId = 2130771976;
			
			public static int buttonSize = 2130771971;
			
			public static int circleCrop = 2130771970;
			
			public static int colorScheme = 2130771972;
			
			public static int imageAspectRatio = 2130771969;
			
			public static int imageAspectRatioAdjust = 2130771968;
			
			public static int scopeUris = 2130771973;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			public static int common_google_signin_btn_text_dark = 2131099656;
			
			public static int common_google_signin_btn_text_dark_default = 2131099648;
			
			public static int common_google_signin_btn_text_dark_disabled = 2131099649;
			
			public static int common_google_signin_btn_text_dark_focused = 2131099650;
			
			public static int common_google_signin_btn_text_dark_pressed = 2131099651;
			
			public static int common_google_signin_btn_text_light = 2131099657;
			
			public static int common_google_signin_btn_text_light_default = 2131099652;
			
			public static int common_google_signin_btn_text_light_disabled = 2131099653;
			
			public static int common_google_signin_btn_text_light_focused = 2131099654;
			
			public static int common_google_signin_btn_text_light_pressed = 2131099655;
			
			public static int common_google_signin_btn_tint = 2131099658;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Drawable {
			
			public static int common_full_open_on_phone = 2130837504;
			
			public static int common_google_signin_btn_icon_dark = 2130837505;
			
			public static int common_google_signin_btn_icon_dark_focused = 2130837506;
			
			public static int common_google_signin_btn_icon_dark_normal = 2130837507;
			
			public static int common_google_signin_btn_icon_dark_normal_background = 2130837508;
			
			public static int common_google_signin_btn_icon_disabled = 2130837509;
			
			public static int common_google_signin_btn_icon_light = 2130837510;
			
			public static int common_google_signin_btn_icon_light_focused = 2130837511;
			
			public static int common_google_signin_btn_icon_light_normal = 2130837512;
			
			public static int common_google_signin_btn_icon_light_normal_background = 2130837513;
			
			public static int common_google_signin_btn_text_dark = 2130837514;
			
			public static int common_google_signin_btn_text_dark_focused = 2130837515;
			
			public static int common_google_signin_btn_text_dark_normal = 2130837516;
			
			public static int common_google_signin_btn_text_dark_normal_background = 2130837517;
			
			public static int common_google_signin_btn_text_disabled = 2130837518;
			
			public static int common_google_signin_btn_text_light = 2130837519;
			
			public static int common_google_signin_btn_text_light_focused = 2130837520;
			
			public static int common_google_signin_btn_text_light_normal = 2130837521;
			
			public static int common_google_signin_btn_text_light_normal_background = 2130837522;
			
			public static int googleg_disabled_color_18 = 2130837523;
			
			public static int googleg_standard_color_18 = 2130837524;
			
			public static int unityads_background_button_pause = 2130837525;
			
			public static int unityads_icon_play = 2130837526;
			
			public static int unityads_icon_speaker_base = 2130837527;
			
			public static int unityads_icon_speaker_triangle = 2130837528;
			
			public static int unityads_icon_speaker_waves = 2130837529;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			public static int adjust_height = 2131230720;
			
			public static int adjust_width = 2131230721;
			
			public static int auto = 2131230726;
			
			public static int dark = 2131230727;
			
			public static int icon_only = 2131230723;
			
			public static int light = 2131230728;
			
			public static int none = 2131230722;
			
			public static int standard = 2131230724;
			
			public static int unityAdsAudioToggleView = 2131230739;
			
			public static int unityAdsMuteButtonSpeakerWaves = 2131230729;
			
			public static int unityAdsMuteButtonSpeakerX = 2131230730;
			
			public static int unityAdsPauseButton = 2131230731;
			
			public static int unityAdsVideoBufferingText = 2131230734;
			
			public static int unityAdsVideoCountDown = 2131230735;
			
			public static int unityAdsVideoSkipText = 2131230733;
			
			public static int unityAdsVideoTimeLeftPrefix = 2131230736;
			
			public static int unityAdsVideoTimeLeftSuffix = 2131230738;
			
			public static int unityAdsVideoTimeLeftText = 2131230737;
			
			public static int unityAdsVideoView = 2131230732;
			
			public static int wide = 2131230725;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			public static int google_play_services_version = 2130968576;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			public static int unityads_button_audio_toggle = 2130903040;
			
			public static int unityads_button_pause = 2130903041;
			
			public static int unityads_view_video_paused = 2130903042;
			
			public static int unityads_view_video_play = 2130903043;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			public static int accept = 2131034129;
			
			public static int common_google_play_services_enable_button = 2131034113;
			
			public static int common_google_play_services_enable_text = 2131034114;
			
			public static int common_google_play_services_enable_title = 2131034115;
			
			public static int common_google_play_services_install_button = 2131034116;
			
			public static int common_google_play_services_install_text = 2131034117;
			
			public static int common_google_play_services_install_title = 2131034118;
			
			public static int common_google_play_services_notification_ticker = 2131034119;
			
			public static int common_google_play_services_unknown_issue = 2131034112;
			
			public static int common_google_play_services_unsupported_text = 2131034120;
			
			public static int common_google_play_services_update_button = 2131034121;
			
			public static int common_google_play_services_update_text = 2131034122;
			
			public static int common_google_play_services_update_title = 2131034123;
			
			public static int common_google_play_services_updating_text = 2131034124;
			
			public static int common_google_play_services_wear_update_text = 2131034125;
			
			public static int common_open_on_phone = 2131034126;
			
			public static int common_signin_button_text = 2131034127;
			
			public static int common_signin_button_text_long = 2131034128;
			
			public static int create_calendar_message = 2131034130;
			
			public static int create_calendar_title = 2131034131;
			
			public static int debug_menu_ad_information = 2131034132;
			
			public static int debug_menu_creative_preview = 2131034133;
			
			public static int debug_menu_title = 2131034134;
			
			public static int debug_menu_troubleshooting = 2131034135;
			
			public static int decline = 2131034136;
			
			public static int library_name = 2131034149;
			
			public static int store_picture_message = 2131034137;
			
			public static int store_picture_title = 2131034138;
			
			public static int unityads_buffering_text = 2131034139;
			
			public static int unityads_default_video_length_text = 2131034140;
			
			public static int unityads_lib_name = 2131034141;
			
			public static int unityads_mute_character = 2131034142;
			
			public static int unityads_skip_video_prefix = 2131034143;
			
			public static int unityads_skip_video_suffix = 2131034144;
			
			public static int unityads_skip_video_text = 2131034145;
			
			public static int unityads_tap_to_continue = 2131034146;
			
			public static int unityads_video_end_prefix = 2131034147;
			
			public static int unityads_video_end_suffix = 2131034148;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			public static int Theme_IAPTheme = 2131165184;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public static int[] AdsAttrs = new int[] {
					2130771974,
					2130771975,
					2130771976};
			
			public static int AdsAttrs_adSize = 0;
			
			public static int AdsAttrs_adSizes = 1;
			
			public static int AdsAttrs_adUnitId = 2;
			
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			public static int LoadingImageView_circleCrop = 2;
			
			public static int LoadingImageView_imageAspectRatio = 1;
			
			public static int LoadingImageView_imageAspectRatioAdjust = 0;
			
			public static int[] SignInButton = new int[] {
					2130771971,
					2130771972,
					2130771973};
			
			public static int SignInButton_buttonSize = 0;
			
			public static int SignInButton_colorScheme = 1;
			
			public static int SignInButton_scopeUris = 2;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
