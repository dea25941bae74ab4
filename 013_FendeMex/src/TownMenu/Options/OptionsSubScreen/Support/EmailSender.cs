/*
 * Builds a support email body that includes the player's local server identifier and hands it to
 * the platform email composer.
 */
using Spring.Comms;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.Support
{
    class EmailSender
    {
        public EmailSender()
        {

        }

        public void Setup(Player player)
        {
            bool temp2;
            string p= player.socialData.GetThisUID(SocialType.Local, out temp2);

            // Without a local identifier, the body shows placeholder text instead.
            if (temp2==false)
            {
                p = "Not Yet Set";
            }

            string body = "Hi Aldezo!\n\nI need some help, or have some suggestions about the last vikings! my server identifier number is "+ p+" You will need that to do any maintanenence on my account!, anyway here are my thoughts:";

            MainActivity.Instance.PopEmail(body);
        }
    }
}
