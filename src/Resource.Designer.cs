#pragma warning disable 1591

namespace ToGoForAndroid {
	
	
	/// <summary>
	///  Auto-generated class to reference resource values
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		/// <summary>
		///  Auto-generated class to reference resource values
		/// </summary>
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		/// <summary>
		///  Auto-generated class to reference resource values
		/// </summary>
		public partial class Drawable {
			
			// aapt resource value: 0x7f020000
			public const int button_background = 2130837504;
			 
			// aapt resource value: 0x7f020001
			public const int Icon = 2130837505;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		/// <summary>
		///  Auto-generated class to reference resource values
		/// </summary>
		public partial class Id {
			
			// aapt resource value: 0x7f050007
			public const int favorites = 2131034119;
			
			// aapt resource value: 0x7f05000d
			public const int favoritesLayout = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int favoritesText = 2131034126;
			
			// aapt resource value: 0x7f050001
			public const int signOut = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int welcomeText = 2131034112;
			
			// aapt resource value: 0x7f050006
			public const int skills = 2131034118;
			
			// aapt resource value: 0x7f050008
			public const int scrollView1 = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int relativeLayout1 = 2131034121;
			
			// aapt resource value: 0x7f050002
			public const int textView1 = 2131034114;
			
			// aapt resource value: 0x7f05000a
			public const int linearLayout3 = 2131034122;
			
			// aapt resource value: 0x7f050018
			public const int noaccount = 2131034136;
			
			// aapt resource value: 0x7f05000c
			public const int liveHelpLayout = 2131034124;
			
			// aapt resource value: 0x7f050003
			public const int livehelp = 2131034115;
			
			// aapt resource value: 0x7f050005
			public const int locker = 2131034117;
			
			// aapt resource value: 0x7f050013
			public const int linearLayout1 = 2131034131;
			
			// aapt resource value: 0x7f05000b
			public const int linearLayout2 = 2131034123;
			
			// aapt resource value: 0x7f050004
			public const int previous = 2131034116;
			
			// aapt resource value: 0x7f050014
			public const int textView2 = 2131034132;
			
			// aapt resource value: 0x7f050011
			public const int lockerLayout = 2131034129;
			
			// aapt resource value: 0x7f050016
			public const int password = 2131034134;
			
			// aapt resource value: 0x7f05000f
			public const int previousLayout = 2131034127;
			
			// aapt resource value: 0x7f050012
			public const int lockerText = 2131034130;
			
			// aapt resource value: 0x7f050017
			public const int myButton = 2131034135;
			
			// aapt resource value: 0x7f050015
			public const int username = 2131034133;
			
			// aapt resource value: 0x7f050019
			public const int webViewPlaceholder = 2131034137;
			
			// aapt resource value: 0x7f050010
			public const int previousText = 2131034128;
			
			// aapt resource value: 0x7f05001a
			public const int HomeLabel7 = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int HomeLabel0 = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public const int HomeClassroomButton = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int HomeFavoritesButton = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int HomePreviousSessionsButton = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int HomeLockerButton = 2131034143;
			
			// aapt resource value: 0x7f050020
			public const int HomeSkillCenterButton = 2131034144;
			
			// aapt resource value: 0x7f050021
			public const int HomeClassroomLayout = 2131034145;
			
			// aapt resource value: 0x7f050022
			public const int HomePreviousSessionsLayout = 2131034146;
			
			// aapt resource value: 0x7f050023
			public const int HomeFavoritesLayout = 2131034147;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		/// <summary>
		///  Auto-generated class to reference resource values
		/// </summary>
		public partial class Layout {
			
			// aapt resource value: 0x7f030000
			public const int Home = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int HomeLinear = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Main = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Webpage = 2130903043;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		/// <summary>
		///  Auto-generated class to reference resource values
		/// </summary>
		public partial class String {
			
			// aapt resource value: 0x7f040003
			public const int app_name = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int go = 2130968580;
			
			// aapt resource value: 0x7f040010
			public const int favorites = 2130968592;
			
			// aapt resource value: 0x7f040000
			public const int hello = 2130968576;
			
			// aapt resource value: 0x7f040011
			public const int favorites_description = 2130968593;
			
			// aapt resource value: 0x7f040007
			public const int livehelp = 2130968583;
			
			// aapt resource value: 0x7f040006
			public const int ok = 2130968582;
			
			// aapt resource value: 0x7f04000b
			public const int locker = 2130968587;
			
			// aapt resource value: 0x7f040009
			public const int previous = 2130968585;
			
			// aapt resource value: 0x7f040008
			public const int livehelp_description = 2130968584;
			
			// aapt resource value: 0x7f040005
			public const int sign_in = 2130968581;
			
			// aapt resource value: 0x7f04000f
			public const int signOut = 2130968591;
			
			// aapt resource value: 0x7f040002
			public const int welcome_text2 = 2130968578;
			
			// aapt resource value: 0x7f04000c
			public const int locker_description = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int skills = 2130968589;
			
			// aapt resource value: 0x7f04000a
			public const int previous_description = 2130968586;
			
			// aapt resource value: 0x7f04000e
			public const int skills_description = 2130968590;
			
			// aapt resource value: 0x7f040001
			public const int welcome_text = 2130968577;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
