/*
 * Returns the two fixed English paragraphs used by the Selvanex screens: one asks for a Facebook
 * sign-in and one promotes the launch. The strings are built with '~' separators between their
 * parts, doubled between paragraphs, and GetSignInString also ends with one. Neither string goes
 * through a localization lookup.
 */
using SEngine.Localization;
using FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex.StateMachine_SignInFlow;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.Selvanex
{
    class SelvanexTextData
    {
        internal static string GetSignInString()
        {
            string res = "To play with your friends, you need to sign in with facebook." + "~" + "~" + "We don't use your facebook info for anything other than keeping you linked with your Profile, and we won't try to post anything to your wall without asking!" + "~";
            return res;
        }

        internal static string GetLaunchString()
        {
            string res = "Launching Selvanex will grant you access to instant multiplayer updates, direct connections with your friends, and a sandbox world full of everything you can imagine." + "~" + "~" + "Each game in the pixonaverse links to the next, the more you explore, the bigger and deeper everything becomes! So what are you waiting for!";
            return res;
        }
    }
}
