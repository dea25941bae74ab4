namespace SEngine.Objects {

	/// <summary>
	/// A simple enum for the state of jumping 
	/// </summary>
	public enum JumpingState {
		/// <summary>
		/// NotJumping is the zero default, so a newly created object starts out not jumping.
		/// </summary>
		NotJumping,
		Jumping,
		JumpComplete
	};

}
