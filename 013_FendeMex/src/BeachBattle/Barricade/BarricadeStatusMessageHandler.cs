/*
 * Sequences the outcome overlay once either activate call has stored the health, town and wave.
 * DarkeBar advances PhaseOfIntro; reaching phase 1 fills in and slides in the message content.
 * Dismissing the content makes the bar lerp off, and when the bar goes inactive the handler sets
 * BarricadeRenderManager.BarricadeAttacksAreComplete so the battle can continue.
 */
using Microsoft.Xna.Framework;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.BeachBattle.Barricade
{
	class BarricadeStatusMessageHandler
	{
		bool IsDisplayingMessage;
		int PhaseOfIntro;
		BarricadeStatsMessageContent barricademessage;
		int BarricadeHealthRemaining;
		FendeMex.Game.World.Data.TownName currenttown;
		int CurrentWave;
		DarkeBar darkbar;
		public BarricadeStatusMessageHandler ()
		{
			PhaseOfIntro = 0;
			IsDisplayingMessage = false;
			darkbar = new DarkeBar ();
			barricademessage = new BarricadeStatsMessageContent ();
		}
		/// <summary>
		/// Overwrites the stored values unconditionally, whereas the all-attacks-complete call is
		/// ignored while a message is showing.
		/// </summary>
		public void ActivateDestroyedMessage(int _BarricadeHealthRemaining,FendeMex.Game.World.Data.TownName _currenttown,int _CurrentWave)
		{
			BarricadeHealthRemaining=_BarricadeHealthRemaining;
			currenttown=_currenttown;
			CurrentWave=_CurrentWave;

			IsDisplayingMessage=true;
		}

		public void ActivateAllAttacksComplete(int _BarricadeHealthRemaining,FendeMex.Game.World.Data.TownName _currenttown,int _CurrentWave)
		{
			if(!IsDisplayingMessage)
			{
				currenttown=_currenttown;
				CurrentWave=_CurrentWave;
				BarricadeHealthRemaining=_BarricadeHealthRemaining;
				IsDisplayingMessage=true;
			}
		}

		public void UpdateBarricadeStatusMessageHandler(float DeltaTime,Player player)
		{
			if(IsDisplayingMessage)
			{
				int lastphase=PhaseOfIntro;
				if(darkbar.Active)
				{
					darkbar.UpdateDarkeBar(DeltaTime,ref PhaseOfIntro);
					if(!darkbar.Active)
					{
						BarricadeRenderManager.BarricadeAttacksAreComplete=true;
					}
				}
					// The phase is compared before and after the bar update so ActivateMessage
					// runs only on the transition into phase 1.
					if(lastphase!=PhaseOfIntro&&PhaseOfIntro==1)
					{
					barricademessage.ActivateMessage(BarricadeHealthRemaining,currenttown,CurrentWave);
					}

					bool tryToMoveOn=barricademessage.UpdateBarricadeStatsMessageContent(DeltaTime,player);
				if(tryToMoveOn)
				{
				darkbar.LerpOff(true);

				}
			}
		}



		public void DrawBarricadeStatusMessageHandler(SpriteBatch pointspritebatch)
		{
			darkbar.DrawDarkeBar(pointspritebatch,Vector2.Zero,true);
			barricademessage.DrawBarricadeStatsMessageContent(pointspritebatch);
		}
	}
}
