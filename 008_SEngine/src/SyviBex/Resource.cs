#pragma warning disable 1591

namespace SyviBex
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public Resource()
		{
		}
		
		public class Attribute
		{
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Color
		{
			
			// aapt resource value: 0x7f010000
			public static int hockeyapp_background_header = 2130771968;
			
			// aapt resource value: 0x7f010001
			public static int hockeyapp_background_light = 2130771969;
			
			// aapt resource value: 0x7f010002
			public static int hockeyapp_background_white = 2130771970;
			
			// aapt resource value: 0x7f010003
			public static int hockeyapp_button_background = 2130771971;
			
			// aapt resource value: 0x7f010004
			public static int hockeyapp_button_background_pressed = 2130771972;
			
			// aapt resource value: 0x7f010005
			public static int hockeyapp_button_background_selected = 2130771973;
			
			// aapt resource value: 0x7f010006
			public static int hockeyapp_text_black = 2130771974;
			
			// aapt resource value: 0x7f010007
			public static int hockeyapp_text_light = 2130771975;
			
			// aapt resource value: 0x7f010008
			public static int hockeyapp_text_normal = 2130771976;
			
			// aapt resource value: 0x7f010009
			public static int hockeyapp_text_white = 2130771977;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7F020000
			public static int hockeyapp_btn_background = 2130837504;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f030000
			public static int button_add_response = 2130903040;
			
			// aapt resource value: 0x7f030001
			public static int button_attachment = 2130903041;
			
			// aapt resource value: 0x7f030002
			public static int button_login = 2130903042;
			
			// aapt resource value: 0x7f030003
			public static int button_refresh = 2130903043;
			
			// aapt resource value: 0x7f030004
			public static int button_send = 2130903044;
			
			// aapt resource value: 0x7f030005
			public static int button_update = 2130903045;
			
			// aapt resource value: 0x7f030006
			public static int input_email = 2130903046;
			
			// aapt resource value: 0x7f030007
			public static int input_message = 2130903047;
			
			// aapt resource value: 0x7f030008
			public static int input_name = 2130903048;
			
			// aapt resource value: 0x7f030009
			public static int input_password = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public static int input_subject = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public static int label_author = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public static int label_date = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public static int label_last_updated = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public static int label_message = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public static int label_text = 2130903055;
			
			// aapt resource value: 0x7f030010
			public static int label_title = 2130903056;
			
			// aapt resource value: 0x7f030011
			public static int label_version = 2130903057;
			
			// aapt resource value: 0x7f030012
			public static int list_attachments = 2130903058;
			
			// aapt resource value: 0x7f030013
			public static int list_feedback_messages = 2130903059;
			
			// aapt resource value: 0x7f030014
			public static int text_headline = 2130903060;
			
			// aapt resource value: 0x7f030015
			public static int view_header = 2130903061;
			
			// aapt resource value: 0x7f030016
			public static int web_update_details = 2130903062;
			
			// aapt resource value: 0x7f030017
			public static int wrapper_attachments = 2130903063;
			
			// aapt resource value: 0x7f030018
			public static int wrapper_feedback = 2130903064;
			
			// aapt resource value: 0x7f030019
			public static int wrapper_feedback_scroll = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public static int wrapper_messages = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public static int wrapper_messages_buttons = 2130903067;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f040000
			public static int hockeyapp_activity_expiry_info = 2130968576;
			
			// aapt resource value: 0x7f040001
			public static int hockeyapp_activity_feedback = 2130968577;
			
			// aapt resource value: 0x7f040002
			public static int hockeyapp_activity_login = 2130968578;
			
			// aapt resource value: 0x7f040003
			public static int hockeyapp_activity_update = 2130968579;
			
			// aapt resource value: 0x7f040004
			public static int hockeyapp_fragment_update = 2130968580;
			
			// aapt resource value: 0x7f040005
			public static int hockeyapp_view_feedback_message = 2130968581;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f050000
			public static int ApplicationName = 2131034112;
			
			// aapt resource value: 0x7f050001
			public static int Hello = 2131034113;
			
			// aapt resource value: 0x7f050002
			public static int hockeyapp_crash_dialog_app_name_fallback = 2131034114;
			
			// aapt resource value: 0x7f050003
			public static int hockeyapp_crash_dialog_message = 2131034115;
			
			// aapt resource value: 0x7f050004
			public static int hockeyapp_crash_dialog_negative_button = 2131034116;
			
			// aapt resource value: 0x7f050005
			public static int hockeyapp_crash_dialog_neutral_button = 2131034117;
			
			// aapt resource value: 0x7f050006
			public static int hockeyapp_crash_dialog_positive_button = 2131034118;
			
			// aapt resource value: 0x7f050007
			public static int hockeyapp_crash_dialog_title = 2131034119;
			
			// aapt resource value: 0x7f050008
			public static int hockeyapp_dialog_error_message = 2131034120;
			
			// aapt resource value: 0x7f050009
			public static int hockeyapp_dialog_error_title = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public static int hockeyapp_dialog_negative_button = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public static int hockeyapp_dialog_positive_button = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public static int hockeyapp_download_failed_dialog_message = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public static int hockeyapp_download_failed_dialog_negative_button = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public static int hockeyapp_download_failed_dialog_positive_button = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public static int hockeyapp_download_failed_dialog_title = 2131034127;
			
			// aapt resource value: 0x7f050010
			public static int hockeyapp_error_no_network_message = 2131034128;
			
			// aapt resource value: 0x7f050011
			public static int hockeyapp_expiry_info_text = 2131034129;
			
			// aapt resource value: 0x7f050012
			public static int hockeyapp_expiry_info_title = 2131034130;
			
			// aapt resource value: 0x7f050013
			public static int hockeyapp_feedback_attach_file = 2131034131;
			
			// aapt resource value: 0x7f050014
			public static int hockeyapp_feedback_attach_picture = 2131034132;
			
			// aapt resource value: 0x7f050015
			public static int hockeyapp_feedback_attachment_added = 2131034133;
			
			// aapt resource value: 0x7f050016
			public static int hockeyapp_feedback_attachment_button_text = 2131034134;
			
			// aapt resource value: 0x7f050017
			public static int hockeyapp_feedback_attachment_error = 2131034135;
			
			// aapt resource value: 0x7f050018
			public static int hockeyapp_feedback_attachment_loading = 2131034136;
			
			// aapt resource value: 0x7f050019
			public static int hockeyapp_feedback_attachment_remove_description = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public static int hockeyapp_feedback_attachment_removed = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public static int hockeyapp_feedback_email_hint = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public static int hockeyapp_feedback_email_hint_required = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public static int hockeyapp_feedback_failed_text = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public static int hockeyapp_feedback_failed_title = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public static int hockeyapp_feedback_fetching_feedback_text = 2131034143;
			
			// aapt resource value: 0x7f050020
			public static int hockeyapp_feedback_generic_error = 2131034144;
			
			// aapt resource value: 0x7f050021
			public static int hockeyapp_feedback_last_updated_text = 2131034145;
			
			// aapt resource value: 0x7f050022
			public static int hockeyapp_feedback_max_attachments_allowed = 2131034146;
			
			// aapt resource value: 0x7f050023
			public static int hockeyapp_feedback_message_hint = 2131034147;
			
			// aapt resource value: 0x7f050024
			public static int hockeyapp_feedback_message_hint_required = 2131034148;
			
			// aapt resource value: 0x7f050025
			public static int hockeyapp_feedback_name_hint = 2131034149;
			
			// aapt resource value: 0x7f050026
			public static int hockeyapp_feedback_name_hint_required = 2131034150;
			
			// aapt resource value: 0x7f050027
			public static int hockeyapp_feedback_refresh_button_text = 2131034151;
			
			// aapt resource value: 0x7f050028
			public static int hockeyapp_feedback_response_button_text = 2131034152;
			
			// aapt resource value: 0x7f050029
			public static int hockeyapp_feedback_select_file = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public static int hockeyapp_feedback_select_picture = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public static int hockeyapp_feedback_send_button_text = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public static int hockeyapp_feedback_send_generic_error = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public static int hockeyapp_feedback_send_network_error = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public static int hockeyapp_feedback_sending_feedback_text = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public static int hockeyapp_feedback_sent_toast = 2131034159;
			
			// aapt resource value: 0x7f050030
			public static int hockeyapp_feedback_subject_hint = 2131034160;
			
			// aapt resource value: 0x7f050031
			public static int hockeyapp_feedback_subject_hint_required = 2131034161;
			
			// aapt resource value: 0x7f050032
			public static int hockeyapp_feedback_title = 2131034162;
			
			// aapt resource value: 0x7f050033
			public static int hockeyapp_feedback_validate_email_empty = 2131034163;
			
			// aapt resource value: 0x7f050034
			public static int hockeyapp_feedback_validate_email_error = 2131034164;
			
			// aapt resource value: 0x7f050035
			public static int hockeyapp_feedback_validate_name_error = 2131034165;
			
			// aapt resource value: 0x7f050036
			public static int hockeyapp_feedback_validate_subject_error = 2131034166;
			
			// aapt resource value: 0x7f050037
			public static int hockeyapp_feedback_validate_text_error = 2131034167;
			
			// aapt resource value: 0x7f050038
			public static int hockeyapp_login_email_hint = 2131034168;
			
			// aapt resource value: 0x7f050039
			public static int hockeyapp_login_email_hint_required = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public static int hockeyapp_login_headline_text = 2131034170;
			
			// aapt resource value: 0x7f05003b
			public static int hockeyapp_login_headline_text_email_only = 2131034171;
			
			// aapt resource value: 0x7f05003c
			public static int hockeyapp_login_login_button_text = 2131034172;
			
			// aapt resource value: 0x7f05003d
			public static int hockeyapp_login_missing_credentials_toast = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public static int hockeyapp_login_password_hint = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public static int hockeyapp_login_password_hint_required = 2131034175;
			
			// aapt resource value: 0x7f050040
			public static int hockeyapp_paint_dialog_message = 2131034176;
			
			// aapt resource value: 0x7f050041
			public static int hockeyapp_paint_dialog_negative_button = 2131034177;
			
			// aapt resource value: 0x7f050042
			public static int hockeyapp_paint_dialog_neutral_button = 2131034178;
			
			// aapt resource value: 0x7f050043
			public static int hockeyapp_paint_dialog_positive_button = 2131034179;
			
			// aapt resource value: 0x7f050044
			public static int hockeyapp_paint_indicator_toast = 2131034180;
			
			// aapt resource value: 0x7f050045
			public static int hockeyapp_paint_menu_clear = 2131034181;
			
			// aapt resource value: 0x7f050046
			public static int hockeyapp_paint_menu_save = 2131034182;
			
			// aapt resource value: 0x7f050047
			public static int hockeyapp_paint_menu_undo = 2131034183;
			
			// aapt resource value: 0x7f050048
			public static int hockeyapp_permission_dialog_negative_button = 2131034184;
			
			// aapt resource value: 0x7f050049
			public static int hockeyapp_permission_dialog_positive_button = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public static int hockeyapp_permission_update_message = 2131034186;
			
			// aapt resource value: 0x7f05004b
			public static int hockeyapp_permission_update_title = 2131034187;
			
			// aapt resource value: 0x7f05004c
			public static int hockeyapp_update_button = 2131034188;
			
			// aapt resource value: 0x7f05004d
			public static int hockeyapp_update_dialog_message = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public static int hockeyapp_update_dialog_negative_button = 2131034190;
			
			// aapt resource value: 0x7f05004f
			public static int hockeyapp_update_dialog_positive_button = 2131034191;
			
			// aapt resource value: 0x7f050050
			public static int hockeyapp_update_dialog_title = 2131034192;
			
			// aapt resource value: 0x7f050051
			public static int hockeyapp_update_mandatory_toast = 2131034193;
			
			// aapt resource value: 0x7f050052
			public static int hockeyapp_update_version_details_label = 2131034194;
			
			// aapt resource value: 0x7f050053
			public static int library_name = 2131034195;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 0x7F060000
			public static int HockeyApp_ButtonStyle = 2131099648;
			
			// aapt resource value: 0x7F060001
			public static int HockeyApp_EditTextStyle = 2131099649;
			
			// aapt resource value: 0x7F060002
			public static int HockeyApp_SingleLineInputStyle = 2131099650;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
