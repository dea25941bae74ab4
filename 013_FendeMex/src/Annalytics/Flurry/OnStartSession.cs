using FendeMex.Events.CurrentEvent;


namespace FendeMex.Annalytics.Flurry
{
    //OnlyToBeSubmittedIfAbsolutelyNecessary...
    //This Basically means Flurry already has a section for its own metrics and they should suffice fine for this...
    class OnStartSession
    {
        /// <summary>
        /// Has no body, so calling it sends nothing.
        /// </summary>
        internal static void DoEnterBackground()
        {

        }
    }
}
