namespace SEngine.Content {

	/// <summary>
	/// The kinds of content that can be loaded.
	/// </summary>
	internal enum ContentType {
		/// <summary>
		/// The leading underscore keeps these names apart from the MonoGame types of the same name.
		/// </summary>
		_Texture2D,
		_Song,
		_SoundEffect
	};

}
