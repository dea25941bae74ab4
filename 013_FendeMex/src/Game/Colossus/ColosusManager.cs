using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using PixelCharacter;
using PixelCharacter.Speech;
using FendeMex.Game.World.Data;

namespace FendeMex.Game.Colossus
{
	//this is the manager that deals with the colossus boss - it only works on the first route.

	class ColosusManager
	{
		/// <summary>
		/// Wave and town index where the guardian blocks the boat, both -1 when no intro guardian
		/// is pending on this route.
		/// </summary>
		static int WaveForColosus;
		static int TownIndexThatHeWillAppearAt;
		internal static bool ColosusActive;
		internal static bool ColosusHidingUI;
		internal static bool ColosusUNHIDEUI_NOW;
		/// <summary>
		/// Scales boat movement: 1 is full speed, 0 is fully blocked while the guardian stands in
		/// front of the boat.
		/// </summary>
		internal static float ColosusBlockingMovementMultiplierier;

		static ColosusMonster colosusmonster;

		static bool ThieModeIsUsingTheColosus;

		static int NewColosusrewardindex;

		/// <summary>
		/// Set when a guardian reward spot has already been played past but its defeat was never
		/// recorded, so the sinking scene still has to be shown once.
		/// </summary>
		static bool ShowColosusDefeat;
		static int ColosisDefeatedWave;
		static int ColosusDefeatedTown;
		static int DefeatedColossusRewardIndex;


		/// <summary>
		/// Clears the shared static state; the monster is deactivated rather than nulled, so Update
		/// and Draw still reach it and it stays idle.
		/// </summary>
		static internal void ResetColosus()
		{
			ColosusActive = false;
			ColosusHidingUI = false;
			ColosusBlockingMovementMultiplierier = 1.0f;
			ColosusUNHIDEUI_NOW = false;
			if (colosusmonster != null)
			{
				colosusmonster.bActive = false;
			}
		}



		/// <summary>
		/// Decides for this run whether a guardian intro or a pending defeat scene applies, by
		/// scanning wave progress in order.
		/// </summary>
		public ColosusManager(Player player)
		{
			ShowColosusDefeat = false;


			if(colosusmonster != null)
			{
				ResetColosus();
			}
			ColosusBlockingMovementMultiplierier = 1.0f;
			ColosusHidingUI = false;

			//check if to use the colossus in this mode


			if (TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute == 0 && FlagSettings.AllowGuardian == true) //meaning we are in those earlier raiding missions - so use the colosus in this region!!!
			{
				//this is where we allow the colosus to show up.
				ThieModeIsUsingTheColosus = true;
			}
			else
			{
				ThieModeIsUsingTheColosus = false;// do not use the colosus!
			}


			//Now seek out the wave and town of the target reward that we want
			
			ColosusActive = false; //assume not active, and activate!

			// Once set, the outer and inner loops skip all later entries, so only the first
			// pending reward spot becomes the intro guardian.
			bool FoundGuardianToShowNow = false;
			// Never cleared inside the loop, so after the first NeverTaken town every later reward
			// spot in any later wave counts as unplayed.
			bool BossMustEitherBePlayedOrDefeated = false;

			WaveForColosus = -1;
			TownIndexThatHeWillAppearAt = -1;

			if(ThieModeIsUsingTheColosus == true)
			{
			//now loop through all the available waves - and find ones where this reward is active right now - it might be waves we have yet to reach!
			//also if we have defeated the guardian already, or already got the reward - don't have him as active!!!
				
			//we need to say if a boss has been complete but not by the guardian itself
			for (int wave = 0; wave < player.trophy_andworldprogress.trophiesandprogress_FullWave.Count; wave++)
			{
				if (FoundGuardianToShowNow == false)
				{
				for (int x = 0; x < player.trophy_andworldprogress.trophiesandprogress_FullWave[wave].relicstatuses.Length; x++)
				{
						if (FoundGuardianToShowNow == false)
						{
							// The town status is checked before the reward lookup, so a NeverTaken
							// town that carries its own reward is itself picked as the intro spot.
							if (player.trophy_andworldprogress.trophiesandprogress_FullWave[wave].relicstatuses[x].ThisTownStatus == TOWNSTATUS.NeverTaken)
							{
								BossMustEitherBePlayedOrDefeated = true; //meaning a boss was never taken
							}
						int RewardIndex = FendeMex.Economy.TargetRewards.DoesThisLevelHaveASpecialTargetReward(wave, x);
						if(RewardIndex > -1)
						{
							//we need to know if the reward IS being used for colossus appearing or being defeated!!

								if (BossMustEitherBePlayedOrDefeated == true)
								{
								NewColosusrewardindex = RewardIndex;
								FoundGuardianToShowNow = true;
								TownIndexThatHeWillAppearAt = x;
								WaveForColosus = wave;
								}
								else
								{
									//check if the colossus HAS been defeated or not - if not change variables!!				
									bool WaveHasBeenDone = false;
									// Linear search of recorded defeats, matching X as wave and Y
									// as town index; an empty list means every earlier reward spot
									// still needs its defeat scene.
									for (int checker = 0; checker < player.trophy_andworldprogress.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage.Count; checker++)
									{
										if(player.trophy_andworldprogress.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage[checker].X == wave)
										{
											if(player.trophy_andworldprogress.GuardiansDefeated_TargetREwardIsArray_XisWave_YIsStage[checker].Y == x)
											{
												WaveHasBeenDone = true;
											}
										}
									}


									// Each later match overwrites the previous one, so the last
									// undefeated earlier spot in scan order is the one kept.
									if(WaveHasBeenDone == false)
									{
										ShowColosusDefeat = true;
										ColosisDefeatedWave = wave;
										ColosusDefeatedTown = x;
										DefeatedColossusRewardIndex = RewardIndex;
									}
								}

						  }
						}
					}

				}

			}
		}


			// The monster from a previous run is static and survives construction, so its speech
			// box is shut here.
			if(colosusmonster != null)
			{
				colosusmonster.StopTalking();
			}


		}


		/// <summary>
		/// Spawns a new monster when the boat reaches the chosen town in the chosen wave; the intro
		/// guardian takes precedence over the defeat scene.
		/// </summary>
		static internal void CheckColosus(FendeMex.Game.World.Data.TownName townname, int Wave)
		{

			if (ThieModeIsUsingTheColosus == true)
			{
				if ((int)townname == TownIndexThatHeWillAppearAt)
				{
						if (WaveForColosus == Wave)
						{
							ColosusActive = true;
							colosusmonster = new ColosusMonster(townname, Wave, NewColosusrewardindex);
							

				}
				}
				else
				{//there are two reasons to be here, either freeroam mode, or you have already put in places assigned to the reward, meaning
					//you must give rewards if you see it for the first time!.
					if (ShowColosusDefeat == true)
					{
						if ( ((int)townname == ColosusDefeatedTown) && (Wave == ColosisDefeatedWave))
						{
							ColosusActive = true;
							colosusmonster = new ColosusMonster(townname, Wave, DefeatedColossusRewardIndex,true);
						}
					}
				}
			}
		}





		/// <summary>
		/// Returns true while the guardian is hiding the UI; in the frame the guardian finishes it
		/// returns false and sets ColosusUNHIDEUI_NOW for the caller to restore the UI.
		/// </summary>
		public bool UpdateColosusManager(float DeltaTime, Player player)
		{
			
			if (ThieModeIsUsingTheColosus == true)
			{
				if (colosusmonster != null)
				{
					bool HasFinished = false;

					if (ColosusActive == true)
					{
						bool HasBeenDefeated = colosusmonster.UpdateColosusMonster(DeltaTime, player);

						if (HasBeenDefeated == true)
						{
							ColosusHidingUI = false;
							ColosusActive = false;
							ColosusUNHIDEUI_NOW = true;
						}
					}


					if (ColosusHidingUI == true)
					{
						//this will hide some of the UI that gets in the way of the overal boss visuals - while coming

						HasFinished = true;
					}
				

					return HasFinished;
				}
			}

			return false;
		}







		public void DrawColosusManager(SpriteBatch pointspritebatch)
		{
			if (ThieModeIsUsingTheColosus == true)
			{
				if (colosusmonster != null)
				{
					colosusmonster.DrawColosusMonster(pointspritebatch);
				}
			}
		
		}

	}
}
