/*
 * Keeps one player's state for a world boss event: the event ID, rank, a list of team-mate entries
 * seeded from a party, scores, a reward-claimed flag, tokens and a co-op score held in a
 * NumberObfiscatorV1. Two score fields are kept scaled: the uncommitted score as -3 times the
 * points and the collective score as twice the points. Their getters undo the scale and zero the
 * field when it is not an exact multiple. Persistence is split into a base save and load plus
 * SaveV36/V38/V41/V42/V44 pairs, and each load must run in the same order as its save so the
 * reader stays aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using SEngine;

namespace FendeMex
{
    class WorldBossEventPack
    {
        public int EventID;
        public int LastRank;
        public bool RankIsLocked;

        /// <summary>
        /// The best score holds a raw value, while the collective score is stored as twice the
        /// points and the uncommitted score as -3 times the points; see SetScore.
        /// </summary>
        int LocalPlayersBestScoreForSingleRun;
        int LocalPlayersCollectiveScore;
        int LocalPlayersUncommitedScore;

        public List<WorldBossFriendInfo> UIDsOfTeamMates;
        bool HasClaimedReward;
        public int HighestWaveBeaten;

        /// <summary>
        /// Read through GetTokens, which returns minus half the stored value.
        /// </summary>
        int Tokens;

        SEngine.Objects.NumberObfiscatorV1 coop;

        /// <summary>
        /// Adds one entry per party member, carrying only the member's VikingUID; the scores in
        /// each entry start at zero.
        /// </summary>
        public WorldBossEventPack(int _EventID, Party_Current party)
        {
            coop = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            HasClaimedReward = false;
            EventID = _EventID;
            UIDsOfTeamMates = new List<WorldBossFriendInfo>();

            for (int i = 0; i < party.partymembers.Count; i++)
            {
                WorldBossFriendInfo _new = new WorldBossFriendInfo();
                _new.Vikings_UID = party.partymembers[i].VikingUID;
                UIDsOfTeamMates.Add(_new);
            }

            LastRank = -1;
        }

        /// <summary>
        /// Integer division truncates toward zero, so a stored -10 and a stored -11 both read as 5.
        /// </summary>
        public int GetTokens()
        {
            return (-1 * (Tokens / 2));
        }
        public void AddTokens(int TKn)
        {
            if(TKn > 0)
            {
            }

            Tokens += TKn;
        }

        /// <summary>
        /// The C# remainder takes the dividend's sign, so any multiple of 3 passes whatever its
        /// sign. Example: SetScore(5) stores -15, and -15 * -1 / 3 returns 5; a stored -14 is reset
        /// and 0 is returned.
        /// </summary>
        public int GetPlayerAtomicScore()
        {
            if(LocalPlayersUncommitedScore % -3 != 0)
            {
                LocalPlayersUncommitedScore = 0;
            }

            return LocalPlayersUncommitedScore * -1 / 3;
        }
        public int GetPlayerCollectiveScore()
        {
            // Only positive odd values are reset here, because a negative odd value gives a
            // remainder of -1.
            if (LocalPlayersCollectiveScore % 2 == 1)
            {
                LocalPlayersCollectiveScore = 0;
            }

            return LocalPlayersCollectiveScore /2;
        }
        /// <summary>
        /// Used before loading: UIDsOfTeamMates stays null and LastRank stays 0 until
        /// LoadWorldBossEventPack and LoadV38 fill them.
        /// </summary>
        public WorldBossEventPack()
        {
            coop = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
        }
        public int GetPartySize_ExcludingSelf()
        {
            // SaveWorldBossEventPack replaces the list with an empty one, so this reads 0 after a
            // save until new entries are added.
            return UIDsOfTeamMates.Count;
        }

        public void SetCo_OpScore(int Score)
        {
            coop.SetNewValue(Score);
        }
        /// <summary>
        /// QuickGet skips validation; the validated path discards its hack flag and returns
        /// whatever GetvallidateValue produces.
        /// </summary>
        public int GetCoopScore(bool QuickGet)
        {
            int RETURN = 0;
            if (QuickGet)
            {
                RETURN = coop.GetUnvallidatedValue();
            }
            else
            {
                bool OutWasAnHack = false;
                RETURN = coop.GetvallidateValue(ref OutWasAnHack);
            }
            return RETURN;
        }
        /// <summary>
        /// Example: scores of 40 then 25 leave uncommitted at -195, collective at 130 and best at
        /// 40.
        /// </summary>
        public void SetScore(int ScoreJustEarned)
        {
            LocalPlayersUncommitedScore += ScoreJustEarned * -3;

            if (ScoreJustEarned > LocalPlayersBestScoreForSingleRun)
            {
                LocalPlayersBestScoreForSingleRun = ScoreJustEarned;
            }

            LocalPlayersCollectiveScore += ScoreJustEarned *2;

        }

        /// <summary>
        /// Once set, the claim never clears; passing false only reads it.
        /// </summary>
        public bool GetCliam(bool SetClaim = false)
        {
            if (SetClaim == true)
            {
                if (!HasClaimedReward)
                {
                    HasClaimedReward = true;
                }
            }


            return HasClaimedReward;
        }

        /// <summary>
        /// The uncommitted score, claim flag, rank, tokens and co-op score are not written here but
        /// by the versioned saves.
        /// </summary>
        public void SaveWorldBossEventPack(Writer writer)
        {
            writer.WriteString("w", EventID.ToString());
            writer.WriteInt("w", LocalPlayersBestScoreForSingleRun);
            writer.WriteInt("w", LocalPlayersCollectiveScore);

            //reset this once downloaded
            writer.WriteInt("w", UIDsOfTeamMates.Count);
            for (int i = 0; i < UIDsOfTeamMates.Count; i++)
            {
                UIDsOfTeamMates[i].SaveWorldBossFriendInfo(writer);
            }
            UIDsOfTeamMates = new List<WorldBossFriendInfo>();
        }

        public void LoadWorldBossEventPack(Reader reader)
        {
            string temp = "";
            reader.ReadString("w", ref temp);
            // Convert.ToInt32 throws FormatException if the stored string is not a number.
            EventID = Convert.ToInt32(temp);

            reader.ReadInt("w", ref LocalPlayersBestScoreForSingleRun);
            reader.ReadInt("w", ref LocalPlayersCollectiveScore);

            int Count = 0;
            reader.ReadInt("w", ref Count);
            UIDsOfTeamMates = new List<WorldBossFriendInfo>();
            for (int i = 0; i < Count; i++)
            {
                WorldBossFriendInfo _new = new WorldBossFriendInfo();
                _new.LoadWorldBossFriendInfo(reader);
                UIDsOfTeamMates.Add(_new);
            }
        }

        public void SaveV36(Writer writer)
        {
            writer.WriteBool("w", HasClaimedReward);
            writer.WriteInt("w", HighestWaveBeaten);
        }
        public void LoadV36(Reader reader)
        {
            reader.ReadBool("w", ref HasClaimedReward);
            reader.ReadInt("w", ref HighestWaveBeaten);
        }
        public void SaveV38(Writer writer)
        {
            writer.WriteInt("w", LastRank);
            writer.WriteBool("w", RankIsLocked);

            writer.WriteInt("w", Tokens);
        }

        public void LoadV38(Reader reader, int VersionNumberForLoad)
        {
            reader.ReadInt("w", ref LastRank);
            reader.ReadBool("w", ref RankIsLocked);

            reader.ReadInt("w", ref Tokens);
        }
        public void SaveV41(Writer writer)
        {
            writer.WriteInt("w", LocalPlayersUncommitedScore);
        }

        public void LoadV41(Reader reader)
        {
            reader.ReadInt("w", ref LocalPlayersUncommitedScore);
        }

        public void SaveV42(Writer writer)
        {
            coop.SaveObfiscator(writer);
        }

        /// <summary>
        /// A fresh NumberObfiscatorV1 replaces the old one before its values are read from the
        /// file.
        /// </summary>
        public void LoadV42(Reader reader)
        {
            coop = new SEngine.Objects.NumberObfiscatorV1(Game1.Rnd);
            coop.LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }

        public void SaveV44(Writer writer)
        {
        }

        public void LoadV44(Reader reader)
        {
        }
    }
    /// <summary>
    /// Score entry for one team-mate; its save and load use the same field order.
    /// </summary>
    class WorldBossFriendInfo
    {
        public string Vikings_UID;
        public int BestScore;
        public int TotalScore;

        public void SaveWorldBossFriendInfo(Writer writer)
        {
            writer.WriteString("w", Vikings_UID);
            writer.WriteInt("w", BestScore);
            writer.WriteInt("w", TotalScore);
        }
        public void LoadWorldBossFriendInfo(Reader reader)
        {
            reader.ReadString("w", ref Vikings_UID);
            reader.ReadInt("w", ref BestScore);
            reader.ReadInt("w", ref TotalScore);
        }
    }
}
