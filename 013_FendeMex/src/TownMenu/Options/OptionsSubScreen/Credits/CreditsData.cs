/*
 * Supplies the credits as a flat string list: "#" and "@" entries switch the style of the lines
 * that follow, and " " entries are blank spacer rows. CreditsScroller turns this list into
 * laid-out text objects.
 */
using SEngine;
using System;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Credits
{
	internal class CreditsData
	{
		/// <summary>
		/// The marker entries are never drawn themselves, and a style stays in effect until the
		/// next marker. The second line is built from Game1.VersionNumber each time this method is
		/// called.
		/// </summary>
		internal static string[] GetCreditsData()
		{
			// use # to mark heading
			// use @ to mark normal text

			string[] StringArray = new string[] {
				"#",
				"THE LAST VIKINGS",

				"@",
				"Code Version " + Game1.VersionNumber.ToString(),

				" ",
				" ",

				"#",
				"Credits",
				
				" ",
				
				"Design, Code & Music DICTATOR",

				"@",
				"Alex Morgan",
				
				" ",
				
				"#",
				"Art & Design Princess",

				"@",
				"Jordan Hale",
				
				" ",
				
				"#",
				"Mighty Technical Engineering master",

				"@",
				"Casey Reed",
				
				" ",
				
				"#",
				"Additional Code",

				"@",
				"Robin Ashe",
				"Taylor Quinn",
				"Jamie Holt",
				"Riley Morgan",
				"Drew Palmer(ACE)",
				
				" ",
				
				"#",
				"Pixel Art Champions",

				"@",
				"Sky Larsen",
				"Dana Brooks",
				"kim vale (Newt)",
				
				" ",
				
				"#",
				"Social Engineering",

				"@",
				"Avery Stone",
				
				" ",
				
				"#",
				"Business Development",

				"@",
				"Harper Pike",
				
				" ",
				
				"#",
				"Freelance QA & Distributor of Critisisms",

				"@",
				"Sage Ellis",
				
				" ",
				
				"#", 
				"Special Thanks",

				"@",
				"the always awesome Kongregate",
				"Pat Ward",
				"Noel Garner",
				"Elena",
				"Remy From France",
				"MAX ROWE",
				"Oscar Dale Of No beard",
				"Felix Hart",

				" "
			};

			// A new array is built on every call, so callers may keep or change it freely.
			return StringArray;
		}
	}
}
