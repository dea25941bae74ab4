/// <summary>
/// The states of a writer.
/// </summary>
public enum WriterStatus {
	IsReady,
	IsSaving,
	SaveError,
	IsComplete,
	/// <summary>
	/// Count holds the number of real states and is not a state itself.
	/// </summary>
	Count
};
