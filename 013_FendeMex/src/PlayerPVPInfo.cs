/*
 * Holds one player's PVP state: the chosen nemesis, a parallel list of secondary nemesis IDs and
 * expiry times, a copied ally army, per-opponent battle records, a skull count and two stamina
 * values. Each record-updating method asks GetIndex for the opponent's slot. A null or empty UID
 * drops the event; otherwise it updates the found record or appends a new one. The ally is copied
 * from OponentManager.currentoponent and read back as combat stats scaled by a tenth. Paired
 * Save/Load methods per format version persist the state, each load reading fields in the order
 * its matching save writes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SEngine;
using SEngine.Objects;
using FendeMex.PVPRaid.Oponent;
using FendeMex.Network.Messages.MessageTypes;
using BattleSimulator = FendeMex.BeachBattle.BattleSimulator;
using FendeMex.Boats;

namespace FendeMex
{
    /// <summary>
    /// The class keeps no locking, so callers are expected to update it from one thread at a time.
    /// </summary>
    class PlayerPVPInfo
    {

        #region PublicVariables

        public string SelectedNemesisUID; //this is the person that was selected by the player in PVP
        public string SelectedNemesisDisplayName;
        public bool HasSelectedANemesis;
        /// <summary>
        /// Parallel to SecondaryNemesisIDs: entry i of each list belongs to the same nemesis, and
        /// SaveV9 relies on both lists having the same length.
        /// </summary>
        public List<DateTime> SecondaryNemesisIDsExpiryTimes;
        public List<string> SecondaryNemesisIDs;       

        public int NemesisAvatarIndex;
        
        public bool HasAlly;
        public string AllyName;
        public string AllyUID;
        public List<Vector3Int> AllyHeroesAndLevels;
        public List<Vector3Int> AllyWeaponsAndLevels;
        public int AllyStandardVikings;
        public int AllyBoatSeats;
        public BoatType AllyBoatType;
        /// <summary>
        /// Raw integer stats; the two GetAlly_BasicUnitStats methods divide each component by ten
        /// when they read it.
        /// </summary>
        Vector3Int Ally_BasicUnitStats;


        /// <summary>
        /// Normally one entry per opponent UID, found by a linear search in GetIndex.
        /// </summary>
        public List<BattleRecord> battlerecords;

        public int BeachSkulls;


        /// <summary>
        /// Created with Game1.Rnd here and reloaded with it in LoadV39; it is saved and loaded only
        /// in the V39 methods.
        /// </summary>
        public NumberObfiscatorV1 PvpStam;

        public NumberObfiscatorV1 PvpStamVsFriendsRemain;

        #endregion

        #region PrivateVariables

        /// <summary>
        /// Only read by LoadV9 and written by SaveV9 in this class.
        /// </summary>
        int TotalMaximumNemesisID;

        #endregion

        #region InitalisationAndConstruction
        public PlayerPVPInfo()
        {
            SecondaryNemesisIDsExpiryTimes = new List<DateTime>();
            SecondaryNemesisIDs = new List<string>();
            AllyName = "";

            HasAlly = false;
            AllyHeroesAndLevels = new List<Vector3Int>();
            AllyWeaponsAndLevels = new List<Vector3Int>();

            battlerecords = new List<BattleRecord>();

            // Both stamina holders are seeded from the shared Game1.Rnd at construction and again
            // when loaded.
            PvpStam = new NumberObfiscatorV1(Game1.Rnd);

            PvpStamVsFriendsRemain = new NumberObfiscatorV1(Game1.Rnd);
        }

        #endregion

        #region HelperMethods

        /// <summary>
        /// Turns the stored ally stats into a battle unit by scaling each integer by 0.1, so stats
        /// stored as (25, 10, 3) give AttackDmg 2.5, Critical 1.0 and Evade 0.3.
        /// </summary>
        public BattleSimulator.GenericAttackUnit GetAlly_BasicUnitStats_GenericAttackUnit()
        {
            BattleSimulator.GenericAttackUnit generic = new BattleSimulator.GenericAttackUnit();

            generic.AttackDmg = Ally_BasicUnitStats.X * 0.1f;
            generic.Critical = Ally_BasicUnitStats.Y * 0.1f;
            generic.Evade = Ally_BasicUnitStats.Z * 0.1f;

            return generic;
        }

        /// <summary>
        /// Same scaling as the method above, returned as an XNA Vector3 instead of a battle unit.
        /// </summary>
        public Microsoft.Xna.Framework.Vector3 GetAlly_BasicUnitStats_Float()
        {
            return new Microsoft.Xna.Framework.Vector3(Ally_BasicUnitStats.X * 0.1f, Ally_BasicUnitStats.Y * 0.1f, Ally_BasicUnitStats.Z * 0.1f);            
        }

        /// <summary>
        /// Snapshots the current opponent as the ally and sets HasAlly first. It builds fresh lists
        /// rather than keeping the opponent's, so later changes to OponentManager.currentoponent's
        /// lists don't alter the stored ally.
        /// </summary>
        public void SetUpAllyFromCurrentOpponent()
        {
            HasAlly = true;
            AllyName = OponentManager.currentoponent.DisplayName;
            AllyUID = OponentManager.currentoponent.Viking_UID;
            AllyHeroesAndLevels = new List<Vector3Int>();
            // Each hero and weapon entry is rebuilt component by component into a new Vector3Int.
            for (int i = 0; i < OponentManager.currentoponent.HerosAndLevels.Count; i++)
            {
                AllyHeroesAndLevels.Add(new Vector3Int(OponentManager.currentoponent.HerosAndLevels[i].X, OponentManager.currentoponent.HerosAndLevels[i].Y, OponentManager.currentoponent.HerosAndLevels[i].Z));
            }
            AllyWeaponsAndLevels = new List<Vector3Int>();
            for (int i = 0; i < OponentManager.currentoponent.WaeponsAndLevels.Count; i++)
            {
                AllyWeaponsAndLevels.Add(new Vector3Int(OponentManager.currentoponent.WaeponsAndLevels[i].X, OponentManager.currentoponent.WaeponsAndLevels[i].Y, OponentManager.currentoponent.WaeponsAndLevels[i].Z));
            }
            AllyStandardVikings = OponentManager.currentoponent.TotalNormalVikingsLeft;
            AllyBoatSeats = OponentManager.currentoponent.NumberOfSeatsInThisBoat;
            AllyBoatType = OponentManager.currentoponent.boattype;
            // These raw stats are what SaveV12 writes and the GetAlly_BasicUnitStats methods
            // scale.
            Ally_BasicUnitStats = new Vector3Int(OponentManager.currentoponent.BasicUnitStats.X, OponentManager.currentoponent.BasicUnitStats.Y, OponentManager.currentoponent.BasicUnitStats.Z);
        }
        /// <summary>
        /// Only the flag is cleared; name, lists and stats keep their values. SaveV10 and SaveV12
        /// then write nothing beyond the flag, so those values are not saved.
        /// </summary>
        public void CancelAlly()
        {   
            HasAlly = false;
        }

        /// <summary>
        /// Only the primary case does anything; with IsPrimaryNemesis false the call changes
        /// nothing, and ListNemesisIndex is not read.
        /// </summary>
        public void DeselectNemesis(bool IsPrimaryNemesis, int ListNemesisIndex, Player player)
        {

            if (IsPrimaryNemesis)
            {
                HasSelectedANemesis = false;
                SelectedNemesisUID = "";
                SelectedNemesisDisplayName = "";
                // Runs after the nemesis fields are cleared, so the ticket system sees the
                // deselected state.
                player.pvp_ticketsystem.SetUploadArmy();
            }
        }

        /// <summary>
        /// Returns the position of the record for this UID, or -1 when none exists. Corruption is
        /// set only for a null or empty UID, and callers skip the event entirely in that case.
        /// </summary>
        int GetIndex(string UIDOfOpponent, out bool Corruption)
        {
            bool Found = false;
            int Index = -1;
            Corruption = false;
            if (string.IsNullOrEmpty(UIDOfOpponent))
            {
                Corruption = true;
                return -1;
            }
            // The loop does not stop at a match, so if two records share a UID the later index is
            // returned.
            for (int i = 0; i < battlerecords.Count; i++)
            {
                if (battlerecords[i].V_UIDOfOpponent == UIDOfOpponent)
                {
                    Found = true;
                    Index = i;
                }
            }
            return Index;
        }

        /// <summary>
        /// Records a battle the local player saw against an opponent, creating the opponent's
        /// record on first contact. The display name is refreshed on every call.
        /// </summary>
        public void AddLocalBattleResult(string UIDOfOpponent, bool Win, bool Draw, bool Nemesis, string DisplayName)
        {
            bool Corruption;
            int Index = GetIndex(UIDOfOpponent, out Corruption);
            if (!Corruption)
            {
                BattleRecord battlerecord;
                if(Index == -1)
                {
                    battlerecord = new BattleRecord(UIDOfOpponent);
                }else{
                    battlerecord = battlerecords[Index];
                }
                battlerecord.DisplayName = DisplayName;
                // Nemesis takes precedence: with Nemesis true no counter changes, although a new
                // record is still created and named. Otherwise Draw wins over Win, so Win=true,
                // Draw=true counts as a draw.
                if (Win && !Draw && !Nemesis)
                {
                    battlerecord.Local_ViewedVictories ++;
                }
                else if (!Win && !Draw && !Nemesis)
                {
                    battlerecord.Local_ViewedLosses ++;
                }
                else if (Draw && !Nemesis)
                {
                    battlerecord.Local_ViewedDraws ++;
                }
                // A newly made record is appended only here, after its counters are set; an
                // existing one is changed where it sits in the list.
                if(Index == -1){
                    battlerecords.Add(battlerecord);
                }
            }
        }
        /// <summary>
        /// Counts one more time that this opponent, as nemesis, blocked the local player. It
        /// follows the same find-or-create pattern as AddLocalBattleResult.
        /// </summary>
        public void AddLocalNemesisResult(string UIDOfOpponent, string DisplayName)
        {
            bool Corruption;
            int Index = GetIndex(UIDOfOpponent, out Corruption);
            if (!Corruption)
            {
                BattleRecord battlerecord;
                if (Index == -1)
                {
                    battlerecord = new BattleRecord(UIDOfOpponent);
                }
                else
                {
                    battlerecord = battlerecords[Index];
                }
                battlerecord.TimesRemotePlayerNemesesisBlockedThisLocalPlayer ++;
                battlerecord.DisplayName = DisplayName; 
                if (Index == -1)
                {
                    battlerecords.Add(battlerecord);
                }
            }
        }


        /// <summary>
        /// Records the local player's relic choice against an opponent: mercy and smash are counted
        /// separately, one counter per call.
        /// </summary>
        public void AddLocalRelicEvent(string UIDOfOpponent, string DisplayName, bool DidShowMercy)
        {
            bool Corruption;
            int Index = GetIndex(UIDOfOpponent, out Corruption);
            if (!Corruption)
            {
                BattleRecord battlerecord;
                if (Index == -1)
                {
                    battlerecord = new BattleRecord(UIDOfOpponent);
                }
                else
                {
                    battlerecord = battlerecords[Index];
                }

                if (DidShowMercy)
                {
                    battlerecord.Local_RelicMercyAgainstRemote ++;
                }
                else
                {
                    battlerecord.Local_RelicSmashAgainstRemote ++; 
                }
                battlerecord.DisplayName = DisplayName;
                if (Index == -1)
                {
                    battlerecords.Add(battlerecord);
                }
            }
        }

        /// <summary>
        /// Applies a raid result received in a message, keyed by the attacker's UID, and takes the
        /// attacker's display name from the message.
        /// </summary>
        public void SetRemoteRaidResult(Message_PVPGameResult messageresult)
        {
            bool Corruption;
            int Index = GetIndex(messageresult.UIDOfAttacker, out Corruption);
            if (!Corruption)
            {
                BattleRecord battlerecord;
                if (Index == -1)
                {
                    battlerecord = new BattleRecord(messageresult.UIDOfAttacker);
                }
                else
                {
                    battlerecord = battlerecords[Index];
                }
                // The checks run in order, so a message flagged both as nemesis loss and as
                // victory counts only as a block. A message with neither flag counts as a loss for
                // the attacker.
                if (messageresult.WasNemesisLoss)
                {
                    battlerecord.TimesLocalPlayerBlockedThisNemesis ++;
                }
                else if (messageresult.WasVictory)
                {
                    battlerecord.RemoteBattlesThisPersonWonAgainstLocalPlayer ++;
                }
                else
                {
                    battlerecord.RemoteBattlesThisPersonLostgainstLocalPlayer ++;
                }
                battlerecord.DisplayName = messageresult.DisplayNameOfAttacker; 
                if (Index == -1)
                {
                    battlerecords.Add(battlerecord);
                }
            }
        }


        /// <summary>
        /// Counts a relic action done by a remote attacker against the local player, split by
        /// whether mercy was shown.
        /// </summary>
        public void SetRemoteRelicSmashResult(Message_SimpleRelicSmash messagesmash)
        {
            bool Corruption;
            int Index = GetIndex(messagesmash.UIDOfAttacker, out Corruption);
            if (!Corruption)
            {
                BattleRecord battlerecord;
                if (Index == -1)
                {
                    battlerecord = new BattleRecord(messagesmash.UIDOfAttacker);
                }
                else
                {
                    battlerecord = battlerecords[Index];
                }

                if (messagesmash.DidShowMercy)
                {
                    battlerecord.Remote_RelicMercyAgainstLocal ++;
                }
                else
                {
                    battlerecord.Remote_RelicSmashAgainstLocal ++;
                }
                battlerecord.DisplayName = messagesmash.DisplayNameOfAttacker; 
                if (Index == -1)
                {
                    battlerecords.Add(battlerecord);
                }
            }
        }
        #endregion

        #region LoadingAndSaving

        /// <summary>
        /// Writes the primary nemesis fields; LoadPlayerPVPInfo must read them back in this same
        /// order.
        /// </summary>
        public void SavePlayerPVPInfo(Writer writer)
        {  
            writer.WriteString("p", SelectedNemesisUID);
            writer.WriteString("p", SelectedNemesisDisplayName);
            writer.WriteBool("p", HasSelectedANemesis);
        }
        /// <summary>
        /// VersionNumber_ForLoad is not read; the three fields are read in the order
        /// SavePlayerPVPInfo writes them.
        /// </summary>
        public void LoadPlayerPVPInfo(Reader reader, int VersionNumber_ForLoad)
        {           
            reader.ReadString("p", ref SelectedNemesisUID);
            reader.ReadString("p", ref SelectedNemesisDisplayName);
            reader.ReadBool("p", ref HasSelectedANemesis); 
        }

        /// <summary>
        /// Replaces both secondary nemesis lists with what the stream holds. The count is read
        /// first, then an ID and a tick count per entry, then the avatar index.
        /// </summary>
        public void LoadV9(Reader reader)
        {
            reader.ReadInt("p", ref TotalMaximumNemesisID);
            int NumberOfSecondaryNemesis = 0;
            reader.ReadInt("p", ref NumberOfSecondaryNemesis);
            // The lists are rebuilt even when the count is zero, so old entries never survive a
            // load.
            SecondaryNemesisIDsExpiryTimes = new List<DateTime>(); 
            SecondaryNemesisIDs = new List<string>();
            for (int i = 0; i < NumberOfSecondaryNemesis; i++)
            {
                string NemesisID = "";
                reader.ReadString("p", ref NemesisID);
                SecondaryNemesisIDs.Add(NemesisID);
                long nemexp = 0;
                reader.ReadLong("p", ref nemexp);
                // Expiry times are stored as DateTime ticks and rebuilt from them here.
                DateTime Nemesisexpiry = new DateTime(nemexp);
                SecondaryNemesisIDsExpiryTimes.Add(Nemesisexpiry);
            }
            reader.ReadInt("p", ref NemesisAvatarIndex);           
        }

        /// <summary>
        /// Writes the layout LoadV9 reads: max ID, count, then ID and ticks per entry, then the
        /// avatar index.
        /// </summary>
        public void SaveV9(Writer writer)
        {
            writer.WriteInt("p", TotalMaximumNemesisID);
            // The count comes from the expiry list while IDs are read by the same index, so both
            // lists must be equally long or indexing fails.
            writer.WriteInt("p", SecondaryNemesisIDsExpiryTimes.Count);
            for (int i = 0; i < SecondaryNemesisIDsExpiryTimes.Count; i++)
            {
                writer.WriteString("p", SecondaryNemesisIDs[i]);
                writer.WriteLong("p", SecondaryNemesisIDsExpiryTimes[i].Ticks);
            }
            writer.WriteInt("p", NemesisAvatarIndex);
        }

        /// <summary>
        /// Reads the ally block written by SaveV10. When the flag is false nothing else is read and
        /// the ally fields keep their current values.
        /// </summary>
        public void LoadV10(Reader reader)
        {
           
            reader.ReadBool("p", ref HasAlly);

            if (HasAlly)
            {
                reader.ReadString("p", ref AllyName);
                reader.ReadString("p", ref AllyUID);
                int amount = 0;

                reader.ReadInt("p", ref amount);
                AllyHeroesAndLevels = new List<Vector3Int>();
                // Each stored entry is two ints, X then Y, matching SaveV10; Z keeps its default
                // value.
                for (int i = 0; i < amount; i++)
                {
                    Vector3Int newv = new Vector3Int();
                    int val = 0;
                    reader.ReadInt("p", ref val);
                    newv.X = val;
                    reader.ReadInt("p", ref val);
                    newv.Y = val;
                    AllyHeroesAndLevels.Add(newv);
                }

                reader.ReadInt("p", ref amount);
                AllyWeaponsAndLevels = new List<Vector3Int>();
                for (int i = 0; i < amount; i++)
                {
                    Vector3Int newv = new Vector3Int();
                    int val = 0;
                    reader.ReadInt("p", ref val);
                    newv.X = val;
                    reader.ReadInt("p", ref val);
                    newv.Y = val;
                    AllyWeaponsAndLevels.Add(newv);
                }

                reader.ReadInt("p", ref AllyStandardVikings);
                reader.ReadInt("p", ref AllyBoatSeats);
                reader.ReadInt("p", ref amount);
                // The boat type is stored as its integer value and cast back here.
                AllyBoatType = (BoatType)amount;
            }
        }

        /// <summary>
        /// Must run after LoadV10, because it reads three ints only when HasAlly is true, just as
        /// SaveV12 writes them. The stats are reset to a default Vector3Int first, so with no ally
        /// they stay at that default.
        /// </summary>
        public void LoadV12(Reader reader)
        {
            Ally_BasicUnitStats = new Vector3Int();
            if (HasAlly)
            {
                int amount = 0;
                reader.ReadInt("p", ref amount);
                Ally_BasicUnitStats.X = amount;
                reader.ReadInt("p", ref amount);
                Ally_BasicUnitStats.Y = amount;
                reader.ReadInt("p", ref amount);
                Ally_BasicUnitStats.Z = amount;
            }
        }

        /// <summary>
        /// Writes the flag, then, only when there is an ally: name, UID, each list as a count
        /// followed by X,Y pairs, seat counts and the boat type as an int.
        /// </summary>
        public void SaveV10(Writer writer)
        { 
            writer.WriteBool("p", HasAlly);
            if (HasAlly)
            {
                writer.WriteString("p", AllyName);
                writer.WriteString("p", AllyUID);
                writer.WriteInt("p", AllyHeroesAndLevels.Count);
                for (int i = 0; i < AllyHeroesAndLevels.Count; i++)
                {
                    writer.WriteInt("p", AllyHeroesAndLevels[i].X);
                    writer.WriteInt("p", AllyHeroesAndLevels[i].Y);
                }
                writer.WriteInt("p", AllyWeaponsAndLevels.Count);
                for (int i = 0; i < AllyWeaponsAndLevels.Count; i++)
                {
                    writer.WriteInt("p", AllyWeaponsAndLevels[i].X);
                    writer.WriteInt("p", AllyWeaponsAndLevels[i].Y);
                }

                writer.WriteInt("p", AllyStandardVikings);
                writer.WriteInt("p", AllyBoatSeats);
                writer.WriteInt("p", ((int)AllyBoatType));
            }
        }
        /// <summary>
        /// Writes the raw ally stats only when there is an ally, matching the condition in LoadV12.
        /// </summary>
        public void SaveV12(Writer writer)
        {
            if (HasAlly)
            {
                writer.WriteInt("p", Ally_BasicUnitStats.X);
                writer.WriteInt("p", Ally_BasicUnitStats.Y);
                writer.WriteInt("p", Ally_BasicUnitStats.Z);
            }
        }

        /// <summary>
        /// Writes the skull count, then the record count, then each record through its own save
        /// method.
        /// </summary>
        public void SaveV14(Writer writer)
        {
            writer.WriteInt("q", BeachSkulls);
            writer.WriteInt("q", battlerecords.Count);
            for (int i = 0; i < battlerecords.Count; i++)
            { 
                battlerecords[i].SaveBattleRecord(writer);
            }
        }

        /// <summary>
        /// Replaces battlerecords with a new list of the stored length, so loading never merges
        /// with records already in memory.
        /// </summary>
        public void LoadV14(Reader reader)
        {
            reader.ReadInt("q", ref BeachSkulls);
            int Count = 0;
           
            reader.ReadInt("q", ref Count);
            battlerecords = new List<BattleRecord>();
            for (int i = 0; i < Count; i++)
            {
                BattleRecord battlerecord = new BattleRecord();
                battlerecord.LoadBattleRecord(reader);
                battlerecords.Add(battlerecord);
            }
        }

        /// <summary>
        /// Loads both stamina values in the order SaveV39 writes them, reseeding each from
        /// Game1.Rnd.
        /// </summary>
        public void LoadV39(Reader reader)
        {
            PvpStam.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
            PvpStamVsFriendsRemain.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }

        /// <summary>
        /// Order here must match LoadV39: PvpStam first, then PvpStamVsFriendsRemain.
        /// </summary>
        public void SaveV39(Writer writer)
        {
            PvpStam.SaveObfiscator(writer);
            PvpStamVsFriendsRemain.SaveObfiscator(writer);
        }

        #endregion
    }
}
