/*
 * Silences speech on a fixed set of town menu managers, chosen by the current menu state. Each
 * listed state maps to one or two managers whose KillSpeech is called, and any manager passed as
 * null is skipped. States not tested here cause no call.
 */
using FendeMex.TownMenu.BoatYard;
using FendeMex.TownMenu.MainMenu;
using FendeMex.TownMenu.Options;
using FendeMex.TownMenu.Pier;
using FendeMex.TownMenu.Recruitment;
using FendeMex.TownMenu.Vault;
using Microsoft.Xna.Framework;

namespace FendeMex.TownMenu
{
	class KillSechOnTownFolk
	{
		internal static void KillSpeech ( MainMenuManager mainmenumanager, PierManager piermanager, RecruitmanetManager recruitmentmanager, 
		                                 BoatYardManager boatyardmanager, OptionsManager optionsmanager,
		                                     LootVaultManager lootvaultmanager )
		{
			// The state is read from menuStateManager.menustate, not from the parameters. Each
			// test is a separate if, so the state is read again before every test, and a manager
			// passed for a state that does not use it is left alone.
			if ( menuStateManager.menustate == MenuState.CampFire )
			{
				if ( boatyardmanager != null ) { boatyardmanager.KillSpeech ( ); }
				if ( recruitmentmanager != null ) { recruitmentmanager.KillSpeech ( ); }
			}
			if ( menuStateManager.menustate == MenuState.BoatYard )
			{
				if ( mainmenumanager != null ) { mainmenumanager.KillSpeech ( ); }
				if ( piermanager != null ) { piermanager.KillSpeech ( ); }
			}
			if ( menuStateManager.menustate == MenuState.Pier )
			{
				if ( boatyardmanager != null ) { boatyardmanager.KillSpeech ( ); }
			}
			if ( menuStateManager.menustate == MenuState.TownHub )
			{
				if ( mainmenumanager != null ) { mainmenumanager.KillSpeech ( ); }
				if ( optionsmanager != null ) { optionsmanager.KillSpeech ( ); }
			}
			if ( menuStateManager.menustate == MenuState.Options )
			{
				if ( lootvaultmanager != null ) { lootvaultmanager.KillSpeech ( ); }
				if ( recruitmentmanager != null ) { recruitmentmanager.KillSpeech ( ); }
			}
			if ( menuStateManager.menustate == MenuState.Vault )
			{
				if ( optionsmanager != null ) { optionsmanager.KillSpeech ( ); }
			}
		}
	}
}
