using System;

namespace SEngine.Input.Switch
{

	/// <summary>
	/// Below with the two console (2019). There is no 1-4 player option of console joycons. 
	/// For joycons being plugged into a dock base, it is not generally recognized that you have 1-4 plugins, you do have 
	/// such a variable, but without the dock and the shoulder + bases of the joycons you are unable to distinguish left and right joycons 
	/// because they are in the same position. We rarely will use 2-4 joycons, 
	/// </summary>
	/*
	+-----------------------------------+
	| Description Activation Region     |
	+---------------------+-------------+
	|                     | APPLET_INFO |
	| HANDHELD (Cases 3)  |   Internal  |
	| Detached            |             |
	+-------+-------------+-------------+
	|HANDHELD Attached    |  V6 1st     |
	| (Cases 4)           |  V9 1st     |
	+-------+-------------+-------------+
	|CONSOLE              |V6 (2,4-8th) |
	| (Cases 12)          |V9 1st - 8th |
	+-------+-------------+-------------+

	The application recognizes switching from Handheld to Console/Atomo with Title Specification 6.0
	The application recognizes switching from Handheld to Console/Atomo/SystemApp with Title Specification 9.0

	*/

	/// <summary>
	/// You can only have the one operating system level configuration at any 
	/// given instance or you wouldn't be able to prosses the right input type. An array of continuos controllers though may be 
	/// another matter.
	/// 
	/// we are only using Procontroller and Handheld in this v01 release.
	/// </summary>
	[System.FlagsAttribute]
	public enum SwitchConfig {
		/// <summary>
		/// Each value is a single bit, so modes can be combined, for example ProController |
		/// Handheld is 3, and tested with HasFlag.
		/// </summary>
		ProController = (1<<0),
		Handheld = (1<<1),
		JoyconPair = (1<<2),
		JoyconLeft = (1<<3),
		JoyconRight = (1<<4)
	};


	/// <summary>
	/// this is both a number for identification and the mode of the Procon. 
	/// system provided for getting  the correct controller list and should only 
	/// be accessed at mid frame.
	///  Only 9 user ids. , actual System specific instance representing a single player 
	///  
	/// Unlike XBone or PlayStation where an abstraction layer is needed for different controller modes, 
	/// Switch Code works well with having a dedicated pro and handheld mode. 
	/// Joycon types are defined in 
	/// https://developer.nintendo.com/html/gfl/manual/html/switch/File.ControllerSupport.html
	/// 
	/// Now only Handheld and ProcontrollerType1 used for switch logic.
	/// May 9th, 2019
	/// </summary>
	public enum SwitchID {
		/// <summary>
		/// No1 to No8 count up from 0 to 7 in order, matching player slots.
		/// </summary>
		No1,				// these must be ordered correctly to access the system resources
		No2,
		No3,
		No4,
		No5,
		No6,
		No7,
		No8,		// player ID 
		/// <summary>
		/// Handheld is set apart at 32 so it never collides with a player slot.
		/// </summary>
		Handheld = 32,
		/// <summary>
		/// Count is set to 9, covering the eight player slots plus Handheld, even though Handheld's
		/// value is 32; do not use Count as an upper bound for Handheld.
		/// </summary>
		Count = 9
	}  
	/// <summary>
	/// If you add more controller types add more textures so bundles are ordered 
	/// properly to set w bundle.
	/// Doc for 32 max players 
	/// https://developer.nintendo.com/html/gfl/BasicKnowledge/HID/TheHidLibrary.html
	/// There is only one ProControllerSptype0 in GDK2013 but should be a set for 2 
	/// </summary>

	public enum SwitchMode{ None, Handheld, Console }
	/// <summary>
	/// Each Joycon should always be in the same orientation. Unlike Handheld mode, GYRo sensor on Handheld mode is inverted from the 
	/// console docked mode (minor but important). This can be determined with  bundle.Is_OrientationDetected(idx)
	/// seems to return true for us when controller is "ON" in console mode (not an error .... nn::hid::BundledHandle::IsOrientationDetected()
	/// <para> docs: The true methods should be used to determine of the joycon has Orientation False does not meen you only have
	/// pro controller type 1 or pro controller Type0. The two webmounts have differnt gyro behaviour and one may not report 
	/// its orientation </para>
	/// </summary>
	public enum SwitchOrient { JoyconVertical, JoyConHorizontal };


	/// <summary>
	/// None is the zero value, so an unset result is not read as Success.
	/// </summary>
	public enum AppletResultType { None, Success,Canceled };

	public enum HandheldActivationType { Single, Dual };

}
