/*
 * Keeps a player's score for an event. EventScorePair stores a score with a check string from
 * player.leaderboardevents.GetCS and yields 0 once the two no longer match. EventScoreSet holds
 * one such pair for the running total, plus the amount not yet sent to the server, stored as -3
 * times the amount with its own check string. Adding a score raises both the total and the pending
 * amount, and a server callback subtracts whatever the server accepted. RetireScore takes the
 * pending amount off the total and clears it.
 */
using System;
using System.Collections.Generic;

namespace FendeMex
{
    class EventScorePair
    {
        public EventScorePair(int _Score, string _CS)
        {
            Score = _Score;
            CS = _CS;
        }

        public EventScorePair()
        {
        }

        /// <summary>
        /// Recomputes the check string for the stored score; on a mismatch it returns 0 and sets
        /// Vallidated to false instead of the score.
        /// </summary>
        public int GetScore(Player player, out bool Vallidated)
        {
            string anothercs = player.leaderboardevents.GetCS(Score);
            if (anothercs == CS)
            {
                Vallidated = true;
                return Score;
            }
            Vallidated = false;
            return 0;
        }

        public void SetNewScore(int _Score, string _CS)
        {
            Score = _Score;
            CS = _CS;
        }

        public void LoadEventScorePair(SEngine.Reader reader)
        {
            reader.ReadInt("c", ref Score);
            reader.ReadString("c", ref CS);
        }

        public void SaveEventScorePair(SEngine.Writer writer)
        {
            writer.WriteInt("c", Score);
            writer.WriteString("c", CS);
        }

        private int Score;

        private string CS;
    }

    class EventScoreSet
    {
        public EventScoreSet(int _EventID)
        {
            this.EventID = _EventID;
            scorepairs_JustOneForTotalScore = new List<EventScorePair>(0);
            bool UsedServerTime = false;
            TimeEventCreated = Game1.timemanager.GetDateTimeNow(out UsedServerTime, false);
        }

        public EventScoreSet()
        {
            scorepairs_JustOneForTotalScore = new List<EventScorePair>(0);
        }

        public bool HasCommited = false;

        /// <summary>
        /// When something is pending, the pending amount is subtracted from the total and the
        /// total's check string is renewed; a total of 50 with 20 pending becomes 30. Pending is
        /// cleared in either case.
        /// </summary>
        public void RetireScore(Player player)
        {
            if (AtmicScoreStillToCommit != 0)
            {
                if (this.scorepairs_JustOneForTotalScore.Count > 0)
                {
                    bool Valid = false;
                    int ActualScore = scorepairs_JustOneForTotalScore[0].GetScore(player, out Valid);
                    ActualScore -= GetEvScoreToSendScore(player);
                    string cs = player.leaderboardevents.GetCS(ActualScore);
                    scorepairs_JustOneForTotalScore[0].SetNewScore(ActualScore, cs);
                }
            }
            HardSetAtomicScoreForSubmission(0, player);
        }

        /// <summary>
        /// Lowers the pending amount by what the server accepted; 20 pending with 15 accepted
        /// leaves 5. A server figure above the pending amount drops it to 0, and HasCommited is set
        /// once nothing remains.
        /// </summary>
        public void CommitScoreAfterServerCallBack(int RemoteScore, Player player)
        {
            int RealScore = GetEvScoreToSendScore(player);
            if (RealScore < RemoteScore)
            {
                RealScore = 0;
            }
            else
            {
                RealScore -= RemoteScore;
            }
            if (RealScore == 0)
            {
                HasCommited = true;
            }
            if (RealScore < 0)
            {
                RealScore = 0;
            }
            HardSetAtomicScoreForSubmission(RealScore, player);
        }

        /// <summary>
        /// Stores the amount multiplied by -3, so 7 becomes -21, with the check string computed
        /// from the plain amount; GetEvScoreToSendScore reverses this.
        /// </summary>
        private void HardSetAtomicScoreForSubmission(int EntireRemainingAtomicScore, Player player)
        {
            cs = player.leaderboardevents.GetCS(EntireRemainingAtomicScore);
            AtmicScoreStillToCommit = EntireRemainingAtomicScore * 3 * -1;
        }

        /// <summary>
        /// Adds the new points to the currently valid pending amount; 5 pending plus 10 gives 15,
        /// which is stored as -45.
        /// </summary>
        private void SetAtomicScoreForSubmission(int LastAtomicScoreToBeAdded, Player player)
        {
            int ExistingValidScore = GetEvScoreToSendScore(player);
            LastAtomicScoreToBeAdded += ExistingValidScore;
            AtmicScoreStillToCommit = LastAtomicScoreToBeAdded;
            HardSetAtomicScoreForSubmission(AtmicScoreStillToCommit, player);
        }

        public int GetFullScore(Player player)
        {
            int RValue = 0;
            if (scorepairs_JustOneForTotalScore.Count > 0)
            {
                bool bob;
                RValue = scorepairs_JustOneForTotalScore[0].GetScore(player, out bob);
            }
            return RValue;
        }

        /// <summary>
        /// Decodes the pending amount as -stored/3, so -21 gives 7. A check string that does not
        /// match the decoded value, or a stored value not divisible by 3 such as -20, resets
        /// pending to 0, sets IC and returns 0.
        /// </summary>
        public int GetEvScoreToSendScore(Player player)
        {
            int RValue = AtmicScoreStillToCommit * -1 / 3;
            if (RValue != 0)
            {
                if (cs != player.leaderboardevents.GetCS(RValue))
                {
                    AtmicScoreStillToCommit = 0;
                    cs = player.leaderboardevents.GetCS(AtmicScoreStillToCommit);
                    IC = true;
                }
            }
            if (AtmicScoreStillToCommit % 3 == 0)
            {
                return AtmicScoreStillToCommit * -1 / 3;
            }
            IC = true;
            AtmicScoreStillToCommit = 0;
            return 0;
        }

        public int GetTotalScoreForEventSecretFunction(Player player)
        {
            int RValue = 0;
            if (scorepairs_JustOneForTotalScore.Count > 0)
            {
                bool bob;
                RValue = scorepairs_JustOneForTotalScore[0].GetScore(player, out bob);
            }
            return RValue;
        }

        /// <summary>
        /// Sets IC when _ch is true, adds _Score to the pending amount, and clears HasCommited. The
        /// first score creates the single total pair using the caller's cx as its check string.
        /// Later scores add to the validated total and get a freshly computed check string.
        /// </summary>
        public void AddNewScore_CanBeFromZero(int _Score, string cx, bool _ch, Player player)
        {
            if (_ch)
            {
                IC = true;
            }
            SetAtomicScoreForSubmission(_Score, player);
            int ExistingValidScore = GetEvScoreToSendScore(player);
            ExistingValidScore += _Score;
            HasCommited = false;
            if (scorepairs_JustOneForTotalScore.Count == 0)
            {
                EventScorePair NewScore = new EventScorePair(_Score, cx);
                scorepairs_JustOneForTotalScore.Add(NewScore);
                return;
            }
            bool bobs;
            _Score += scorepairs_JustOneForTotalScore[0].GetScore(player, out bobs);
            cx = player.leaderboardevents.GetCS(_Score);
            scorepairs_JustOneForTotalScore[0].SetNewScore(_Score, cx);
        }

        /// <summary>
        /// Save order is pending amount, check string, IC, event id, creation ticks, then the pair
        /// count and each pair; LoadThisEventScoreSet reads in the same order.
        /// </summary>
        public void SaveEventScoreSet(SEngine.Writer writer)
        {
            writer.WriteInt("c", AtmicScoreStillToCommit);
            writer.WriteString("c", cs);
            writer.WriteBool("c", IC);
            writer.WriteInt("c", EventID);
            writer.WriteLong("c", TimeEventCreated.Ticks);
            writer.WriteInt("c", scorepairs_JustOneForTotalScore.Count);
            for (int P = 0; P < scorepairs_JustOneForTotalScore.Count; P++)
            {
                scorepairs_JustOneForTotalScore[P].SaveEventScorePair(writer);
            }
        }

        public void LoadThisEventScoreSet(SEngine.Reader reader)
        {
            reader.ReadInt("c", ref AtmicScoreStillToCommit);
            reader.ReadString("c", ref cs);
            reader.ReadBool("c", ref IC);
            reader.ReadInt("c", ref EventID);
            long TicksTimeEventCreated = 0L;
            reader.ReadLong("c", ref TicksTimeEventCreated);
            TimeEventCreated = new DateTime(TicksTimeEventCreated);
            int Count = 0;
            reader.ReadInt("c", ref Count);
            scorepairs_JustOneForTotalScore = new List<EventScorePair>(0);
            for (int iiii = 0; iiii < Count; iiii++)
            {
                EventScorePair NewEvent = new EventScorePair();
                NewEvent.LoadEventScorePair(reader);
                scorepairs_JustOneForTotalScore.Add(NewEvent);
            }
        }

        public int EventID;

        /// <summary>
        /// Pending amount in its -3x form; 0 means nothing is waiting for the server.
        /// </summary>
        private int AtmicScoreStillToCommit;

        public string cs;

        /// <summary>
        /// Set whenever a pending value fails its check or a score is added with _ch; within this
        /// class only loading can clear it.
        /// </summary>
        public bool IC;

        private List<EventScorePair> scorepairs_JustOneForTotalScore;

        private DateTime TimeEventCreated;
    }
}
