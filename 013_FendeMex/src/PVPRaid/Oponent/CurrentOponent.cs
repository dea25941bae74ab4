/*
 * Holds the data of the opponent being raided: name, UID, heroes, boat, weapons, basic unit stats,
 * nemesis UIDs and an inventory. GetPVPArmy turns the hero and weapon lists into a validated Army.
 * GetCount works out how much of a resource a raid takes. The basic-unit helpers scale the stored
 * stats by a tenth, and SetUpRandomPerson fills the fields with random values.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex;
using FendeMex.Weapons;
using FendeMex.Boats;
using FendeMex.PVPRaid.BattleScreen;
using FendeMex.BeachBattle.BattleSimulator;
using FendeMex.LootUsage;
using FendeMex.Network.PVP_Manager.PVP_Events.PVPDataHandling;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.BeachBattle.PVPBattleDisplay.AttackHUD;

namespace FendeMex.PVPRaid.Oponent
{
    class CurrentOponent
    {
        public  string DisplayName;
        public  string Viking_UID;
        public  List<Vector3Int> HerosAndLevels;

        public BoatType boattype;
        public int NumberOfSeatsInThisBoat;
        public List<Vector3Int> WaeponsAndLevels;
        public  Vector3Int BasicUnitStats;
        public int TotalNormalVikingsLeft;

        public  List<string> NemesisUID;
        public  int NemesisAvatarIndex;

        public  PlayerInventory OpponentInventory;

        public  int[] ExtraValuesForServerScrewUpsWhereValueIsUnderZeroForBattleCount;

        public  Army OpponentBoatArmy;

        /// <summary>
        /// Filled only by SetUpRandomPerson, with three random indices from 0 to 89.
        /// </summary>
        List<int> SelectedHeroes;

        public CurrentOponent()
        {
            NemesisUID = new List<string>();
            SelectedHeroes = new List<int>();
            OpponentInventory = new PlayerInventory(true);
            OpponentBoatArmy = new Army();
        }
        /// <summary>
        /// Each stat is scaled by 0.1; e.g. BasicUnitStats (25, 8, 4) gives AttackDmg 2.5, Critical
        /// 0.8 and Evade 0.4.
        /// </summary>
        public GenericAttackUnit GetBasicUnitAsGenericAttackUnits()
        {
            GenericAttackUnit gg = new GenericAttackUnit();
            gg.AttackDmg = BasicUnitStats.X * 0.1f;
            gg.Critical = BasicUnitStats.Y * 0.1f;
            gg.Evade = BasicUnitStats.Z * 0.1f;
            return gg;
        }
        public Vector3 GetBasicUnitAsFloats()
        {
            // A null BasicUnitStats falls back to (1, 1, 1); otherwise the same 0.1 scaling as
            // GetBasicUnitAsGenericAttackUnits applies.
            if (BasicUnitStats == null)
            {
                return Vector3.One;
            }
            return new Vector3(BasicUnitStats.X * 0.1f, BasicUnitStats.Y * 0.1f, BasicUnitStats.Z * 0.1f);
        }
        /// <summary>
        /// Returns true if any NemesisUID entry equals the given UID; the loop does not stop at the
        /// first match.
        /// </summary>
        public bool CheckForIsThisANemesisBattle(string PlayerVikingUID)
        {
            bool Yeah = false;
            for (int i = 0; i < this.NemesisUID.Count; i++)
            {
                if (NemesisUID[i] == PlayerVikingUID)
                {
                    Yeah = true;
                }
            }
            return Yeah;
        }
        /// <summary>
        /// The share is the base count times PVPPercentX4/4 percent, rounded up; with PVPPercentX4
        /// at 40, a count of 2000 gives 200. Negative results become 0. Above 150, non-gold is
        /// capped at 150, while gold keeps values up to 1000 and is capped at 1000 beyond that, so
        /// 200 gold stays 200.
        /// </summary>
        public int GetCount(int ReourceBaseCount, int NumberPlayerStole, bool IsFromMessage, bool IsGold)
        {
            int ReturnValue = 0;
            ReturnValue = (int)System.Math.Ceiling(ReourceBaseCount * (Game1.PVPPercentX4 / 4f * 0.01f));
            if (ReturnValue < 0)
            {
                ReturnValue  = 0;
            }
            else if (ReturnValue >150)
            {
                if (IsGold && ReturnValue > 1000)
                {
                    ReturnValue = 1000;
                }
                else if (!IsGold)
                {
                    ReturnValue = 150;
                }
            }
            return ReturnValue;
        }
        public Army GetPVPArmy()
        {
            // Each call replaces OpponentBoatArmy with a new Army, built from new Vector3Int
            // instances copied from the hero and weapon lists.
            OpponentBoatArmy = new Army();
            OpponentBoatArmy.HeroesInThisArmy_AndLevels = new List<Vector3Int>();
            for (int i = 0; i < HerosAndLevels.Count; i++)
            {
                Vector3Int newhero = new Vector3Int(HerosAndLevels[i].X, HerosAndLevels[i].Y, HerosAndLevels[i].Z);
                OpponentBoatArmy.HeroesInThisArmy_AndLevels.Add(newhero);
            }
            OpponentBoatArmy.weaponsForArmy_WithLevels_AndEvolution = new List<Vector3Int>();
            for (int i = 0; i < WaeponsAndLevels.Count; i++)
            {
                // Weapon entries with a negative X are left out of the army.
                if (WaeponsAndLevels[i].X < 0)
                {
                 
                }
                else
                {
                    OpponentBoatArmy.weaponsForArmy_WithLevels_AndEvolution.Add(new Vector3Int(WaeponsAndLevels[i].X, WaeponsAndLevels[i].Y, WaeponsAndLevels[i].Z));
                }
            }

            // Validation receives the original hero list along with the seat count, the remaining
            // vikings and both forms of the basic unit stats.
            OpponentBoatArmy.VallidatePVP_Army(HerosAndLevels, this.NumberOfSeatsInThisBoat, this.TotalNormalVikingsLeft, this.GetBasicUnitAsFloats(), this.GetBasicUnitAsGenericAttackUnits());
            return OpponentBoatArmy;
        }

        /// <summary>
        /// Fills the opponent with random values: one of ten fixed names, five loot amounts, a
        /// troop count and three hero indices.
        /// </summary>
        void SetUpRandomPerson()
        {
            
            Random r = new Random();
            int nameIndex = r.Next(0, 10);
            this.DisplayName = "Bob";
            switch (nameIndex)
            { 
                case 0:
                    DisplayName = "Player876";
                    break;
                case 1:
                    DisplayName = "Sludgebeast";
                    break;
                case 2:
                    DisplayName = "Gorkie";
                    break;
                case 3:
                    DisplayName = "Viking Thomas";
                    break;
                case 4:
                    DisplayName = "Sarah The Great!";
                    break;
                case 5:
                    DisplayName = "PlubinsGubbs";
                    break;
                case 6:
                    DisplayName = "BobaFatt";
                    break;
                case 7:
                    DisplayName = "Buzzo";
                    break;
                case 8:
                    DisplayName = "Springs";
                    break;
                case 9:
                    DisplayName = "JohnnyDepth";
                    break;
            }
            // All five loot amounts share one range. V is 0 to 99 and Max is from V to 3V minus
            // one, and each amount is at least V and below Max, or exactly V when Max equals V.
            // For example, V 30 gives Max from 30 to 89, and V 0 makes every amount 0.
            int V = r.Next(0, 100);
            int Max = r.Next(V, V + (V * 2));
            this.OpponentInventory. AddInventoryForOpponentDebugOpponentCreation(LootType.Gold, r.Next(V, Max));
            this.OpponentInventory. AddInventoryForOpponentDebugOpponentCreation(LootType.Cloth, r.Next(V, Max));
            this.OpponentInventory. AddInventoryForOpponentDebugOpponentCreation(LootType.Wood, r.Next(V, Max));
            this.OpponentInventory. AddInventoryForOpponentDebugOpponentCreation(LootType.Rope, r.Next(V, Max));
            this.OpponentInventory. AddInventoryForOpponentDebugOpponentCreation(LootType.Nails, r.Next(V, Max));

            // The troop count is 3 to 24.
            this.OpponentBoatArmy.NumberOfStandardTroopsInArmy = Game1.Rnd.Next(3,25);
            this.SelectedHeroes.Add(Game1.Rnd.Next(0, 90));
            this.SelectedHeroes.Add(Game1.Rnd.Next(0, 90));
            this.SelectedHeroes.Add(Game1.Rnd.Next(0, 90));
            this.OpponentBoatArmy.SetArmyForPlayer();
           
        }
        public void CreateOpponentFromServerResponse(Network.PVP.PlayerStatus.GetOponentStatus_Response inresponse)
        {
        }


    }
}
