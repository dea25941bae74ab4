namespace SEngine {

	/// <summary>
	/// Format to communicate the date and time to the player. These represent different formats. Default at this time 
	/// is 1 to support backwards compatibility.
	/// </summary>
	public enum DateTimeDisplay {
		Numeric_6_15_2008,
		/// <summary>
		/// Index 1 is the default format, so reordering or inserting above it changes the default
		/// and any stored values.
		/// </summary>
		Day_Sunday_June_15_2008,				// Defauult			
		Day2_Sunday_June_15_2008_hourmin_PM,
		Day2_Sunday_June_15_2008_hourminsec_PM,
		Numeric_PlusTime,
		Numneric_PlusTimeAndSeconds,
		June_15_hour_min_PM
	};
	
	/// <summary>
	/// The type of controller to play using. PC, XBone, etc. This is set only when the game is loaded and 
	/// set manually via the options menu. An assumption is made that the Player will play with a certain type 
	/// of controller and not switch back and forth.
	/// </summary>
	public enum ControllerType { NintendoSwitch, Xbone, PS, Count, NintendoSwitchSingle_DiagramOnly, Playstation_SonyCompliantDiagramOnly };


	/// <summary> These are the pressable buttons on a controller. These names are NOT USED to depict controllers 
	/// that have different button names. Like a start button or the actual name of the button on the Controller 
	/// art.  This is a controller agnostic name for a button. This enum is only used in logic. 
	/// For example the Lbumper button is LB on PC, XBone, and Switch but the button PS art has it named L1, the RBumper is RB on PC and Xbone but R1 on PS. 
	/// No matter what controller you use the Left bumper and the Right bumper are returned properly. THe use of Strings 
	/// of art textures and artwork is the responsibility of the game coder. 
	///  Switch_Quad refers to the Joypad (right now it is a joypad) with four poistions A / X  
	/// The diagonal states are added in addition to the orthogonal (non diagnal) enums at the end of the list and 
	/// will need to be given special treatment for special cases as needed as we how that will be handled yet. We are adding 
	/// these states to the editor now to support user input screens.
	public enum ControllerButton 
	{
		XboxA,
		XboxB,
		XboxX,
		XboxY,
		RB,
		LB,
		RT,
		LT,
		Start,
		Back,
		DpadNeutral,
		DpadUp,
		DpadRight,
		DpadDown,
		DPadLeft,
		StickMovement,
		DpadMovement,
		None,
		SwitchLeftSL_Bumper,
		SwitchLeftSR_Bumper,
		SwitchRightSL_Bumper,
		SwitchRightSR_Bumper,

		Switch_Quad_TopOn,
		Switch_Quad_RightOn,
		Switch_Quad_DownOn,
		Switch_Quad_LeftOn,
		Switch_Quad_NothingOn,
		
		NoButtonController,

		FullController_Lbumper,
		FullController_RBumper,

		/// <summary>
		/// Values below Count are the logical buttons for range checks; new logical buttons must go
		/// above Count, and everything after it is diagram, hold or mouse state outside that range.
		/// </summary>
		Count,  // add above hold to checks for out of bounds

		Hold,
		LeftStick_DiagramOnly,
		RightStick_DiagramOnly,
		Playstation_Touchpad,

		Mouse_LeftHeld,
		Mouse_RightHeld,
		Mouse_MiddleHeld,
		Mouse_LeftAndRightHeld,
		Mouse_NothingHeld,
		Mouse_movementLeftRight,
		Mouse_MovementUpDown,
		Mouse_Movement4Way,

	};

	/// <summary>
	/// The delegates are used for callbacks during download 
	/// </summary>
	public static class MyDelegates 
	{
		/// <summary>
		/// The error string is the first argument of each callback, so a callback should read it
		/// before trusting the other arguments.
		/// </summary>
		public delegate void WWWDownloadCallback( string _errorStr, byte[] _bytes );
		public delegate void WWWDateTimeCallback( string _errorStr, System.DateTime _dateTime );
		public delegate void WWWPostCallback( string _errorStr, string _resultStr );
		public delegate void CheckInternetConnectivityCallback( string _errorStr );
	};

	/// <summary>
	/// The outside links that can be opened from the game.
	/// </summary>
	public enum ExternalLinks {
		AldezoWebsite,
		MoreGames,
		HiraganaPixelParty,
		Nuclien,
		SpaceLift,
		AtomicTestPilot,
		NuclienRush,
		MiniSpaceWar,
		TinyDiceDungeon,
		TheLastVikings,
		KongregateGames,
		AldezoFacebookInNativeApp,
		AldezoFacebook,
		Selvanex,
		CampaignClicker,
		DesertIslandFishing,
		PrisonPlanet,
		TinyDecksAndDungeons,
		None
	};

	/// <summary>
	/// The platforms the game can be built for.
	/// </summary>
	public enum PlatformName {
		iOS,
		Android,
		Steam,
		Switch,
		/// <summary>
		/// Count marks the end of the real platforms, so None and the development build value fall
		/// outside any 0 to Count loop.
		/// </summary>
		Count,
		None,
		WINDOWS_DevelopmentBuild
	};

	/// <summary>
	/// These are the nine slices that are available for option boxes in nine slice form. Nine slice textures can have 
	/// random dimensions for the textures (which will then be run through the DrawXna.DrawNineSliceOptionOrDisplay function for 
	/// proper layout). 
	/// </summary>
	public enum NineSlices { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, BottomMiddle, BotttomRight, Count };


	/// <summary>
	/// The shape of the curve used when lerping.
	/// </summary>
	public enum SinCurveType {
		/// <summary>
		/// Set explicitly to zero, so the underlying integer values of the curves stay fixed while
		/// the list keeps its order.
		/// </summary>
		EaseIn = 0,
		EaseOut,
		EaseInAndOut,
		Special_ZeroOneZero,
		Linear_NoCurve,	// legacy
		Linear_WithEaseOutQuarter,	// for POP Lerps
		SmoothCurve

	};

	public enum WaveShape {
		Sin_AllSmooth,
		Sin_PeakSmoothOnly,
		Triangle,
		Triangle_WthEaseInandOut

	};

	/// <summary>
	/// Thread writing and read states.
	/// </summary>
	public enum ThreadedWriteState { Writing, Reading, ReadSuccess, ReadError, WriteSuccess, WriteError, Cancel, Count };

	/// <summary>
	/// The point of an image that is used as its origin when drawing.
	/// </summary>
	public enum DrawOriginPosition {
		CenterRight,
		CentreBottom,
		CentreLeft,
		CentreTop,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
		Centre,
		None
	};


}
