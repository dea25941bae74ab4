/*
 * Tracks one achievement's state: whether it was earned, whether that was confirmed to the running
 * platform's game service, and whether its reward was claimed. SetComplete and LoadSaveThisStatus
 * can raise a caller-owned pending-upload flag passed by ref. ConfirmUploadToGameServices records
 * an upload, and the two save methods persist the six flags in a fixed order.
 */
using System;
using SEngine;

namespace FendeMex
{
    class AchievementPair
    {
        public bool HasBeenEarned;
        public bool HasBeenSetToServer_Google;
        public bool HasBeenSetToServer_Apple;
        public bool HasBeenSetToServer_WindowsPhone;
        public bool HasBeenSetToServer_Web;
        public bool rewardclaimed;

        public AchievementPair()
        {
            HasBeenEarned = false;
            HasBeenSetToServer_Google = false;
            HasBeenSetToServer_Apple = false;
            rewardclaimed = false;
        }

        /// <summary>
        /// Returns true only on the first call; later calls return false and leave the caller's
        /// flag alone, so this method sets that flag but does not clear it.
        /// </summary>
        public bool SetComplete(ref bool HasNewAchievementsToUpload)
        {
            if (!HasBeenEarned)
            {
                HasNewAchievementsToUpload = true;
                HasBeenEarned = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// iOS is checked before Android, and any other platform sets the WindowsPhone flag;
        /// HasBeenSetToServer_Web is not set by this method.
        /// </summary>
        public void ConfirmUploadToGameServices()
        {
            if (Flags.PlatformIsIOS)
            {
                HasBeenSetToServer_Apple = true;
                return;
            }

            if (Flags.PlatformIsAndroid)
            {
                HasBeenSetToServer_Google = true;
                return;
            }

            HasBeenSetToServer_WindowsPhone = true;
        }

        /// <summary>
        /// Returns true only the first time, so a caller can grant the reward on true and skip it
        /// on repeat claims.
        /// </summary>
        public bool ConfirmClaimThisReward()
        {
            if (!rewardclaimed)
            {
                rewardclaimed = true;
                return true;
            }
            return false;
        }

        public void SaveThisStatus(Writer writer)
        {
            // Every value is written under the same key, so LoadSaveThisStatus must read them back
            // in exactly this order.
            writer.WriteBool("a", HasBeenEarned);
            writer.WriteBool("a", HasBeenSetToServer_Apple);
            writer.WriteBool("a", HasBeenSetToServer_Google);
            writer.WriteBool("a", HasBeenSetToServer_WindowsPhone);
            writer.WriteBool("a", HasBeenSetToServer_Web);
            writer.WriteBool("a", rewardclaimed);
        }

        public void LoadSaveThisStatus(Reader reader, ref bool HasNewAchievementsToUpload)
        {
            reader.ReadBool("a", ref HasBeenEarned);
            reader.ReadBool("a", ref HasBeenSetToServer_Apple);
            reader.ReadBool("a", ref HasBeenSetToServer_Google);
            reader.ReadBool("a", ref HasBeenSetToServer_WindowsPhone);
            reader.ReadBool("a", ref HasBeenSetToServer_Web);
            reader.ReadBool("a", ref rewardclaimed);

            // On Android or iOS, an earned achievement whose upload was not confirmed for that
            // platform raises the pending-upload flag again, so it is retried after a reload.
            if (HasBeenEarned)
            {
                if (Flags.PlatformIsAndroid)
                {
                    if (!HasBeenSetToServer_Google)
                    {
                        HasNewAchievementsToUpload = true;
                    }
                }
                if (Flags.PlatformIsIOS)
                {
                    if (!HasBeenSetToServer_Apple)
                    {
                        HasNewAchievementsToUpload = true;
                    }
                }
            }
        }
    }
}
