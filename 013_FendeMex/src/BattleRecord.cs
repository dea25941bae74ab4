/*
 * Holds one opponent's battle history as plain counters keyed by that opponent's UID, and writes
 * or reads it through the engine's Writer and Reader.
 */
using SEngine;

namespace FendeMex
{
    class BattleRecord
    {
        /// <summary>
        /// Null until it is set by the UID constructor or by LoadBattleRecord; the parameterless
        /// constructor leaves it null.
        /// </summary>
        public string V_UIDOfOpponent = null;
        public string DisplayName = null;
        public int Local_ViewedVictories = 0; 
        public int Local_ViewedLosses = 0; 
        public int Local_ViewedDraws = 0;

        /// <summary>
        /// The pairs below count the same kind of event from each side: what the remote player did
        /// to the local player and what the local player did to them.
        /// </summary>
        public int TimesRemotePlayerNemesesisBlockedThisLocalPlayer = 0;
        public int TimesLocalPlayerBlockedThisNemesis = 0;

        public int RemoteBattlesThisPersonWonAgainstLocalPlayer = 0;
        public int RemoteBattlesThisPersonLostgainstLocalPlayer = 0;


        public int Remote_RelicMercyAgainstLocal = 0;
        public int Remote_RelicSmashAgainstLocal = 0;
        public int Local_RelicMercyAgainstRemote = 0;
        public int Local_RelicSmashAgainstRemote = 0;
        public BattleRecord()
        {

        }
        public BattleRecord(string _UID)
        {
            V_UIDOfOpponent = _UID;
        }
        public void SaveBattleRecord(Writer writer)
        {
            // Every value uses the key q, so the field order here is the format. LoadBattleRecord
            // reads the same thirteen values in the same order, and a new field has to go at the
            // same place in both.
            writer.WriteString("q", V_UIDOfOpponent);
            writer.WriteString("q", DisplayName);

            writer.WriteInt("q", Local_ViewedVictories);
            writer.WriteInt("q", Local_ViewedLosses);
            writer.WriteInt("q", Local_ViewedDraws);

            writer.WriteInt("q", TimesRemotePlayerNemesesisBlockedThisLocalPlayer);
            writer.WriteInt("q", TimesLocalPlayerBlockedThisNemesis);
            
            writer.WriteInt("q", RemoteBattlesThisPersonWonAgainstLocalPlayer);
            writer.WriteInt("q", RemoteBattlesThisPersonLostgainstLocalPlayer);

            writer.WriteInt("q", Remote_RelicMercyAgainstLocal);
            writer.WriteInt("q", Remote_RelicSmashAgainstLocal);
            writer.WriteInt("q", Local_RelicMercyAgainstRemote);
            writer.WriteInt("q", Local_RelicSmashAgainstRemote);
        }
        public void LoadBattleRecord(Reader reader)
        {
            // Reads overwrite the fields in place, so the record takes its UID and name from the
            // save, not from any constructor argument.
            reader.ReadString("q", ref V_UIDOfOpponent);
            reader.ReadString("q", ref DisplayName);
            reader.ReadInt("q", ref Local_ViewedVictories);
            reader.ReadInt("q", ref Local_ViewedLosses);
            reader.ReadInt("q", ref Local_ViewedDraws);

            reader.ReadInt("q", ref TimesRemotePlayerNemesesisBlockedThisLocalPlayer);
            reader.ReadInt("q", ref TimesLocalPlayerBlockedThisNemesis);

            reader.ReadInt("q", ref RemoteBattlesThisPersonWonAgainstLocalPlayer);
            reader.ReadInt("q", ref RemoteBattlesThisPersonLostgainstLocalPlayer);

            reader.ReadInt("q", ref Remote_RelicMercyAgainstLocal);
            reader.ReadInt("q", ref Remote_RelicSmashAgainstLocal);
            reader.ReadInt("q", ref Local_RelicMercyAgainstRemote);
            reader.ReadInt("q", ref Local_RelicSmashAgainstRemote);
        }
    }
}
