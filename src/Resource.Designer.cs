#pragma warning disable 1591

namespace MaterialButton {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public Resource() {
		}
		
		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
			
			// aapt resource value: 0x7f010000
			public const int fastScrollEnabled = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int fastScrollHorizontalThumbDrawable = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int fastScrollHorizontalTrackDrawable = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int fastScrollVerticalThumbDrawable = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int fastScrollVerticalTrackDrawable = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int font = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int fontProviderAuthority = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int fontProviderCerts = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int fontProviderFetchStrategy = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int fontProviderFetchTimeout = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int fontProviderPackage = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int fontProviderQuery = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int fontStyle = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int fontWeight = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int layoutManager = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int reverseLayout = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int spanCount = 2130771984;
			
			// aapt resource value: 0x7f010011
			public const int stackFromEnd = 2130771985;
		}
		
		public class Boolean {
			
			public const int abc_action_bar_embed_tabs = 2130837504;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f030000
			public const int blue = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int darkgray = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int gainsboro = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int lightgray = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int myBlackColor = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int myGoldColor = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int notification_action_color_filter = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int notification_icon_bg_color = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int notification_material_background_media_default_color = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int orange = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int primary_text_default_material_dark = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int red = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int ripple_material_light = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int secondary_text_default_material_dark = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int secondary_text_default_material_light = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int white = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int black = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int colorAccent = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int colorPrimaryDark = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int dark_gray = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int ds_white = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int primaryColor = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int secondaryText = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int titleColorPrimary = 2130903063;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f040000
			public const int compat_button_inset_horizontal_material = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int compat_button_inset_vertical_material = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int compat_button_padding_horizontal_material = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int compat_button_padding_vertical_material = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int compat_control_corner_material = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int fastscroll_default_thickness = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int fastscroll_margin = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int fastscroll_minimum_range = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int item_touch_helper_max_drag_scroll_per_frame = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int item_touch_helper_swipe_escape_max_velocity = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int item_touch_helper_swipe_escape_velocity = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int notification_action_icon_size = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int notification_action_text_size = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int notification_big_circle_margin = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int notification_content_margin_start = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int notification_large_icon_height = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int notification_large_icon_width = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int notification_main_column_padding_top = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int notification_media_narrow_margin = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int notification_right_icon_size = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int notification_right_side_padding_top = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int notification_small_icon_background_padding = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int notification_small_icon_size_as_large = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int notification_subtext_size = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int notification_top_pad = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int notification_top_pad_large_text = 2130968601;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			public const int beallitas_17x20 = 2131034112;
			
			public const int beallitas_kicsi_kicsi = 2131034113;
			
			public const int bgMenuItem = 2131034114;
			
			public const int bgModeSelectButton = 2131034115;
			
			public const int bgSettingPanel = 2131034116;
			
			public const int bgSummaryDialog = 2131034117;
			
			public const int bgWriteButton = 2131034118;
			
			public const int border = 2131034119;
			
			public const int border_percent_value = 2131034120;
			
			public const int border_pillar_empty = 2131034121;
			
			public const int brickWall_121x956 = 2131034122;
			
			public const int btn_83x250 = 2131034123;
			
			public const int btn_oke_megse_125x50 = 2131034124;
			
			public const int csihalogo_107x180 = 2131034125;
			
			public const int deploy_82x80 = 2131034126;
			
			public const int ellipse_200x200 = 2131034127;
			
			public const int ellipse_transparent_200x200 = 2131034128;
			
			public const int header_big_338x250 = 2131034129;
			
			public const int header_small = 2131034130;
			
			public const int Icon = 2131034131;
			
			public const int icon_app_materialbutton = 2131034132;
			
			public const int info_i_25x25 = 2131034133;
			
			public const int inputField_248x60 = 2131034134;
			
			public const int inputField_kicsi_150x60 = 2131034135;
			
			public const int izzo_283x283 = 2131034136;
			
			public const int kapcsolo_igen_65x30 = 2131034137;
			
			public const int kapcsolo_nem_65x30 = 2131034138;
			
			public const int left = 2131034139;
			
			public const int minusz_50x50 = 2131034140;
			
			public const int myButton = 2131034141;
			
			public const int myDeviceButton = 2131034142;
			
			public const int myMenuButton = 2131034143;
			
			public const int notification_action_background = 2131034144;
			
			public const int notification_bg = 2131034145;
			
			public const int notification_bg_low = 2131034146;
			
			public const int notification_bg_low_normal = 2131034147;
			
			public const int notification_bg_low_pressed = 2131034148;
			
			public const int notification_bg_normal = 2131034149;
			
			public const int notification_bg_normal_pressed = 2131034150;
			
			public const int notification_icon_background = 2131034151;
			
			public const int notification_template_icon_bg = 2131034152;
			
			public const int notification_template_icon_low_bg = 2131034153;
			
			public const int notification_tile_bg = 2131034154;
			
			public const int notify_panel_notification_icon_bg = 2131034155;
			
			public const int numberpickerback3 = 2131034156;
			
			public const int phone = 2131034157;
			
			public const int plan_85x80 = 2131034158;
			
			public const int plusz_50x50 = 2131034159;
			
			public const int read_62x80 = 2131034160;
			
			public const int rgb_picker2_400x40 = 2131034161;
			
			public const int rgb_value2_60x60 = 2131034162;
			
			public const int rgb_white_icon = 2131034163;
			
			public const int rgb_white_thumb = 2131034164;
			
			public const int right = 2131034165;
			
			public const int save_25x25 = 2131034166;
			
			public const int tag_info = 2131034167;
			
			public const int tag_info_icon = 2131034168;
			
			public const int tekerentyuBorder_300x300 = 2131034170;
			
			public const int tekerentyu_200x200 = 2131034169;
			
			public const int templates_67x80 = 2131034171;
			
			public const int touchHand = 2131034172;
			
			public const int users_88x80 = 2131034173;
			
			public const int whiteTempNew3_407x40 = 2131034174;
			
			public const int write_41x80 = 2131034175;
			
			// aapt resource value: 0x7f050040
			public const int button = 2131034176;
			
			// aapt resource value: 0x7f050041
			public const int ic_baseline_add_circle_outline_24dp = 2131034177;
			
			// aapt resource value: 0x7f050042
			public const int ic_baseline_remove_circle_outline_24dp = 2131034178;
			
			// aapt resource value: 0x7f050043
			public const int ic_highlight_off = 2131034179;
			
			// aapt resource value: 0x7f050044
			public const int ic_highlight_on = 2131034180;
			
			// aapt resource value: 0x7f050045
			public const int logo = 2131034181;
			
			// aapt resource value: 0x7f050046
			public const int switch_off = 2131034182;
			
			// aapt resource value: 0x7f050047
			public const int switch_on = 2131034183;
			
			// aapt resource value: 0x7f050048
			public const int toggle_button_off = 2131034184;
			
			// aapt resource value: 0x7f050049
			public const int toggle_button_on = 2131034185;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			public const int about = 2131099650;
			
			public const int action0 = 2131099651;
			
			public const int actions = 2131099656;
			
			public const int action_container = 2131099652;
			
			public const int action_divider = 2131099653;
			
			public const int action_image = 2131099654;
			
			public const int action_text = 2131099655;
			
			public const int @async = 2131099657;
			
			public const int bId = 2131099658;
			
			public const int bNextWrite = 2131099659;
			
			public const int blocking = 2131099660;
			
			public const int bnBack = 2131099661;
			
			public const int bnButtonNumber0 = 2131099662;
			
			public const int bnButtonNumber1 = 2131099663;
			
			public const int bnCapacitiveButton = 2131099664;
			
			public const int bnDevice4RGBModule = 2131099665;
			
			public const int bnDeviceSeismo = 2131099666;
			
			public const int bnDeviceWall1 = 2131099667;
			
			public const int bnDeviceWall2 = 2131099668;
			
			public const int bnEnablePassword = 2131099669;
			
			public const int bnFineTuning = 2131099670;
			
			public const int bnInductiveButton = 2131099671;
			
			public const int bnMegse = 2131099672;
			
			public const int bnModeButton = 2131099673;
			
			public const int bnModeDimmer = 2131099674;
			
			public const int bnModeSwitch = 2131099675;
			
			public const int bnModifyAddress = 2131099676;
			
			public const int bnModuleNothing = 2131099677;
			
			public const int bnModuleRGB = 2131099678;
			
			public const int bnNormalButton = 2131099679;
			
			public const int bnOk = 2131099680;
			
			public const int bnReadDevice = 2131099683;
			
			public const int bnRGBWhite = 2131099681;
			
			public const int bnRGBWhiteThumb = 2131099682;
			
			public const int bnSavedDevices = 2131099684;
			
			public const int bnShutterButton = 2131099685;
			
			public const int bnTimerModeNothing = 2131099686;
			
			public const int bnTimerModeRepeat = 2131099687;
			
			public const int bnTimerModeTurnOff = 2131099688;
			
			public const int bnUserLowLevel = 2131099689;
			
			public const int bnUserMedLevel = 2131099690;
			
			public const int bnWrite = 2131099691;
			
			public const int bnWriteDevice = 2131099692;
			
			public const int cancel_action = 2131099693;
			
			public const int cbAddon = 2131099694;
			
			public const int cbMemory = 2131099695;
			
			public const int chronometer = 2131099696;
			
			public const int end_padder = 2131099697;
			
			public const int etAddress = 2131099698;
			
			public const int etPassword = 2131099699;
			
			public const int etSaveName = 2131099700;
			
			public const int ReadButton = 2131099648;
			
			public const int flReadingHolder = 2131099701;
			
			public const int flWtitingHolder = 2131099702;
			
			public const int forever = 2131099703;
			
			public const int ibMinus = 2131099704;
			
			public const int ibPlus = 2131099705;
			
			public const int icon = 2131099706;
			
			public const int icon_group = 2131099707;
			
			public const int info = 2131099708;
			
			public const int italic = 2131099709;
			
			public const int item_touch_helper_previous_elevation = 2131099710;
			
			public const int ivHand = 2131099711;
			
			public const int ivLightBulb = 2131099712;
			
			public const int ivRGBColorValue = 2131099713;
			
			public const int ivSaveStateValue = 2131099714;
			
			public const int ivSpinner = 2131099715;
			
			public const int ivSpinnerTouch = 2131099716;
			
			public const int line1 = 2131099717;
			
			public const int line3 = 2131099718;
			
			public const int llAddressPanel = 2131099719;
			
			public const int llConnectedModulePanel = 2131099720;
			
			public const int llDim = 2131099721;
			
			public const int llDimmingMaxDutyPanel = 2131099722;
			
			public const int llDimmingMinDutyPanel = 2131099723;
			
			public const int llDimmingTimePanel = 2131099724;
			
			public const int llMax = 2131099725;
			
			public const int llMin = 2131099726;
			
			public const int llModePanel = 2131099727;
			
			public const int llMotionSensePanel = 2131099728;
			
			public const int llPasswordPanel = 2131099729;
			
			public const int llRGBColorPanel = 2131099730;
			
			public const int llSavedDevices = 2131099732;
			
			public const int llSaveStatePanel = 2131099731;
			
			public const int llSeismoTimerMode = 2131099733;
			
			public const int llSpinner = 2131099734;
			
			public const int llSwitchingTimePanel = 2131099735;
			
			public const int llTimerPanel = 2131099736;
			
			public const int llTouchSensePanel = 2131099737;
			
			public const int llTurnOffDutyPanel = 2131099738;
			
			public const int llTurnOnDutyPanel = 2131099739;
			
			public const int llWhiteTempPanel = 2131099740;
			
			public const int media_actions = 2131099741;
			
			public const int miToolbarSave = 2131099742;
			
			public const int miToolbarSummary = 2131099743;
			
			public const int normal = 2131099744;
			
			public const int notification_background = 2131099745;
			
			public const int notification_main_column = 2131099746;
			
			public const int notification_main_column_container = 2131099747;
			
			public const int npHour = 2131099748;
			
			public const int npMinute = 2131099749;
			
			public const int npSecond = 2131099750;
			
			public const int rbDimmer = 2131099751;
			
			public const int rbPush = 2131099752;
			
			public const int rbSwitch = 2131099753;
			
			public const int rgMode = 2131099754;
			
			public const int right_icon = 2131099755;
			
			public const int right_side = 2131099756;
			
			public const int sbAvilable = 2131099757;
			
			public const int sbDim = 2131099758;
			
			public const int sbLatency = 2131099759;
			
			public const int sbMax = 2131099760;
			
			public const int sbMin = 2131099761;
			
			public const int sbMotionSense = 2131099762;
			
			public const int sbRGBColor = 2131099763;
			
			public const int sbSensitivity = 2131099764;
			
			public const int sbTimer = 2131099765;
			
			public const int sbTouchSense = 2131099766;
			
			public const int sbTurnedOff = 2131099767;
			
			public const int sbWhiteTemp = 2131099768;
			
			public const int SendButton = 2131099649;
			
			public const int status_bar_latest_event_content = 2131099769;
			
			public const int tag_transition_group = 2131099770;
			
			public const int tbAlCim = 2131099771;
			
			public const int text = 2131099772;
			
			public const int text2 = 2131099773;
			
			public const int time = 2131099774;
			
			public const int title = 2131099775;
			
			public const int tvAddon = 2131099776;
			
			public const int tvAddress = 2131099777;
			
			public const int tvAddressValue = 2131099778;
			
			public const int tvAvilable = 2131099779;
			
			public const int tvBuild = 2131099780;
			
			public const int tvCompanyEmail = 2131099781;
			
			public const int tvCompanyName = 2131099782;
			
			public const int tvCompanyTelephone = 2131099783;
			
			public const int tvCompanyWeb = 2131099784;
			
			public const int tvConnectedModuleValue = 2131099785;
			
			public const int tvDim = 2131099786;
			
			public const int tvDimmingMaxDutyText = 2131099787;
			
			public const int tvDimmingMaxDutyValue = 2131099788;
			
			public const int tvDimmingMinDutyText = 2131099789;
			
			public const int tvDimmingMinDutyValue = 2131099790;
			
			public const int tvDimmingTimeValue = 2131099791;
			
			public const int tvErrorMessage = 2131099792;
			
			public const int tvHardver = 2131099793;
			
			public const int tvLatency = 2131099794;
			
			public const int tvMakeDate = 2131099795;
			
			public const int tvMax = 2131099796;
			
			public const int tvMemory = 2131099797;
			
			public const int tvMessage = 2131099798;
			
			public const int tvMin = 2131099799;
			
			public const int tvModeValue = 2131099800;
			
			public const int tvMotionSenseValue = 2131099801;
			
			public const int tvName = 2131099802;
			
			public const int tvPassword = 2131099803;
			
			public const int tvPasswordValue = 2131099804;
			
			public const int tvProjectVersion = 2131099805;
			
			public const int tvRGBColorValue = 2131099806;
			
			public const int tvSaveStateOff = 2131099807;
			
			public const int tvSaveStateOn = 2131099808;
			
			public const int tvSeismoTimerModeDescription = 2131099809;
			
			public const int tvSensitivity = 2131099810;
			
			public const int tvSoftware = 2131099811;
			
			public const int tvSwitchingTimeDescription = 2131099812;
			
			public const int tvSwitchingTimeValue = 2131099813;
			
			public const int tvTagId = 2131099814;
			
			public const int tvTimer = 2131099815;
			
			public const int tvTimerValue = 2131099816;
			
			public const int tvTouchSenseValue = 2131099817;
			
			public const int tvTurnedOff = 2131099821;
			
			public const int tvTurnOffDuty = 2131099818;
			
			public const int tvTurnOffDutyValue = 2131099819;
			
			public const int tvTurnOnDutyValue = 2131099820;
			
			public const int tvType = 2131099822;
			
			public const int tvValue = 2131099823;
			
			public const int tvWhiteTempValue = 2131099824;
			
			public const int tvWriting = 2131099825;
			
			public const int tvWritingInfo = 2131099826;
			
			public const int tvWrongPwFormat = 2131099827;
			
			public const int userLevel = 2131099828;
			
			public const int vPillar1 = 2131099829;
			
			public const int vPillar10 = 2131099830;
			
			public const int vPillar2 = 2131099831;
			
			public const int vPillar3 = 2131099832;
			
			public const int vPillar4 = 2131099833;
			
			public const int vPillar5 = 2131099834;
			
			public const int vPillar6 = 2131099835;
			
			public const int vPillar7 = 2131099836;
			
			public const int vPillar8 = 2131099837;
			
			public const int vPillar9 = 2131099838;
			
			public const int vTouchSenseLine1 = 2131099839;
			
			public const int vTouchSenseLine2 = 2131099840;
			
			public const int vTouchSenseLine3 = 2131099841;
			
			// aapt resource value: 0x7f0600c2
			public const int aboutToolbar = 2131099842;
			
			// aapt resource value: 0x7f0600c3
			public const int actionDeviceSettingsDeviceSummary = 2131099843;
			
			// aapt resource value: 0x7f0600c4
			public const int actionDeviceSettingsSaveDevice = 2131099844;
			
			// aapt resource value: 0x7f0600c5
			public const int addressPanel = 2131099845;
			
			// aapt resource value: 0x7f0600c6
			public const int addressValue = 2131099846;
			
			// aapt resource value: 0x7f0600c7
			public const int back_button = 2131099847;
			
			// aapt resource value: 0x7f0600c8
			public const int bn_enablePassword = 2131099848;
			
			// aapt resource value: 0x7f0600c9
			public const int bn_fineTuning = 2131099849;
			
			// aapt resource value: 0x7f0600ca
			public const int bn_modifyAddress = 2131099850;
			
			// aapt resource value: 0x7f0600cb
			public const int bnInstaller = 2131099851;
			
			// aapt resource value: 0x7f0600cc
			public const int bnUser = 2131099852;
			
			// aapt resource value: 0x7f0600cd
			public const int connectedModulePanel = 2131099853;
			
			// aapt resource value: 0x7f0600ce
			public const int connectedModuleValue = 2131099854;
			
			// aapt resource value: 0x7f0600cf
			public const int CS085_beallitasActivity_AddressPanel = 2131099855;
			
			// aapt resource value: 0x7f0600d0
			public const int CS085_beallitasActivity_ConnectedModulePanel = 2131099856;
			
			// aapt resource value: 0x7f0600d1
			public const int CS085_beallitasActivity_DimmingMaxDutyPanel = 2131099857;
			
			// aapt resource value: 0x7f0600d2
			public const int CS085_beallitasActivity_DimmingMinDutyPanel = 2131099858;
			
			// aapt resource value: 0x7f0600d3
			public const int CS085_beallitasActivity_DimmingTimePanel = 2131099859;
			
			// aapt resource value: 0x7f0600d4
			public const int CS085_beallitasActivity_ModePanel = 2131099860;
			
			// aapt resource value: 0x7f0600d5
			public const int CS085_beallitasActivity_PasswordPanel = 2131099861;
			
			// aapt resource value: 0x7f0600d6
			public const int CS085_beallitasActivity_SaveState_ImageView = 2131099862;
			
			// aapt resource value: 0x7f0600d7
			public const int CS085_beallitasActivity_SaveState_Off = 2131099863;
			
			// aapt resource value: 0x7f0600d8
			public const int CS085_beallitasActivity_SaveStatePanel = 2131099864;
			
			// aapt resource value: 0x7f0600d9
			public const int CS085_beallitasActivity_SwitchingTimePanel = 2131099865;
			
			// aapt resource value: 0x7f0600da
			public const int CS085_beallitasActivity_TimerPanel = 2131099866;
			
			// aapt resource value: 0x7f0600db
			public const int CS085_beallitasActivity_TouchSensePanel = 2131099867;
			
			// aapt resource value: 0x7f0600dc
			public const int CS085_beallitasActivity_TurnOffDutyPanel = 2131099868;
			
			// aapt resource value: 0x7f0600dd
			public const int cs097beallitas_bnWrite = 2131099869;
			
			// aapt resource value: 0x7f0600de
			public const int cs097beallitas_ivRGBColorValue = 2131099870;
			
			// aapt resource value: 0x7f0600df
			public const int cs097beallitas_ivSaveStateValue = 2131099871;
			
			// aapt resource value: 0x7f0600e0
			public const int cs097beallitas_llAddressPanel = 2131099872;
			
			// aapt resource value: 0x7f0600e1
			public const int cs097beallitas_llConnectedModulePanel = 2131099873;
			
			// aapt resource value: 0x7f0600e2
			public const int cs097beallitas_llMotionSensePanel = 2131099874;
			
			// aapt resource value: 0x7f0600e3
			public const int cs097beallitas_llPasswordPanel = 2131099875;
			
			// aapt resource value: 0x7f0600e4
			public const int cs097beallitas_llRGBColorPanel = 2131099876;
			
			// aapt resource value: 0x7f0600e5
			public const int cs097beallitas_llSaveStatePanel = 2131099877;
			
			// aapt resource value: 0x7f0600e6
			public const int cs097beallitas_llSwitchingTimePanel = 2131099878;
			
			// aapt resource value: 0x7f0600e7
			public const int cs097beallitas_llTimerPanel = 2131099879;
			
			// aapt resource value: 0x7f0600e8
			public const int cs097beallitas_llTurnOffDutyPanel = 2131099880;
			
			// aapt resource value: 0x7f0600e9
			public const int cs097beallitas_llTurnOnDutyPanel = 2131099881;
			
			// aapt resource value: 0x7f0600ea
			public const int cs097beallitas_tvAddressValue = 2131099882;
			
			// aapt resource value: 0x7f0600eb
			public const int cs097beallitas_tvConnectedModuleValue = 2131099883;
			
			// aapt resource value: 0x7f0600ec
			public const int cs097beallitas_tvMotionSenseValue = 2131099884;
			
			// aapt resource value: 0x7f0600ed
			public const int cs097beallitas_tvPasswordValue = 2131099885;
			
			// aapt resource value: 0x7f0600ee
			public const int cs097beallitas_tvSaveStateOff = 2131099886;
			
			// aapt resource value: 0x7f0600ef
			public const int cs097beallitas_tvSaveStateOn = 2131099887;
			
			// aapt resource value: 0x7f0600f0
			public const int cs097beallitas_tvSwitchingTimeValue = 2131099888;
			
			// aapt resource value: 0x7f0600f1
			public const int cs097beallitas_tvTimerValue = 2131099889;
			
			// aapt resource value: 0x7f0600f2
			public const int cs097beallitas_tvTurnOffDutyValue = 2131099890;
			
			// aapt resource value: 0x7f0600f3
			public const int cs097beallitas_tvTurnOnDutyValue = 2131099891;
			
			// aapt resource value: 0x7f0600f4
			public const int CS0xBeallitasActivity_AddressValue = 2131099892;
			
			// aapt resource value: 0x7f0600f5
			public const int CS0xBeallitasActivity_ButtonNumber0 = 2131099893;
			
			// aapt resource value: 0x7f0600f6
			public const int CS0xBeallitasActivity_ButtonNumber1 = 2131099894;
			
			// aapt resource value: 0x7f0600f7
			public const int CS0xBeallitasActivity_ConnectedModuleValue = 2131099895;
			
			// aapt resource value: 0x7f0600f8
			public const int CS0xBeallitasActivity_DimmingMaxDutyText = 2131099896;
			
			// aapt resource value: 0x7f0600f9
			public const int CS0xBeallitasActivity_DimmingMaxDutyValue = 2131099897;
			
			// aapt resource value: 0x7f0600fa
			public const int CS0xBeallitasActivity_DimmingMinDutyText = 2131099898;
			
			// aapt resource value: 0x7f0600fb
			public const int CS0xBeallitasActivity_DimmingMinDutyValue = 2131099899;
			
			// aapt resource value: 0x7f0600fc
			public const int CS0xBeallitasActivity_DimmingTimeValue = 2131099900;
			
			// aapt resource value: 0x7f0600fd
			public const int CS0xBeallitasActivity_ModeValue = 2131099901;
			
			// aapt resource value: 0x7f0600fe
			public const int CS0xBeallitasActivity_PasswordValue = 2131099902;
			
			// aapt resource value: 0x7f0600ff
			public const int CS0xBeallitasActivity_SaveState_On = 2131099903;
			
			// aapt resource value: 0x7f060100
			public const int CS0xBeallitasActivity_SwitchingTimeValue = 2131099904;
			
			// aapt resource value: 0x7f060101
			public const int CS0xBeallitasActivity_TimerValue = 2131099905;
			
			// aapt resource value: 0x7f060102
			public const int CS0xBeallitasActivity_TouchSenseValue = 2131099906;
			
			// aapt resource value: 0x7f060103
			public const int CS0xBeallitasActivity_TurnOffDutyValue = 2131099907;
			
			// aapt resource value: 0x7f060104
			public const int dimming_max_duty_value = 2131099908;
			
			// aapt resource value: 0x7f060105
			public const int dimming_min_duty_value = 2131099909;
			
			// aapt resource value: 0x7f060106
			public const int dimming_time_value = 2131099910;
			
			// aapt resource value: 0x7f060107
			public const int dimmingMaxDutyPanel = 2131099911;
			
			// aapt resource value: 0x7f060108
			public const int dimmingMaxDutyText = 2131099912;
			
			// aapt resource value: 0x7f060109
			public const int dimmingMinDutyPanel = 2131099913;
			
			// aapt resource value: 0x7f06010a
			public const int dimmingMinDutyText = 2131099914;
			
			// aapt resource value: 0x7f06010b
			public const int dimmingTimePanel = 2131099915;
			
			// aapt resource value: 0x7f06010c
			public const int et_address = 2131099916;
			
			// aapt resource value: 0x7f06010d
			public const int et_password = 2131099917;
			
			// aapt resource value: 0x7f06010e
			public const int ib_minus = 2131099918;
			
			// aapt resource value: 0x7f06010f
			public const int ib_plus = 2131099919;
			
			// aapt resource value: 0x7f060110
			public const int imageViewSaveState = 2131099920;
			
			// aapt resource value: 0x7f060111
			public const int iv_hand = 2131099921;
			
			// aapt resource value: 0x7f060112
			public const int iv_lightBulb = 2131099922;
			
			// aapt resource value: 0x7f060113
			public const int iv_spinner = 2131099923;
			
			// aapt resource value: 0x7f060114
			public const int iv_spinnerTouch = 2131099924;
			
			// aapt resource value: 0x7f060115
			public const int ll_spinner = 2131099925;
			
			// aapt resource value: 0x7f060116
			public const int modePanel = 2131099926;
			
			// aapt resource value: 0x7f060117
			public const int modeValue = 2131099927;
			
			// aapt resource value: 0x7f060118
			public const int np_minute = 2131099928;
			
			// aapt resource value: 0x7f060119
			public const int np_second = 2131099929;
			
			// aapt resource value: 0x7f06011a
			public const int ok_button = 2131099930;
			
			// aapt resource value: 0x7f06011b
			public const int parameterizationActivityButtonWrite = 2131099931;
			
			// aapt resource value: 0x7f06011c
			public const int passwordPanel = 2131099932;
			
			// aapt resource value: 0x7f06011d
			public const int passwordValue = 2131099933;
			
			// aapt resource value: 0x7f06011e
			public const int saveStateOffText = 2131099934;
			
			// aapt resource value: 0x7f06011f
			public const int saveStateOnText = 2131099935;
			
			// aapt resource value: 0x7f060120
			public const int saveStatePanel = 2131099936;
			
			// aapt resource value: 0x7f060121
			public const int sb_touchSense = 2131099937;
			
			// aapt resource value: 0x7f060122
			public const int sb_whiteTemp = 2131099938;
			
			// aapt resource value: 0x7f060123
			public const int switching_time_value = 2131099939;
			
			// aapt resource value: 0x7f060124
			public const int switchingTimePanel = 2131099940;
			
			// aapt resource value: 0x7f060125
			public const int textViewVersion = 2131099941;
			
			// aapt resource value: 0x7f060126
			public const int timerPanel = 2131099942;
			
			// aapt resource value: 0x7f060127
			public const int timerValue = 2131099943;
			
			// aapt resource value: 0x7f060128
			public const int toolbar = 2131099944;
			
			// aapt resource value: 0x7f060129
			public const int touch_sense_value = 2131099945;
			
			// aapt resource value: 0x7f06012a
			public const int touchSensePanel = 2131099946;
			
			// aapt resource value: 0x7f06012b
			public const int turn_off_duty_value = 2131099947;
			
			// aapt resource value: 0x7f06012c
			public const int turnOffDutyPanel = 2131099948;
			
			// aapt resource value: 0x7f06012d
			public const int tv_switchingTimeDescription = 2131099949;
			
			// aapt resource value: 0x7f06012e
			public const int tv_touchSenseValue = 2131099950;
			
			// aapt resource value: 0x7f06012f
			public const int tv_value = 2131099951;
			
			// aapt resource value: 0x7f060130
			public const int tv_whiteTempValue = 2131099952;
			
			// aapt resource value: 0x7f060131
			public const int tv_wrongPwFormat = 2131099953;
			
			// aapt resource value: 0x7f060132
			public const int userList = 2131099954;
			
			// aapt resource value: 0x7f060133
			public const int v_touchSenseLine1 = 2131099955;
			
			// aapt resource value: 0x7f060134
			public const int v_touchSenseLine2 = 2131099956;
			
			// aapt resource value: 0x7f060135
			public const int v_touchSenseLine3 = 2131099957;
			
			// aapt resource value: 0x7f060136
			public const int writebutton = 2131099958;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			public const int cancel_button_image_alpha = 2131165184;
			
			public const int status_bar_notification_info_maxnum = 2131165185;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			public const int About = 2131230720;
			
			public const int DeviceCS081Layout = 2131230721;
			
			public const int DeviceCS084Layout = 2131230722;
			
			public const int DeviceCS085Layout = 2131230723;
			
			public const int DeviceCS097Layout = 2131230724;
			
			public const int DevicesLayout = 2131230725;
			
			public const int DialogMessage = 2131230726;
			
			public const int DialogSaveLayout = 2131230727;
			
			public const int DialogStatusLayout = 2131230728;
			
			public const int DialogSummaryLayout = 2131230729;
			
			public const int Main = 2131230730;
			
			public const int MainMenuLayout = 2131230731;
			
			public const int MenuItemInfoLayout = 2131230732;
			
			public const int MenuItemSaveLayout = 2131230733;
			
			public const int notification_action = 2131230734;
			
			public const int notification_action_tombstone = 2131230735;
			
			public const int notification_media_action = 2131230736;
			
			public const int notification_media_cancel_action = 2131230737;
			
			public const int notification_template_big_media = 2131230738;
			
			public const int notification_template_big_media_custom = 2131230739;
			
			public const int notification_template_big_media_narrow = 2131230740;
			
			public const int notification_template_big_media_narrow_custom = 2131230741;
			
			public const int notification_template_custom_big = 2131230742;
			
			public const int notification_template_icon_group = 2131230743;
			
			public const int notification_template_lines_media = 2131230744;
			
			public const int notification_template_media = 2131230745;
			
			public const int notification_template_media_custom = 2131230746;
			
			public const int notification_template_part_chronometer = 2131230747;
			
			public const int notification_template_part_time = 2131230748;
			
			public const int PasswordLayout = 2131230749;
			
			public const int SavedDevicesLayout = 2131230750;
			
			public const int Setting2RLYModeLayout = 2131230751;
			
			public const int SettingDimmingModeLayout = 2131230752;
			
			public const int SettingMotionSenseLayout = 2131230753;
			
			public const int SettingsAddressLayout = 2131230754;
			
			public const int SettingsConnectedModuleLayout = 2131230755;
			
			public const int SettingsModeLayout = 2131230756;
			
			public const int SettingsPasswdLayout = 2131230757;
			
			public const int SettingsRGBColorLayout = 2131230758;
			
			public const int SettingsSpinnerLayout = 2131230759;
			
			public const int SettingsSwitchingTimeLayout = 2131230760;
			
			public const int SettingsTimerLayout = 2131230761;
			
			public const int SettingsTouchSenseLayout = 2131230762;
			
			public const int SettingsTouchSenseLayout2 = 2131230763;
			
			public const int SettingsTurnOffDutyLayout = 2131230764;
			
			public const int SettingsWhiteTempLayout = 2131230765;
			
			public const int SettingTimerModeLayout = 2131230766;
			
			public const int UserSelectLayout = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int a_password = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int about = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int AddressLayout = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int cs084_beallitas_layout = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int CS085_beallitasActivity = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int cs097beallitas = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int d_save = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int DeviceSelector = 2131230775;
			
			// aapt resource value: 0x7f080038
			public const int DialogSummary = 2131230776;
			
			// aapt resource value: 0x7f080039
			public const int DialogWriting = 2131230777;
			
			// aapt resource value: 0x7f08003a
			public const int layoutCS081BeallitasActivity = 2131230778;
			
			// aapt resource value: 0x7f08003b
			public const int layoutTimerActivity = 2131230779;
			
			// aapt resource value: 0x7f08003c
			public const int layoutTouchSenseActivity = 2131230780;
			
			// aapt resource value: 0x7f08003d
			public const int layoutTurnOffDutyActivity = 2131230781;
			
			// aapt resource value: 0x7f08003e
			public const int main_menu = 2131230782;
			
			// aapt resource value: 0x7f08003f
			public const int MotionSenseActivity = 2131230783;
			
			// aapt resource value: 0x7f080040
			public const int PasswdLayout = 2131230784;
			
			// aapt resource value: 0x7f080041
			public const int RGBColorActivity = 2131230785;
			
			// aapt resource value: 0x7f080042
			public const int RLY2ModeActivity = 2131230786;
			
			// aapt resource value: 0x7f080043
			public const int SavedDevices = 2131230787;
			
			// aapt resource value: 0x7f080044
			public const int SettingsConnectedModule = 2131230788;
			
			// aapt resource value: 0x7f080045
			public const int SettingsDimmingMode = 2131230789;
			
			// aapt resource value: 0x7f080046
			public const int SettingsDimmingSpinner = 2131230790;
			
			// aapt resource value: 0x7f080047
			public const int SettingsDimmingTime = 2131230791;
			
			// aapt resource value: 0x7f080048
			public const int SettingsMode = 2131230792;
			
			// aapt resource value: 0x7f080049
			public const int SwitchingTimeLayout = 2131230793;
			
			// aapt resource value: 0x7f08004a
			public const int TimerModeActivity = 2131230794;
			
			// aapt resource value: 0x7f08004b
			public const int TouchSenseLayout2 = 2131230795;
			
			// aapt resource value: 0x7f08004c
			public const int TurnOnDutyLayout = 2131230796;
			
			// aapt resource value: 0x7f08004d
			public const int UserSelect = 2131230797;
			
			// aapt resource value: 0x7f08004e
			public const int WhiteTempLayout = 2131230798;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			public const int OptionsMenu = 2131296256;
			
			public const int ToolbarMenu = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int deviceActions = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int optins_menu = 2131296259;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class String {
			
			public const int About = 2131361792;
			
			public const int Addon = 2131361793;
			
			public const int Address = 2131361794;
			
			public const int ApplicationName = 2131361795;
			
			public const int Available = 2131361796;
			
			public const int Build = 2131361797;
			
			public const int Connecting = 2131361798;
			
			public const int ConnectingInfo = 2131361799;
			
			public const int DevicesActivity = 2131361800;
			
			public const int Dim = 2131361801;
			
			public const int Dimmer = 2131361802;
			
			public const int DimmingMaxDuty = 2131361803;
			
			public const int DimmingMinDuty = 2131361804;
			
			public const int DimmingTime = 2131361805;
			
			public const int FailInfo = 2131361806;
			
			public const int FineTuning = 2131361807;
			
			public const int First0 = 2131361808;
			
			public const int Hardver = 2131361809;
			
			public const int Hour = 2131361810;
			
			public const int KeepPrevious = 2131361811;
			
			public const int Latency = 2131361812;
			
			public const int MainMenuActivity = 2131361813;
			
			public const int MakeDate = 2131361814;
			
			public const int Max = 2131361815;
			
			public const int Memory = 2131361816;
			
			public const int Min = 2131361817;
			
			public const int Minute = 2131361818;
			
			public const int MotionSenseDescription = 2131361819;
			
			public const int MotionSenseHelpHigh = 2131361820;
			
			public const int MotionSenseHelpLow = 2131361821;
			
			public const int NeedPassword = 2131361822;
			
			public const int NextWrite = 2131361823;
			
			public const int NormalTimerModeDescription = 2131361824;
			
			public const int NotSameDevice = 2131361825;
			
			public const int OverWrite = 2131361826;
			
			public const int Password = 2131361827;
			
			public const int PasswordFail = 2131361828;
			
			public const int PasswordOff = 2131361829;
			
			public const int PasswordOn = 2131361830;
			
			public const int PasswordSuccess = 2131361831;
			
			public const int ProjectVersion = 2131361832;
			
			public const int Push = 2131361833;
			
			public const int Read = 2131361834;
			
			public const int Reading = 2131361835;
			
			public const int Retry = 2131361836;
			
			public const int SaveErrorEmpty = 2131361837;
			
			public const int SaveFail = 2131361838;
			
			public const int SaveName = 2131361839;
			
			public const int SaveSuccess = 2131361840;
			
			public const int Searching = 2131361841;
			
			public const int SearchingInfo = 2131361842;
			
			public const int Second = 2131361843;
			
			public const int Seconds = 2131361844;
			
			public const int SeismoTimerModeDescription = 2131361845;
			
			public const int Send = 2131361846;
			
			public const int Sensitivity = 2131361847;
			
			public const int SettingAddress = 2131361848;
			
			public const int SettingConfigure = 2131361849;
			
			public const int SettingConnectedModule = 2131361850;
			
			public const int SettingControllerOn = 2131361851;
			
			public const int SettingDimmingMaxDuty = 2131361852;
			
			public const int SettingDimmingMinDuty = 2131361853;
			
			public const int SettingDimmingMode = 2131361854;
			
			public const int SettingDimmingTime = 2131361855;
			
			public const int SettingMode = 2131361856;
			
			public const int SettingMotionSense = 2131361857;
			
			public const int SettingOff = 2131361858;
			
			public const int SettingOn = 2131361859;
			
			public const int SettingPassword = 2131361860;
			
			public const int SettingRGBColor = 2131361861;
			
			public const int SettingRLY2Mode = 2131361862;
			
			public const int Settings = 2131361871;
			
			public const int SettingSaveState = 2131361863;
			
			public const int SettingSwitchingTime = 2131361864;
			
			public const int SettingTimer = 2131361865;
			
			public const int SettingTimerMode = 2131361866;
			
			public const int SettingTouchSense = 2131361867;
			
			public const int SettingTurnOffDuty = 2131361868;
			
			public const int SettingTurnOnDuty = 2131361869;
			
			public const int SettingWhiteTemp = 2131361870;
			
			public const int Software = 2131361872;
			
			public const int SuccessInfo = 2131361873;
			
			public const int Switch = 2131361874;
			
			public const int SwitchingTimeDescription1 = 2131361875;
			
			public const int SwitchingTimeDescription2 = 2131361876;
			
			public const int SwitchingTimeDescription3 = 2131361877;
			
			public const int Tag = 2131361878;
			
			public const int TagId = 2131361879;
			
			public const int Timer = 2131361880;
			
			public const int TimerDescription = 2131361881;
			
			public const int TimerModeDescNothing = 2131361882;
			
			public const int TimerModeDescRepeat = 2131361883;
			
			public const int TimerModeDescTurnOff = 2131361884;
			
			public const int TimerModeNothing = 2131361885;
			
			public const int TimerModeRepeat = 2131361886;
			
			public const int TimerModeTurnOff = 2131361887;
			
			public const int TouchBack = 2131361888;
			
			public const int TouchSenseHigh = 2131361889;
			
			public const int TouchSenseLow = 2131361890;
			
			public const int TouchSenseMed = 2131361891;
			
			public const int TouchSenseVeryHigh = 2131361892;
			
			public const int TurnedOff = 2131361893;
			
			public const int Type = 2131361894;
			
			public const int UnlockTime = 2131361895;
			
			public const int UserSelectActivity = 2131361896;
			
			public const int WhiteTempCool = 2131361897;
			
			public const int WhiteTempNormal = 2131361898;
			
			public const int WhiteTempWarm = 2131361899;
			
			public const int Writing = 2131361900;
			
			public const int WritingInfo = 2131361901;
			
			public const int WritingSuccessfull = 2131361902;
			
			public const int WritingUnsuccessfull = 2131361903;
			
			public const int WrongLenght = 2131361904;
			
			public const int bnAddress = 2131361905;
			
			public const int bnAddress1 = 2131361906;
			
			public const int bnAddress2 = 2131361907;
			
			public const int bnAvailable = 2131361908;
			
			public const int bnButton1 = 2131361909;
			
			public const int bnButton2 = 2131361910;
			
			public const int bnCapacitive = 2131361911;
			
			public const int bnControllerOn = 2131361912;
			
			public const int bnDevice230V1ContModule = 2131361913;
			
			public const int bnDevice230V2ContModule = 2131361914;
			
			public const int bnDevice230VDimmModule = 2131361915;
			
			public const int bnDevice4RGBModule = 2131361916;
			
			public const int bnDeviceFurniture = 2131361917;
			
			public const int bnDeviceSeismo = 2131361918;
			
			public const int bnDeviceWall1 = 2131361919;
			
			public const int bnDeviceWall2 = 2131361920;
			
			public const int bnDimming = 2131361921;
			
			public const int bnEnablePassword = 2131361922;
			
			public const int bnInductive = 2131361923;
			
			public const int bnModeButton = 2131361924;
			
			public const int bnModeDimmer = 2131361925;
			
			public const int bnModeSwitch = 2131361926;
			
			public const int bnModifyAddress = 2131361927;
			
			public const int bnModuleNothing = 2131361928;
			
			public const int bnModuleRGB = 2131361929;
			
			public const int bnMotionSense = 2131361930;
			
			public const int bnNormal = 2131361931;
			
			public const int bnPasswd = 2131361932;
			
			public const int bnPasswordSave = 2131361933;
			
			public const int bnReadDevice = 2131361934;
			
			public const int bnSavedDevices = 2131361937;
			
			public const int bnSavePassword = 2131361935;
			
			public const int bnSaveState = 2131361936;
			
			public const int bnShutter = 2131361938;
			
			public const int bnSwitchingTime = 2131361939;
			
			public const int bnTimer = 2131361940;
			
			public const int bnTouchSense = 2131361941;
			
			public const int bnTurnOffDuty = 2131361942;
			
			public const int bnTurnOnDuty = 2131361943;
			
			public const int bnUserHighLevel = 2131361944;
			
			public const int bnUserLowLevel = 2131361945;
			
			public const int bnUserMedLevel = 2131361946;
			
			public const int bnWhiteTemp = 2131361947;
			
			public const int bnWrite = 2131361948;
			
			public const int bnWriteDevice = 2131361949;
			
			public const int cancel = 2131361950;
			
			public const int csihakft = 2131361951;
			
			public const int developer = 2131361952;
			
			public const int exitquestion = 2131361953;
			
			public const int nfcnotenabled = 2131361954;
			
			public const int ok = 2131361955;
			
			public const int salescsihakfthu = 2131361956;
			
			public const int status_bar_notification_info_overflow = 2131361957;
			
			public const int telephone = 2131361958;
			
			public const int userLevel = 2131361959;
			
			public const int wwwcsihakfthu = 2131361960;
			
			// aapt resource value: 0x7f0a00a9
			public const int address_broadcast = 2131361961;
			
			// aapt resource value: 0x7f0a00aa
			public const int another_device_msg = 2131361962;
			
			// aapt resource value: 0x7f0a00ab
			public const int app_name = 2131361963;
			
			// aapt resource value: 0x7f0a00ac
			public const int arc = 2131361964;
			
			// aapt resource value: 0x7f0a00ad
			public const int CS081Beallitas = 2131361965;
			
			// aapt resource value: 0x7f0a00ae
			public const int cs084_beallitas = 2131361966;
			
			// aapt resource value: 0x7f0a00af
			public const int cs097_addressDefaultString = 2131361967;
			
			// aapt resource value: 0x7f0a00b0
			public const int cs097_alCim = 2131361968;
			
			// aapt resource value: 0x7f0a00b1
			public const int cs097_connectedModule_MotionSense = 2131361969;
			
			// aapt resource value: 0x7f0a00b2
			public const int cs097_connectedModule_RGB = 2131361970;
			
			// aapt resource value: 0x7f0a00b3
			public const int cs097_mozgasErzekeles_erzekenyebb = 2131361971;
			
			// aapt resource value: 0x7f0a00b4
			public const int cs097_mozgasErzekeles_kevesbeErzekeny = 2131361972;
			
			// aapt resource value: 0x7f0a00b5
			public const int cs097_mozgasErzekeles_kozepes = 2131361973;
			
			// aapt resource value: 0x7f0a00b6
			public const int cs097_mozgasErzekeles_legerzekenyebb = 2131361974;
			
			// aapt resource value: 0x7f0a00b7
			public const int cs097_password_changed = 2131361975;
			
			// aapt resource value: 0x7f0a00b8
			public const int cs097_password_default = 2131361976;
			
			// aapt resource value: 0x7f0a00b9
			public const int Default = 2131361977;
			
			// aapt resource value: 0x7f0a00ba
			public const int device_address_generator = 2131361978;
			
			// aapt resource value: 0x7f0a00bb
			public const int device_average_touch_sense = 2131361979;
			
			// aapt resource value: 0x7f0a00bc
			public const int device_backlight_duty = 2131361980;
			
			// aapt resource value: 0x7f0a00bd
			public const int device_connected_machine_module_Light_Green = 2131361981;
			
			// aapt resource value: 0x7f0a00be
			public const int device_connected_machine_module_Ventilation = 2131361982;
			
			// aapt resource value: 0x7f0a00bf
			public const int device_controll_duty = 2131361983;
			
			// aapt resource value: 0x7f0a00c0
			public const int device_fan_duty = 2131361984;
			
			// aapt resource value: 0x7f0a00c1
			public const int device_light_duty = 2131361985;
			
			// aapt resource value: 0x7f0a00c2
			public const int device_maximal_touch_sense = 2131361986;
			
			// aapt resource value: 0x7f0a00c3
			public const int device_mid_touch_sense = 2131361987;
			
			// aapt resource value: 0x7f0a00c4
			public const int device_minimal_touch_sense = 2131361988;
			
			// aapt resource value: 0x7f0a00c5
			public const int device_operating_mode_lepcsohaz = 2131361989;
			
			// aapt resource value: 0x7f0a00c6
			public const int device_operating_mode_nyomogomb = 2131361990;
			
			// aapt resource value: 0x7f0a00c7
			public const int device_operating_mode_on_off = 2131361991;
			
			// aapt resource value: 0x7f0a00c8
			public const int device_password_disable = 2131361992;
			
			// aapt resource value: 0x7f0a00c9
			public const int device_password_enabled = 2131361993;
			
			// aapt resource value: 0x7f0a00ca
			public const int device_save_error_message = 2131361994;
			
			// aapt resource value: 0x7f0a00cb
			public const int device_save_succses_message = 2131361995;
			
			// aapt resource value: 0x7f0a00cc
			public const int device_setting = 2131361996;
			
			// aapt resource value: 0x7f0a00cd
			public const int DialogMentesSaveDeviceFailed = 2131361997;
			
			// aapt resource value: 0x7f0a00ce
			public const int DialogMentesSuccessful = 2131361998;
			
			// aapt resource value: 0x7f0a00cf
			public const int dimming_max_duty_text = 2131361999;
			
			// aapt resource value: 0x7f0a00d0
			public const int dimming_max_duty_text_relay = 2131362000;
			
			// aapt resource value: 0x7f0a00d1
			public const int dimming_min_duty_text = 2131362001;
			
			// aapt resource value: 0x7f0a00d2
			public const int dimming_min_duty_text_relay = 2131362002;
			
			// aapt resource value: 0x7f0a00d3
			public const int enter_password = 2131362003;
			
			// aapt resource value: 0x7f0a00d4
			public const int ErrorSave = 2131362004;
			
			// aapt resource value: 0x7f0a00d5
			public const int Erzekenyseg12 = 2131362005;
			
			// aapt resource value: 0x7f0a00d6
			public const int Erzekenyseg24 = 2131362006;
			
			// aapt resource value: 0x7f0a00d7
			public const int Erzekenyseg4 = 2131362007;
			
			// aapt resource value: 0x7f0a00d8
			public const int Erzekenyseg48 = 2131362008;
			
			// aapt resource value: 0x7f0a00d9
			public const int fragment_writing_data = 2131362009;
			
			// aapt resource value: 0x7f0a00da
			public const int fragment_writing_receive = 2131362010;
			
			// aapt resource value: 0x7f0a00db
			public const int fragment_writing_success = 2131362011;
			
			// aapt resource value: 0x7f0a00dc
			public const int fragment_writing_update_success = 2131362012;
			
			// aapt resource value: 0x7f0a00dd
			public const int high = 2131362013;
			
			// aapt resource value: 0x7f0a00de
			public const int interlocked_relays_mode = 2131362014;
			
			// aapt resource value: 0x7f0a00df
			public const int labelDeviceSelectorTitle = 2131362015;
			
			// aapt resource value: 0x7f0a00e0
			public const int labelMenteutItems = 2131362016;
			
			// aapt resource value: 0x7f0a00e1
			public const int labelSelectUserLevel = 2131362017;
			
			// aapt resource value: 0x7f0a00e2
			public const int labelSettingsConnectedModuleTitle = 2131362018;
			
			// aapt resource value: 0x7f0a00e3
			public const int low = 2131362019;
			
			// aapt resource value: 0x7f0a00e4
			public const int masodperc = 2131362020;
			
			// aapt resource value: 0x7f0a00e5
			public const int medium = 2131362021;
			
			// aapt resource value: 0x7f0a00e6
			public const int menuAbouttab = 2131362022;
			
			// aapt resource value: 0x7f0a00e7
			public const int moduldimmer = 2131362023;
			
			// aapt resource value: 0x7f0a00e8
			public const int modulerele = 2131362024;
			
			// aapt resource value: 0x7f0a00e9
			public const int motion_sense = 2131362025;
			
			// aapt resource value: 0x7f0a00ea
			public const int mozgás = 2131362026;
			
			// aapt resource value: 0x7f0a00eb
			public const int muködokozo = 2131362027;
			
			// aapt resource value: 0x7f0a00ec
			public const int name_already_exist = 2131362028;
			
			// aapt resource value: 0x7f0a00ed
			public const int name_cannot_be_empty = 2131362029;
			
			// aapt resource value: 0x7f0a00ee
			public const int nfc_is_disabled_msg = 2131362030;
			
			// aapt resource value: 0x7f0a00ef
			public const int operating_mode_auto = 2131362031;
			
			// aapt resource value: 0x7f0a00f0
			public const int operating_mode_manual = 2131362032;
			
			// aapt resource value: 0x7f0a00f1
			public const int operating_mode_touch = 2131362033;
			
			// aapt resource value: 0x7f0a00f2
			public const int password_length_msg = 2131362034;
			
			// aapt resource value: 0x7f0a00f3
			public const int password_must_attach = 2131362035;
			
			// aapt resource value: 0x7f0a00f4
			public const int password_no = 2131362036;
			
			// aapt resource value: 0x7f0a00f5
			public const int password_yes = 2131362037;
			
			// aapt resource value: 0x7f0a00f6
			public const int password_zero_start_msg = 2131362038;
			
			// aapt resource value: 0x7f0a00f7
			public const int Save = 2131362039;
			
			// aapt resource value: 0x7f0a00f8
			public const int saveError = 2131362040;
			
			// aapt resource value: 0x7f0a00f9
			public const int saveSuccess = 2131362041;
			
			// aapt resource value: 0x7f0a00fa
			public const int settings = 2131362042;
			
			// aapt resource value: 0x7f0a00fb
			public const int settingsDimmingMaxDutyTitle = 2131362043;
			
			// aapt resource value: 0x7f0a00fc
			public const int settingsDimmingMinDutyTitle = 2131362044;
			
			// aapt resource value: 0x7f0a00fd
			public const int settingsDimmingModeTitle = 2131362045;
			
			// aapt resource value: 0x7f0a00fe
			public const int settingsDimmingTimeTitle = 2131362046;
			
			// aapt resource value: 0x7f0a00ff
			public const int settingsModeTitle = 2131362047;
			
			// aapt resource value: 0x7f0a0100
			public const int SettingTimerTitle = 2131362048;
			
			// aapt resource value: 0x7f0a0101
			public const int SettingTouchSenseTitle = 2131362049;
			
			// aapt resource value: 0x7f0a0102
			public const int StAddress = 2131362050;
			
			// aapt resource value: 0x7f0a0103
			public const int StPasswd = 2131362051;
			
			// aapt resource value: 0x7f0a0104
			public const int StSwitchingTime = 2131362052;
			
			// aapt resource value: 0x7f0a0105
			public const int StTouchSense = 2131362053;
			
			// aapt resource value: 0x7f0a0106
			public const int StTurnOnDuty = 2131362054;
			
			// aapt resource value: 0x7f0a0107
			public const int StWhiteTemp = 2131362055;
			
			// aapt resource value: 0x7f0a0108
			public const int Temp3000K = 2131362056;
			
			// aapt resource value: 0x7f0a0109
			public const int Temp4150K = 2131362057;
			
			// aapt resource value: 0x7f0a010a
			public const int Temp6000K = 2131362058;
			
			// aapt resource value: 0x7f0a010b
			public const int timer_mode = 2131362059;
			
			// aapt resource value: 0x7f0a010c
			public const int TimeZero = 2131362060;
			
			// aapt resource value: 0x7f0a010d
			public const int TurnOffDutyTitle = 2131362061;
			
			// aapt resource value: 0x7f0a010e
			public const int ultralow = 2131362062;
			
			// aapt resource value: 0x7f0a010f
			public const int whittemp_cold = 2131362063;
			
			// aapt resource value: 0x7f0a0110
			public const int whittemp_oke = 2131362064;
			
			// aapt resource value: 0x7f0a0111
			public const int whittemp_warm = 2131362065;
			
			// aapt resource value: 0x7f0a0112
			public const int writing = 2131362066;
			
			// aapt resource value: 0x7f0a0113
			public const int wrongpwruleformat = 2131362067;
			
			// aapt resource value: 0x7f0a0114
			public const int wrongpwruleleftzero = 2131362068;
			
			// aapt resource value: 0x7f0a0115
			public const int érintes = 2131362069;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f0b0000
			public const int DeviceButtonStyle = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int ModeSelectButtonStyle = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int MyButtonStyle = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int MyCheckBoxStyle = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int MyDeviceButtonStyle = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int MyMainTextViewStyle = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int MyMenuButtonStyle = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int MyProgressStyle = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int MySeekBarStyle = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int MySettingsTextViewStyle = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int MySub1TextViewStyle = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int MyUserButtonStyle = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int MyWaitingTextViewStyle = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int MyWritingInfoStyle = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int NumberPicker = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int NumberPickerText = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int OkMegseButtonStyle = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int PlusMinusButtonStyle = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int SeparatorStyle = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int SettingNameText = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int SettingPanelStyle = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int SettingSwitchText = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int SettingValueText = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int SummaryNameText = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int SummaryPanelStyle = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int SummaryValueText = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int TextAppearance_Compat_Notification = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int TextAppearance_Compat_Notification_Info = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int TextAppearance_Compat_Notification_Info_Media = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int TextAppearance_Compat_Notification_Line2 = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int TextAppearance_Compat_Notification_Line2_Media = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int TextAppearance_Compat_Notification_Media = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int TextAppearance_Compat_Notification_Time = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int TextAppearance_Compat_Notification_Time_Media = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public const int TextAppearance_Compat_Notification_Title = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int TextAppearance_Compat_Notification_Title_Media = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int Widget_Compat_NotificationActionContainer = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int Widget_Compat_NotificationActionText = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int WriteButtonStyle = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int SimpleCompexButtonStyle = 2131427367;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public static int[] FontFamily = new int[] {
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979};
			
			public static int[] FontFamilyFont = new int[] {
					16844082,
					16844083,
					16844095,
					2130771973,
					2130771980,
					2130771981};
			
			public const int FontFamilyFont_android_font = 0;
			
			public const int FontFamilyFont_android_fontStyle = 2;
			
			public const int FontFamilyFont_android_fontWeight = 1;
			
			public const int FontFamilyFont_font = 3;
			
			public const int FontFamilyFont_fontStyle = 4;
			
			public const int FontFamilyFont_fontWeight = 5;
			
			public const int FontFamily_fontProviderAuthority = 0;
			
			public const int FontFamily_fontProviderCerts = 1;
			
			public const int FontFamily_fontProviderFetchStrategy = 2;
			
			public const int FontFamily_fontProviderFetchTimeout = 3;
			
			public const int FontFamily_fontProviderPackage = 4;
			
			public const int FontFamily_fontProviderQuery = 5;
			
			public static int[] RecyclerView = new int[] {
					16842948,
					16842993,
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771982,
					2130771983,
					2130771984,
					2130771985};
			
			// aapt resource value: 1
			public const int RecyclerView_android_descendantFocusability = 1;
			
			// aapt resource value: 0
			public const int RecyclerView_android_orientation = 0;
			
			// aapt resource value: 2
			public const int RecyclerView_fastScrollEnabled = 2;
			
			// aapt resource value: 3
			public const int RecyclerView_fastScrollHorizontalThumbDrawable = 3;
			
			// aapt resource value: 4
			public const int RecyclerView_fastScrollHorizontalTrackDrawable = 4;
			
			// aapt resource value: 5
			public const int RecyclerView_fastScrollVerticalThumbDrawable = 5;
			
			// aapt resource value: 6
			public const int RecyclerView_fastScrollVerticalTrackDrawable = 6;
			
			// aapt resource value: 7
			public const int RecyclerView_layoutManager = 7;
			
			// aapt resource value: 8
			public const int RecyclerView_reverseLayout = 8;
			
			// aapt resource value: 9
			public const int RecyclerView_spanCount = 9;
			
			// aapt resource value: 10
			public const int RecyclerView_stackFromEnd = 10;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
