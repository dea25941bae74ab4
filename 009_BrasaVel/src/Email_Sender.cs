using Android.Content;

namespace BrasaVel
{
    /// <summary>
    /// Hands an email to the device's mail apps through a chooser.
    /// </summary>
    public static class Email_Sender
    {
        public static void SendEmail(string Subject, string Body, string To, Android.App.Activity activity)
        {
            Intent email = new Intent(Intent.ActionSend);
            email.PutExtra(Intent.ExtraEmail, new string[] { To });
            email.PutExtra(Intent.ExtraSubject, Subject);
            email.PutExtra(Intent.ExtraText, Body);
            email.SetType("message/rfc822");
            activity.StartActivity(Intent.CreateChooser(email, "Send email"));
        }
    }
}
