namespace SEngine.Texture {

	/// <summary>
	/// The direcetion to track toward when removing pixels from an Pixel image editor removing pixels from the outside toward inside.  Only needed 
	/// when removingPixel alpha components from and image.
	/// </summary>
	public enum PixelDirection {
		/// <summary>
		/// Only the first value gives the tracking direction in its name; the others are taken to
		/// follow the same rule, from that edge toward the centre.
		/// </summary>
		Left_TrackFromLeftTowardImageCenter,
		Right,
		Up,
		Down
	};
}
