/*
 * Runs the barricade part of a beach battle for one town and wave: townsfolk crossing the gate,
 * the barricade with its health display, the attack sequence that damages it, debris effects, a
 * tap mini-game and the outcome message. The constructor builds parts according to
 * FlagSettings.EnableBarricade and UsenewTapBarricadeMode and sets BarricadeIsActive from the
 * starting health. The static flags BarricadeAttacksAreComplete and EffectAreComplete are read by
 * CheckComplete: StartAttack clears the first, and BarricadeStatusMessageHandler sets it again
 * once the message bar has gone. The update, draw and post-draw methods are called each frame.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD;
using PixelCharacter;
using FendeMex.BeachBattle.BarricadeTargetGame;
namespace FendeMex.BeachBattle.Barricade
{
	class BarricadeRenderManager
	{
		BarricadeObject barricade;
		TownsFolk townfolk;
		/// <summary>
		/// Static and shared, so TownsFolk reads it to shorten its wait.
		/// </summary>
		internal static bool BarricadeIsActive;
		internal static bool BarricadeAttacksAreComplete;
		internal static bool EffectAreComplete;
		BarricadeLifeRemainingCounter barricadelifcounter;
		BarricadeHealthBar barricadehealthbar;
		BarricadeAttackController barricadeattackcontroller;
		BarricadeDestructionSystem destructionsystem;
		BarricadeStatusMessageHandler barricadeStatusMessage;
		FendeMex.Game.World.Data.TownName townname;
		bool AttackHasStarted;
		BarricadeTargetGameManager barrcadetapgame;
		int Wave;
		public BarricadeRenderManager(FendeMex.Game.World.Data.TownName _town,int _Wave, Player player,bool treasuretrackeractive,List<CharacterRunThenJumpController> runAndJumpControllers)
		{
			AttackHasStarted=false;
			townname=_town;
			Wave=_Wave;
			if(FlagSettings.EnableBarricade)
			{
				destructionsystem=new BarricadeDestructionSystem();
				#region Barricade health
				if(FlagSettings.UsenewTapBarricadeMode)
				{
					 barricadehealthbar=new BarricadeHealthBar(player,townname,Wave);

					// The barricade and its attack controller are created only when the barricade
					// has health. Update and draw touch them only under BarricadeIsActive.
					BarricadeIsActive=barricadehealthbar.Health>0;
				}
				else
				{
					barricadelifcounter=new BarricadeLifeRemainingCounter(player,townname,Wave);
					BarricadeIsActive=barricadelifcounter.NumberOfLivesLeftOnBarricade>0;
				}
				if(BarricadeIsActive)
				{
					barricadeattackcontroller=new BarricadeAttackController();
					barricade=new BarricadeObject();
				}
				#endregion
				townfolk=new TownsFolk(townname,Wave,player,treasuretrackeractive);
				EffectAreComplete=false;
				// Starts true so that CheckComplete does not block before any attack has started.
				BarricadeAttacksAreComplete=true;
				barricadeStatusMessage=new BarricadeStatusMessageHandler();
			}
			else
			{

				townfolk=new TownsFolk(townname,Wave,player,treasuretrackeractive);
				BarricadeIsActive=false;
				BarricadeAttacksAreComplete=true;
			}


			// The tap game depends on the saved progress entry for this wave, indexed by the
			// town's enum value, and not on EnableBarricade.
			if(player.trophy_andworldprogress.trophiesandprogress_FullWave[Wave].relicstatuses[(int)townname].BarricadeHealthRemaining>0)
			{
				barrcadetapgame=new BarricadeTargetGameManager(runAndJumpControllers,barricade,player);
			}
		}
		/// <summary>
		/// A true input latches EffectAreComplete, and the result is true only when the attacks are
		/// complete as well. For example, a true input during an attack returns false, and a later
		/// false input after the attacks end returns true because the latch holds.
		/// </summary>
		internal static void CheckComplete(ref bool EffectsAreComplete_CanMoveOnToNextStageOfBattle)
		{
			if(EffectsAreComplete_CanMoveOnToNextStageOfBattle==true)
			{
				EffectAreComplete=true;
			}

			if(BarricadeAttacksAreComplete&&EffectAreComplete)
			{
				EffectsAreComplete_CanMoveOnToNextStageOfBattle=true;

			}
			else
			{
				EffectsAreComplete_CanMoveOnToNextStageOfBattle=false;
			}
		}

		/// <summary>
		/// Uses barricadeattackcontroller, which exists only when the barricade was active at
		/// construction.
		/// </summary>
		public void StartAttack(List<CharacterRunThenJumpController> runAndJumpControllers,Player player)
		{
			AttackHasStarted=true;
			barricadeattackcontroller.StartBarricadeAttackController(runAndJumpControllers,player);
			BarricadeAttacksAreComplete=false;
		}

		public void UpdateBarricadeRenderManager(float DeltaTime,List<CharacterRunThenJumpController> runAndJumpControllers,Player player)
		{
			// TownsFolk returns true on just one frame, when the last villager passes, so
			// CloseGate runs once.
			bool gateisopen=townfolk.UpdateTownsFolk(DeltaTime);
			if(BarricadeIsActive)
			{
				if(gateisopen)
				{
					barricade.CloseGate();
				}

				if(barricadeattackcontroller!=null&&AttackHasStarted)
				{

					bool istapgameactiveframe=false;
					bool tapGamestarted=false;
					int addedtimeforbarricadehit = 0;
					if(FlagSettings.UsenewTapBarricadeMode)
					{
						if(barrcadetapgame!=null)
						{
							// Reports whether this frame counts as active for the tap game and
							// whether the game started; both are passed to the attack controller.
							istapgameactiveframe=barrcadetapgame.UpdateBarricadeTargetGameManager(DeltaTime,player, out tapGamestarted,out addedtimeforbarricadehit);
						}
					}
					bool attackhit=false;
					Vector2 hitpostion;
					bool lastattackcomplete;
					barricadeattackcontroller.UpdateBarricadeAttackController(DeltaTime,runAndJumpControllers,out attackhit,out hitpostion,out lastattackcomplete,istapgameactiveframe,tapGamestarted);
					if(attackhit)
					{
						if(FlagSettings.UsenewTapBarricadeMode)
						{
							barricadehealthbar.HitBarricadeBar(player);
						}
						else
						{
							barricadelifcounter.HitBarricade();
						}
						barricade.HitBarricade();
						destructionsystem.HitBarricade(hitpostion);

						// In both health modes, destruction is judged by the static
						// BarricadeLifeRemainingCounter.BarricadeHealth.
						if(BarricadeLifeRemainingCounter.BarricadeHealth<=0)
						{
							#region destroy barricade
							if(FlagSettings.UsenewTapBarricadeMode)
							{
								if(barrcadetapgame!=null)
								{
									barrcadetapgame.BarricadeWasDestroyed();
								}
							}

								destructionsystem.DestroyBarricade();
								barricade.DestroyBarricade();
								barricadeStatusMessage.ActivateDestroyedMessage(BarricadeLifeRemainingCounter.BarricadeHealth,townname,Wave);
							#endregion
						}
					}
					// When the destroyed message is already showing, the handler ignores this
					// call, so the destruction details stay on screen.
					if(lastattackcomplete)
					{
						barricadeStatusMessage.ActivateAllAttacksComplete(BarricadeLifeRemainingCounter.BarricadeHealth,townname,Wave);
					}
					if(FlagSettings.UsenewTapBarricadeMode)
					{
						barricadehealthbar.UpdateBarricadeHealthBar(DeltaTime);
					}
					else
					{
						barricadelifcounter.UpdateNumerOfLivesLeftOnBarricade(DeltaTime);
					}

					barricadeStatusMessage.UpdateBarricadeStatusMessageHandler(DeltaTime,player);
				}
				bool fadeOutObject=false;
				barricade.UpdateBarricadeObject(DeltaTime,out fadeOutObject);
				// In tap mode, the barricade object's fade-out starts both the tap game and the
				// health bar.
				if(fadeOutObject&&FlagSettings.UsenewTapBarricadeMode)
				{
					barrcadetapgame.StartGame();
					barricadehealthbar.GameSTart();
				}
			}
			// Debris keeps updating and drawing even when the barricade is inactive.
			if (FlagSettings.EnableBarricade) {
				destructionsystem.UpdateBarricadeDestructionSystem (DeltaTime);
			}
		}

		public void DrawBarricadeRenderManager(SpriteBatch pointspritebatch)
		{
				townfolk.DrawTownsFolk(pointspritebatch);
			if(BarricadeIsActive)
			{
				if(barricadeattackcontroller!=null)
				{
					barricadeattackcontroller.DrawBarricadeAttackController(pointspritebatch);
				}
				barricade.DrawBarricadeObject(pointspritebatch);

				if(FlagSettings.UsenewTapBarricadeMode)
				{
					barricadehealthbar.DrawBarricadeHealthBar(pointspritebatch);
				}
				else
				{
					barricadelifcounter.DrawNumerOfLivesLeftOnBarricade(pointspritebatch);
				}
			}
			if (FlagSettings.EnableBarricade) {
				destructionsystem.DrawBarricadeDestructionSystem (pointspritebatch);
				barricadeStatusMessage.DrawBarricadeStatusMessageHandler (pointspritebatch);
			}
		}

		/// <summary>
		/// Drawn in a later pass so the tap game sits above the main barricade drawing; it appears
		/// only once an attack has started.
		/// </summary>
		public void PostDrawBarricadeRenderManager(SpriteBatch pointspritebatch)
		{
			if(barrcadetapgame!=null&&AttackHasStarted)
			{
				barrcadetapgame.DrawBarricadeTargetGameManager(pointspritebatch);
			}
		}
	}
}
