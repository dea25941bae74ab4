/*
 * Declares a sign-in controller with a public IsSignedIn flag and a SignIn method taking a user
 * name, a Facebook UID and the player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.Options.OptionsSubScreen;
using SEngine;
using FendeMex.Server;
using FendeMex.HeroInfo;

using FendeMex.GenericUI;
using Android.OS;

namespace FendeMex.SignIn
{
	class SigninController
	{
    public bool IsSignedIn;

		public SigninController ()
		{

		}

    public void SignIn(string UserName, string facebookUID, Player player)
    {

    }
	}
}
