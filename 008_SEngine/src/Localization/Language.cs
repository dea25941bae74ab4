namespace SEngine.Localization {

	/// <summary>
	/// All supported languages that are displayed in the Localization Editor and suppored by SEngine. If a language is not 
	/// included it is not supported. 
	/// </summary>
	public enum Language {
		English,
		German,
		Spanish,
		Portuguese,
		French,
		Italian,
		Russian,
		Japanese,
		Chinese_Simplified,
		Chinese_Traditional,
		Korean,
		Vietnamese,
		Language_MAX,
		Uninitialized
	};

}
