/*
 * Static lookup tables for pets, keyed on PETTYPE. GetPetPower turns a type and level into a
 * PetPowerPack by interpolating per-type ranges through SetUpPowerPack and GetValueFromLevel, with
 * a damage boost when both minion types are equipped. Other methods map a type to a token
 * rectangle, to an animation setup with texture and weapon, to a localized name, and to event or
 * premium flags. TrimThisList combines those flags with the player's pet statuses and subscription
 * to filter a candidate list. A type with no case in a switch gets that method's default value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using FendeMex.TownMenu;
using FendeMex.Weapons;

namespace FendeMex.Pets.InGame ////simply data stuff as it says on the tin
{
	namespace PetDataStuff
	{
		internal class PetData
		{
			/// <summary>
			/// Builds a fresh PetPowerPack on each call; a type with no case below returns the pack
			/// with all four fields at zero.
			/// </summary>
			static internal PetPowerPack GetPetPower(PETTYPE pettype, int Level, Player player)
			{

				// Only the two minion types can change this, and it scales only their damage
				// range, not ammo or timings.
				float Multiplier = 1f;
				//drone buff for muninminion & hugin minion
				if (pettype == PETTYPE.Ev_HuginMinion || pettype == PETTYPE.MuninMinion)
				{
					int MinionCount = 0;


					// Counts the equipped slots that hold either minion type. Only a count of
					// exactly 2 doubles the multiplier, so one minion alone, or three or more
					// matching slots, keeps it at 1. With the boost, MuninMinion damage runs from
					// 2 to 12 instead of 1 to 6.
					for (int i = 0; i < player.petinventory.EquipedPets.Count; i++)
					{
						if (player.petinventory.EquipedPets[i] == (int)PETTYPE.MuninMinion)
						{
							MinionCount++;
						}
						if (player.petinventory.EquipedPets[i] == (int)PETTYPE.Ev_HuginMinion)
						{
							MinionCount++;
						}
					}

					if (MinionCount == 2)
					{
						Multiplier = 2f;

					}
				}

				PetPowerPack returner = new PetPowerPack();

				switch (pettype)
				{
					case PETTYPE.Saviour:

						returner.AmmoCapcity = 4;
						returner.ReleoadTime = 0.5f;
						returner.RateOfFire = 0.2f;

						// Level is fixed at 1 and each minimum equals its maximum, so Saviour's
						// stats never change with level: 4 ammo, 0.5 reload, 0.2 rate of fire and
						// 99.99 damage.
						SetUpPowerPack(returner, 1, 4, 4, 0.5f, 0.5f, 0.2f, 0.2f, 99.99f, 99.99f);
						break;
					case PETTYPE.ResidentEye:

						// The arguments after Level are start and end pairs for ammo, reload time,
						// rate of fire and damage. In every row, reload time and rate of fire stay
						// flat or fall from start to end, while ammo and damage stay flat or grow.
						SetUpPowerPack(returner, Level, 1, 3, 5f, 3f, 1.5f, 1f, 1f, 3f);
						break;

					case PETTYPE.Wolf:

						// Worked example for Wolf at half the maximum level: ammo 4, reload 2.5,
						// rate of fire 0.55, damage 3.
						SetUpPowerPack(returner, Level, 3, 5, 3f, 2, 0.8f, 0.3f, 2, 4f);
						break;

					case PETTYPE.BlueDragon:
						// BlueDragon's ammo and rate-of-fire ranges are flat, so only its reload
						// time and damage change with level.
						SetUpPowerPack(returner, Level, 1, 1, 6, 4, 1, 1, 2, 6);
						break;
					case PETTYPE.FairyElf:

						SetUpPowerPack(returner, Level, 4, 8, 15, 5, 0.8f, 0.3f, 1, 2.5f);
						break;
					case PETTYPE.Umbra:

						SetUpPowerPack(returner, Level, 1, 4, 6, 4, 1.5f, 1.2f, 2f, 4.5f);
						break;
					case PETTYPE.FlameSpirit:
						SetUpPowerPack(returner, Level, 1, 5, 5, 3, 2, 1, 1, 3.5f);
						break;
					case PETTYPE.Ev_FlyingFox:
						SetUpPowerPack(returner, Level, 1, 5, 20, 15, 1.5f, 0.4f, 0.5f, 8.5f);
						break;
					case PETTYPE.Bat:
						SetUpPowerPack(returner, Level, 1, 4, 4, 2.5f, 1.4f, 0.7f, 1f, 3f);
						break;
					case PETTYPE.Ev_Gullinkambi:
						// Gullinkambi keeps 1 ammo and a flat rate of fire at every level. Its
						// damage climbs from 4 to 35, the widest damage range in this table.
						SetUpPowerPack(returner, Level, 1, 1, 25, 15.5f, 1f, 1f, 4, 35);
						break;
					case PETTYPE.Minotaur:

						SetUpPowerPack(returner, Level, 2, 4, 5, 3, 2.5f, 1.7f, 2, 8);
						break;
					case PETTYPE.MuninMinion:

						// The damage bounds carry the minion multiplier; MuninMinion and
						// Ev_HuginMinion use identical stats.
						SetUpPowerPack(returner, Level, 2, 5, 15, 8, 0.8f, 0.25f, 1 * Multiplier, 6 * Multiplier);
						break;

					case PETTYPE.Ev_HuginMinion:

						SetUpPowerPack(returner, Level, 2, 5, 15, 8, 0.8f, 0.25f, 1 * Multiplier, 6 * Multiplier);
						break;
					case PETTYPE.BabyOwl:

						SetUpPowerPack(returner, Level, 2, 6, 10, 7, 2.4f, 1.2f, 2.5f, 15f);
						break;
					case PETTYPE.BabyEnt:

						SetUpPowerPack(returner, Level, 1, 4, 8, 7, 1.1f, 0.7f, 1.5f, 3.5f);
						break;

					case PETTYPE.Ev_Jellyfish:

						SetUpPowerPack(returner, Level, 3, 5, 9, 6.5f, 1.5f, 1f, 1, 9f);
						break;

					case PETTYPE.EV_Chicken:

						SetUpPowerPack(returner, Level, 2, 5, 6, 5, 0.8f, 0.6f, 1, 4);
						break;
					case PETTYPE.EV_HeartBeater:

						SetUpPowerPack(returner, Level, 2, 5, 5, 4, 0.9f, 0.5f, 1, 3.5f);
						break;
					case PETTYPE.EV_Dog:

						SetUpPowerPack(returner, Level, 2, 5, 5, 2, 0.7f, 0.2f, 1, 3);
						break;
				}


				return returner;
			}

			/// <summary>
			/// Writes all four fields of the pack. Ammo is rounded with Math.Round, which by
			/// default rounds halves to even. A 1 to 4 range at half the maximum level gives 2.5,
			/// which becomes 2, not 3.
			/// </summary>
			static private void SetUpPowerPack(PetPowerPack powerpack, int PetLevel, int AmmoCapacityMin, int AmmoCapacityMax, float ReloadTimeAtStart, float ReloadTimeAtEnd, float RateOfFireAtStart, float RateOfDireATEnd, float DamageMin, float DamageMax)
			{
				powerpack.AmmoCapcity = (int)Math.Round(GetValueFromLevel(AmmoCapacityMin, AmmoCapacityMax, PetLevel));
				powerpack.ReleoadTime = GetValueFromLevel(ReloadTimeAtStart, ReloadTimeAtEnd, PetLevel);
				powerpack.RateOfFire = GetValueFromLevel(RateOfFireAtStart, RateOfDireATEnd, PetLevel);
				powerpack.Damage = GetValueFromLevel(DamageMin, DamageMax, PetLevel);
			}

			/// <summary>
			/// Linear interpolation by Level / PetStatus.MaxPetLevel: level 0 returns Min and the
			/// maximum level returns Max. For example, Min 3 and Max 5 at half the maximum level
			/// give 3 + 2 × 0.5 = 4. Level is not clamped, so a level above the maximum overshoots
			/// Max and a negative level goes below Min.
			/// </summary>
			static private float GetValueFromLevel(float Min, float Max, int Level)//this is for lerp base between min and max for leveling
			{
				float BandwidthScaleForValue = Max - Min;

				// Without the float cast this would be integer division, which gives 0 for every
				// level below the maximum.
				BandwidthScaleForValue *= (Level / (float)PetStatus.MaxPetLevel); //yeah its a cast

				BandwidthScaleForValue += Min;

				return BandwidthScaleForValue;
			}


			 /// <summary>
			 /// Returns a fixed rectangle for each listed pet type; any type without a case gets
			 /// Game1.WHitePixelRect.
			 /// </summary>
			 static internal Rectangle GetPetTokenRectangle(PETTYPE pettype)
			{
				Rectangle returnvalue = Game1.WHitePixelRect;
				switch (pettype)
				{
					case PETTYPE.Saviour:
						returnvalue = new Rectangle(809, 258 - 258, 53, 36);
						break;
					case PETTYPE.Wolf:
						returnvalue = new Rectangle(144, 741, 28, 26);
						break;
					case PETTYPE.ResidentEye:
						returnvalue = new Rectangle(740, 311, 28, 26);
						break;
					case PETTYPE.BlueDragon:
						returnvalue = new Rectangle(851, 257, 28, 26);
						break;
					case PETTYPE.FairyElf:
						returnvalue = new Rectangle(938, 257, 28, 26);
						break;
					case PETTYPE.Umbra:
						returnvalue = new Rectangle(880, 257, 28, 26);
						break;
					case PETTYPE.FlameSpirit:
						returnvalue = new Rectangle(735, 257, 28, 26);
						break;
					case PETTYPE.Ev_FlyingFox:
						returnvalue = new Rectangle(909, 257, 28, 26);
						break;
					case PETTYPE.Bat:
						returnvalue = new Rectangle(769, 284, 28, 26);
						break;
					case PETTYPE.Ev_Gullinkambi:
						returnvalue = new Rectangle(996, 257, 28, 26);
						break;
					case PETTYPE.Minotaur:
						returnvalue = new Rectangle(764, 257, 28, 26);
						break;
					case PETTYPE.MuninMinion:
						returnvalue = new Rectangle(793, 257, 28, 26);
						break;
					case PETTYPE.Ev_HuginMinion:
						returnvalue = new Rectangle(822, 257, 28, 26);
						break;
					case PETTYPE.BabyOwl:
						returnvalue = new Rectangle(740, 284, 28, 26);
						break;
					case PETTYPE.BabyEnt:
						returnvalue = new Rectangle(769, 311, 28, 26);
						break;
					case PETTYPE.Ev_Jellyfish:
						returnvalue = new Rectangle(967, 257, 28, 26);
						break;

					case PETTYPE.EV_Chicken:
						returnvalue = new Rectangle (783 , 338 , 28 , 26);
						break;

					case PETTYPE.EV_HeartBeater:
						returnvalue = new Rectangle(140 , 991, 28 , 26);
						break;
						
					case PETTYPE.EV_Dog:
						returnvalue = new Rectangle(147 , 505, 28, 26);
						break;
				}




				return returnvalue;
			}


			/// <summary>
			/// Filters the list in place, walking from the end so that RemoveAt never shifts an
			/// item that is still to be checked. Pet statuses are found by casting the type to an
			/// index into player.petinventory.petstatuses.
			/// </summary>
			static internal void TrimThisList(ref List<PETTYPE> PetsList, Player player)
			{
				for (int i = PetsList.Count - 1; i > -1; i--)
				{
					bool RemoveFlag = false;

					// A pet already at max level is dropped first, whatever its premium or event
					// status.
					if (player.petinventory.petstatuses[(int)PetsList[i]].IsAtMaxLevel())//if its at max level
					{
						RemoveFlag = true;
						PetsList.RemoveAt(i);
					}
					// RemoveFlag stops the second check from reading PetsList[i] after a removal,
					// when that index would hold a different item or lie past the end.
					if (!RemoveFlag)
					{
						// An unlocked premium pet (only Wolf, per IsThisPetAPremiumPet) is kept
						// even without a subscription. Any other premium or event pet is dropped
						// unless the subscription is active, and ordinary pets always stay.
						if (IsThisPetAPremiumPet(PetsList[i]) && player.petinventory.petstatuses[(int)PetsList[i]].GetUnlcoked())//if its unlocked and its a premium pet unlock
						{
							//let this pass
						}
						else if (IsThisPetAnEvent_OrPremiumPet(PetsList[i]) && !player.checkInSystem.GetSubscription())
						{
							//if you got this and you didnt get the it then remove
							RemoveFlag = true;
							PetsList.RemoveAt(i);
						}
					}

				}

			}

			/// <summary>
			/// Returns a rectangle and, through the ref arguments, the frame count, frame rate,
			/// texture and weapon for the type. A type without a case returns Game1.WHitePixelRect
			/// and leaves all four ref arguments as the caller passed them.
			/// </summary>
			static internal Rectangle GetPetAnimation(PETTYPE pettype, ref int Farmes, ref float FrameRate, ref Texture2D texture, ref Weapon weapon)
			{
				Rectangle returnvalue = Game1.WHitePixelRect;
				switch (pettype)
				{
					case PETTYPE.Saviour:
						returnvalue = new Rectangle(809, 258 - 258, 53, 36);
						// Every listed case uses AssetContainer.PeopleSheet; the cases differ only
						// in rectangle, frame count, frame rate and weapon.
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.12f;
						weapon = Weapon.PET_Fireball;
						break;
					case PETTYPE.Wolf:
						returnvalue = new Rectangle(719 + 30, 885, 19, 27);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.12f;
						weapon = Weapon.PET_Feather;
						break;
					case PETTYPE.ResidentEye:
						returnvalue = new Rectangle(473, 992, 10, 14);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.12f;
						weapon = Weapon.PET_ResidentEyeAttack;
						break;
					case PETTYPE.BlueDragon:
						returnvalue = new Rectangle(561, 28, 21, 13);
						texture = AssetContainer.PeopleSheet;
						Farmes = 8;
						FrameRate = 0.10f;
						weapon = Weapon.PET_Fireball;
						break;
					case PETTYPE.FairyElf:
						returnvalue = new Rectangle(847, 826, 19, 19);
						texture = AssetContainer.PeopleSheet;
						Farmes = 2;
						FrameRate = 0.10f;
						weapon = Weapon.PET_FairyDust;
						break;
					case PETTYPE.Umbra:
						returnvalue = new Rectangle(175, 807, 17, 16);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.10f;
						weapon = Weapon.PET_UmbraAttack;
						break;
					case PETTYPE.FlameSpirit:
						returnvalue = new Rectangle(831, 258 + 257 + 181, 9, 19);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.12f;
						weapon = Weapon.PET_GreenFireball;
						break;
					case PETTYPE.Ev_FlyingFox:
						returnvalue = new Rectangle(2, 369, 20, 23);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.12f;
						weapon = Weapon.PET_Fireball;
						break;
					case PETTYPE.Bat:
						returnvalue = new Rectangle(647, 931, 15, 12);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.10f;
						weapon = Weapon.PET_PurpleBatAttack;
						break;
					case PETTYPE.Ev_Gullinkambi:
						returnvalue = new Rectangle(0, 244 + 232, 13, 15);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.10f;
						weapon = Weapon.PET_FireDust;
						break;
					case PETTYPE.Minotaur:
						returnvalue = new Rectangle(886, 745, 17, 10);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.10f;
						weapon = Weapon.PET_Fireball;
						break;
					case PETTYPE.MuninMinion:
						returnvalue = new Rectangle(114, 509 + 244, 21, 22);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.10f;
						weapon = Weapon.PET_PurpleBatAttack;
						break;
					case PETTYPE.Ev_HuginMinion:
						returnvalue = new Rectangle(83, 609, 21, 22);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.10f;
						weapon = Weapon.PET_PurpleBatAttack;
						break;
					case PETTYPE.BabyOwl:
						returnvalue = new Rectangle(1, 233 + 232, 13, 10);
						texture = AssetContainer.PeopleSheet;
						Farmes = 5;
						FrameRate = 0.10f;
						weapon = Weapon.PET_Feather;
						break;
					case PETTYPE.BabyEnt:
						returnvalue = new Rectangle(39, 217 + 232, 7, 14);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.10f;
						weapon = Weapon.LB_TreeBranch;
						break;
					case PETTYPE.Ev_Jellyfish:
						returnvalue = new Rectangle(134, 595, 13, 13);
						texture = AssetContainer.PeopleSheet;
						Farmes = 7;
						FrameRate = 0.10f;
						weapon = Weapon.PET_PurpleBatAttack;
						break;
					case PETTYPE.EV_Chicken:
						returnvalue = new Rectangle(0, 260 + 232, 13, 10);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.10f;
						weapon = Weapon.PET_Feather;
						break;

					case PETTYPE.EV_HeartBeater:
						returnvalue = new Rectangle(729, 18, 16, 9);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.10f;
						weapon = Weapon.PET_Heart;
						break;

					case PETTYPE.EV_Dog:
						returnvalue = new Rectangle(804, 36, 18, 17);
						texture = AssetContainer.PeopleSheet;
						Farmes = 4;
						FrameRate = 0.10f;
						weapon = Weapon.PET_Feather;
						break;

				}




				return returnvalue;
			}

			/// <summary>
			/// True for Wolf and the seven Ev_ or EV_ types listed. The cases that just break, and
			/// any type not listed, return false.
			/// </summary>
			static internal bool IsThisPetAnEvent_OrPremiumPet(PETTYPE pet)
			{
				bool Returnvalue = false;
				switch (pet)
				{
					case PETTYPE.Wolf:
						Returnvalue = true;
						break;
					case PETTYPE.Ev_FlyingFox:
						Returnvalue = true;
						break;
					case PETTYPE.Ev_Gullinkambi:
						Returnvalue = true;
						break;
					case PETTYPE.Ev_HuginMinion:
						Returnvalue = true;
						break;
					case PETTYPE.Ev_Jellyfish:
						Returnvalue = true;
						break;
					case PETTYPE.EV_Chicken:
						Returnvalue = true;
						break;
					case PETTYPE.EV_HeartBeater:
						Returnvalue = true;
						break;
					case PETTYPE.EV_Dog:
						Returnvalue = true;
						break;
					case PETTYPE.Bat:
						break;
					case PETTYPE.Minotaur:
						break;
					case PETTYPE.MuninMinion:
						break;
					case PETTYPE.BabyOwl:
						break;
					case PETTYPE.BabyEnt:
						break;
				}
				return Returnvalue;
			}

			/// <summary>
			/// Only Wolf counts as premium, which makes it the one type TrimThisList keeps when it
			/// is unlocked but the player has no subscription.
			/// </summary>
			static internal bool IsThisPetAPremiumPet(PETTYPE pettyoe)
			{
				if (pettyoe == PETTYPE.Wolf)
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Level 0 maps to 25, and any other level maps to level × 10, because the negative
			/// value is flipped and then halved. Level 3 gives -60, then 60, then 30. A negative
			/// level gives a negative result: -1 gives -10.
			/// </summary>
			static internal int GetTokns(int PetLevel)
			{
				int returnval = 0;

				if (PetLevel == 0)
				{
					returnval = -50;
				}
				else
				{
					returnval = PetLevel * -20;
				}
				returnval *= -1;
				returnval /= 2;

				return returnval;
			}

			/// <summary>
			/// Returns pet type values in a fixed display order, without Saviour. Subscribed is set
			/// to true before it is read, so Wolf is always appended, giving 18 entries with Wolf
			/// last.
			/// </summary>
			static internal List<int> GetDisplayOrderForPets(Player player)
			{
				bool Subscribed = false;

				Subscribed = true;

				List<int> returnlist = new List<int>();
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.BabyEnt);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.BabyOwl);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.Bat);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.FlameSpirit);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.ResidentEye);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.Minotaur);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.MuninMinion);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.Ev_HuginMinion);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.BlueDragon);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.Umbra);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.FairyElf);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.Ev_Jellyfish);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.Ev_FlyingFox);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.Ev_Gullinkambi);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.EV_Chicken);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.EV_HeartBeater);
				returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.EV_Dog);



				if (Subscribed)
				{
					returnlist.Add((int)FendeMex.Pets.InGame.PETTYPE.Wolf); //so becuase you cant unlock this it will be the last pet .. so the first subscriber pet will be done first
				}

				return returnlist;

			}

			/// <summary>
			/// Looks up a localized string by a fixed id for each type. Types without a case, such
			/// as Saviour, get the text for id 1298.
			/// </summary>
			static internal string GetPetNameToString(PETTYPE pettype)
			{
				string returnval = SEngine.Localization.Localization.GetText(1298);
				switch (pettype)
				{
					case PETTYPE.ResidentEye:
						returnval = SEngine.Localization.Localization.GetText(1299);
						break;
					case PETTYPE.Wolf:
						returnval = SEngine.Localization.Localization.GetText(1300);
						break;
					case PETTYPE.BlueDragon:
						returnval = SEngine.Localization.Localization.GetText(1301);
						break;
					case PETTYPE.FairyElf:
						returnval = SEngine.Localization.Localization.GetText(1302);
						break;
					case PETTYPE.Umbra:
						returnval = SEngine.Localization.Localization.GetText(1303);
						break;
					case PETTYPE.FlameSpirit:
						returnval = SEngine.Localization.Localization.GetText(1304);
						break;
					case PETTYPE.Ev_FlyingFox:
						returnval = SEngine.Localization.Localization.GetText(1305);
						break;
					case PETTYPE.Bat:
						returnval = SEngine.Localization.Localization.GetText(1306);
						break;
					case PETTYPE.Ev_Gullinkambi:
						returnval = SEngine.Localization.Localization.GetText(1307);
						break;
					case PETTYPE.Minotaur:
						returnval = SEngine.Localization.Localization.GetText(1308);
						break;
					case PETTYPE.MuninMinion:
						returnval = SEngine.Localization.Localization.GetText(1309);
						break;
					case PETTYPE.Ev_HuginMinion:
						returnval = SEngine.Localization.Localization.GetText(1310);
						break;
					case PETTYPE.BabyOwl:
						returnval = SEngine.Localization.Localization.GetText(1311);
						break;
					case PETTYPE.BabyEnt:
						returnval = SEngine.Localization.Localization.GetText(1312);
						break;
					case PETTYPE.Ev_Jellyfish:
						returnval = SEngine.Localization.Localization.GetText(1313);
						break;
					case PETTYPE.EV_Chicken:
						returnval = SEngine.Localization.Localization.GetText(2745);
						break;
					case PETTYPE.EV_HeartBeater:
						returnval = SEngine.Localization.Localization.GetText(2746);
						break;
					case PETTYPE.EV_Dog:
						returnval = SEngine.Localization.Localization.GetText(2747);
						break;
				}
				return returnval;
			}

		}

		/// <summary>
		/// Plain holder for one pet's combat stats, filled by PetData.SetUpPowerPack; every field
		/// starts at zero.
		/// </summary>
		internal class PetPowerPack
		{
			public float ReleoadTime = 0;
			public float RateOfFire = 0;
			public int AmmoCapcity = 0;
			public float Damage = 0;
		}
	}
}
