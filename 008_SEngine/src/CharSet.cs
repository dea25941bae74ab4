using System;

namespace SEngine {

	/// <summary>
	/// These are the language character sets that are supported. See the LocalStrOffset for each enum's byte used in the 
	/// localization editor.
	/// </summary>
	[Flags]
	public enum CharSet:byte {
		/// <summary>
		/// Each set is a single bit of the byte, so sets combine with bitwise OR, for example
		/// English | Russian is 0x11.
		/// </summary>
		English			= 0x01, 
		CJK				= 0x02, 
		Hiragana		= 0x04,
		ExtendedLatin	= 0x08,
		Russian			= 0x10, 
		/// <summary>
		/// ALL sets every bit of the byte, including bits that no set uses yet, so it still matches
		/// after new sets are added.
		/// </summary>
		ALL				= 0xFF
	};

}
