#pragma warning disable 1591

namespace fenviTix.Droid {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {

		public partial class Drawable {

			// aapt resource value: 0x7f020000
			public const int icon = 2130837504;

			// aapt resource value: 0x7f020001
			public const int stop_button = 2130837505;

			// aapt resource value: 0x7f020002
			public const int watch_video = 2130837506;
		}

		public partial class Id {

			// aapt resource value: 0x7f050003
			public const int ActivityeRootView = 2131034115;

			// aapt resource value: 0x7f05000e
			public const int Edittext = 2131034126;

			// aapt resource value: 0x7f05000d
			public const int ListView1 = 2131034125;

			// aapt resource value: 0x7f05000f
			public const int SendChat = 2131034127;

			// aapt resource value: 0x7f050015
			public const int SendCoins = 2131034133;

			// aapt resource value: 0x7f050005
			public const int WatchCounter = 2131034117;

			// aapt resource value: 0x7f050016
			public const int bHideChat = 2131034134;

			// aapt resource value: 0x7f050017
			public const int bShowEditText = 2131034135;

			// aapt resource value: 0x7f050009
			public const int btnRecord = 2131034121;

			// aapt resource value: 0x7f05000a
			public const int btnShowComment = 2131034122;

			// aapt resource value: 0x7f05000b
			public const int btnShowEditText = 2131034123;

			// aapt resource value: 0x7f050007
			public const int btnSwitchCamera = 2131034119;

			// aapt resource value: 0x7f050008
			public const int btnflash = 2131034120;

			// aapt resource value: 0x7f050014
			public const int chatimage = 2131034132;

			// aapt resource value: 0x7f050004
			public const int glsurfaceview_camera = 2131034116;

			// aapt resource value: 0x7f050012
			public const int imagestreamer = 2131034130;

			// aapt resource value: 0x7f050019
			public const int messagesListView = 2131034137;

			// aapt resource value: 0x7f050000
			public const int profileImage = 2131034112;

			// aapt resource value: 0x7f050010
			public const int scene_root = 2131034128;

			// aapt resource value: 0x7f05000c
			public const int swipeRefreshLayout = 2131034124;

			// aapt resource value: 0x7f050018
			public const int swipe_container = 2131034136;

			// aapt resource value: 0x7f050002
			public const int tvChatMessage = 2131034114;

			// aapt resource value: 0x7f050006
			public const int tvExit = 2131034118;

			// aapt resource value: 0x7f050001
			public const int tvUsername = 2131034113;

			// aapt resource value: 0x7f050013
			public const int tvWatchCount = 2131034131;

			// aapt resource value: 0x7f050011
			public const int videoView1 = 2131034129;
		}

		public partial class Layout {

			// aapt resource value: 0x7f030000
			public const int ChatListItem = 2130903040;

			// aapt resource value: 0x7f030001
			public const int LiveVideo = 2130903041;

			// aapt resource value: 0x7f030002
			public const int ViewVideo = 2130903042;
		}

		public partial class Style {

			// aapt resource value: 0x7f040000
			public const int MainTheme = 2130968576;
		}
	}
}
