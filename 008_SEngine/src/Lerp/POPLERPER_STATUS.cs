namespace SEngine.Lerp
{
	public enum POPLERPER_STATUS
	{
		/// <summary>
		/// The states run in order through a single lerp pass, and the two THIS_FRAME values last
		/// only one frame, so check for them on the frame they happen.
		/// </summary>
		DELAYED,                        // Lerp is currently not lerping since timeElapedSinceLastLerpSequenceStart is not past DelayBeforeLerp
		LERPING_TOWARD_PEAK,            // Lerp is lerping from start to peak
		REACHED_PEAK_THIS_FRAME,        // Lerp just reach peak this frame
		LERPING_TOWARD_END,             // Lerp is lerping from peak to end
		REACHED_END_THIS_FRAME,         // Lerp just reached end this frame
		COMPLETED                      // Lerp is done
	};

}
