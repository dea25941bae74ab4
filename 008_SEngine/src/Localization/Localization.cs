/*
 * Loads one language's strings from a CSV file into static arrays indexed by string ID and serves
 * them by ID. Each setup overload turns a language index, a name or the default English into a
 * name, then reads root\name\name.csv. It fills one table from the column headed with that name
 * and a fallback table from the Enum column. GetText prefers the language entry, then the Enum
 * entry, and returns the setup error text until a setup has succeeded. ReloadLocalization repeats
 * setup with the values stored by the last successful one.
 */
namespace SEngine.Localization
{
	using System.Linq;
	using System.Collections.Generic;
	using System;
	using SEngine;

	public static class Localization
	{
		/// <summary>
		/// Returned by GetText(int) before setup succeeds, and for IDs with no text in either
		/// table.
		/// </summary>
		static string setupError = "SETUP NOT COMPLETE";
		
		/// <summary>
		/// Header of the CSV column whose cells fill the fallback table, used when a language cell
		/// is empty.
		/// </summary>
		static readonly string stringIDColumnName = "Enum";

		//							Hash key																						values
		static string[]	stringConversionTable			= new string[1];		//lightweight string data table (Key:StringId= Data:lookupString)
		static string[]	stringConversionBackupTable 	= new string[1];
		static string[]	stringConversionStringIDTable 	= new string[1];

		private static string		localizationRootFilePath	= "Languages";
		/// <summary>
		/// Index of the loaded language within languageToString. ReloadLocalization passes it back
		/// through the int overload, which maps an out-of-range index to the first name.
		/// </summary>
		private static int			selectedLanguage			= 0;
		private static int			stringIDCount				= 0;
		private static int			languageCount				= 0;
		private static bool			isSetup 					= false;
		private static bool			usingLocalizedText 			= true;
		static string[] 			languageToString;
		/// <summary>
		/// When true, GetText(int) puts the ID's digits in front of the text, so ID 12 with text
		/// Hello gives 12Hello.
		/// </summary>
		public static bool AddIDToAllStringsForCrowdSource = false;

		/// <summary>
		/// Maps the index to a name and defers to the string overload; names {English, French} with
		/// index 5 resolve to English. An empty name array returns false before any file is read.
		/// </summary>
		public static bool SetupLocalization(int language, int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
		{
			string str;
			if(language < languageEnumToString.Count())
			{
				str = languageEnumToString[language];
			}
			else
			{
				if(languageEnumToString.Count() > 0)
				{
					str = languageEnumToString[ 0 ];
				}
				else
				{
					return false;
				}
			}

			return SetupLocalization(str, maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath);
		}

		/// <summary>
		/// A name not found in languageEnumToString falls back to the first name. The state fields
		/// and isSetup are stored only after both the language column and the Enum column were
		/// read; any failed step returns false without storing them. With root Loc and language
		/// French, the file read is Loc\French\French.csv.
		/// </summary>
		public static bool SetupLocalization(string language, int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
		{
			int selectedLanguageIndex = Array.IndexOf(languageEnumToString, language);

			if(selectedLanguageIndex < 0)
			{
				if(languageEnumToString.Count() > 0)
				{
					selectedLanguageIndex = 0;
					language = languageEnumToString[ selectedLanguageIndex];
				}
				else
				{
					return false;
				}
			}



			CSVFileReader loc = new CSVFileReader();

			if (loc.Read(localizationRootPath + "\\" + GetLanguageFileSubdirectoryPath(language)))
			{
				List<string> words;
				int index = loc.GetColumnIndexFromName(language);
				if (index != -1)
				{
					if (loc.GetColumn(index, 1, out words)) //start at 1 avoid header row
					{
						// maxStringIDs is the smallest length the table is given; see
						// RegisterWords for growth and padding.
						RegisterWords(words, maxStringIDs, ref stringConversionTable);
					

						index = loc.GetColumnIndexFromName(stringIDColumnName);
						if(index != -1)
						{
							if (loc.GetColumn(index, 1, out words)) //start at 1 avoid header row
							{
								// Rows come from the same CSV, so each Enum cell sits at the same
								// string ID as the language cell beside it.
								RegisterWords(words, maxStringIDs, ref stringConversionStringIDTable);

								selectedLanguage = selectedLanguageIndex;
								stringIDCount = maxStringIDs;
								languageCount = maxLanguages;
								languageToString = languageEnumToString;
								localizationRootFilePath = localizationRootPath;

								isSetup = true;
								return true;		
							}	
						}
							
					}
				}
			}
			
			return false;
		}

		/// <summary>
		/// Uses GetSystemLanguage, which returns English here, as the language name.
		/// </summary>
		public static bool SetupLocalization(int maxStringIDs, int maxLanguages, string[] languageEnumToString, string localizationRootPath)
		{
			return SetupLocalization(GetSystemLanguage(), maxStringIDs, maxLanguages, languageEnumToString, localizationRootPath);
		}

		public static bool ReloadLocalization()
		{
            return SetupLocalization(selectedLanguage, stringIDCount, languageCount, languageToString, localizationRootFilePath);
		}

        /// <summary>
        /// The isSetup check keeps the one-element placeholder tables from being read. An ID past
        /// the language table, or one whose language cell is empty, falls through to the Enum
        /// table's cell for the same ID.
        /// </summary>
        public static string GetText(int id)
        {
			if (isSetup)
			{
				if (id < stringConversionTable.Count() && stringConversionTable[id].Count() > 0)
				{
					if(AddIDToAllStringsForCrowdSource)
					{
						return (id.ToString() + stringConversionTable[id]);
					}
					return stringConversionTable[id];						
				}
				else if(id < stringConversionStringIDTable.Count() && stringConversionStringIDTable[id].Count() > 0)
				{
					if(AddIDToAllStringsForCrowdSource)
					{
						return (id.ToString() + stringConversionStringIDTable[id]);
					}

					return stringConversionStringIDTable[id];	
				}
			}

			return setupError;
        }

		public static string GetText(string str) { return str; }
		
		/// <summary>
		/// When localized text is on, str is ignored and the ID lookup decides the result,
		/// including the setup error text; when it is off, str comes back as given.
		/// </summary>
		public static string GetText(string str, int id) 
		{ 
			if(usingLocalizedText)
			{
				return Localization.GetText(id); 		
			}
			return str;

		}
		
		public static void SetUsingLocalizedText(bool isUsingLocalizedText) { usingLocalizedText = isUsingLocalizedText; }

		public static bool GetUsingLocalizedText() { return usingLocalizedText; }

		public static int GetLanguage()
		{
			return selectedLanguage;
		}

		/// <summary>
		/// Picks the language that the next ReloadLocalization reads; the names given at setup are
		/// in Language order.
		/// </summary>
		public static void SetUserLanguage(Language language)
		{
			selectedLanguage = (int)language;
		}

		
        static private string GetLanguageFileSubdirectoryPath(string language)
		{
			// Builds the relative path name\name.csv; SetupLocalization puts the root and a
			// backslash in front.
			return language + "\\" + language + ".csv";
		}

		static string GetSystemLanguage()
		{
			return "English";
		}
        
		/// <summary>
		/// The table grows to maxSize when smaller and never shrinks. Every slot is copied from
		/// words by position; slots beyond the end of words are set to an empty string.
		/// </summary>
		static private void RegisterWords(List<string> words, int maxSize, ref string[] table)
        {
			// With table length 1, maxSize 3 and words {a, b}, the result is {a, b, ""}; words
			// past the table's length are dropped.
			if(table.Count() < maxSize)
			{
				table = new string[ maxSize ];
			}

			for(int i = 0; i < table.Count(); i++)
			{
				table[ i ] = i < words.Count ? words[ i ] : "";
			}
        }
	}
}
