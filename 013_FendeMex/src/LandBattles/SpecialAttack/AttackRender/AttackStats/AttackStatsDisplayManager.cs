/*
 * Holds the on-screen attack stat entries. It creates one entry per attack with its starting
 * index, updates each entry every frame with its current index, removes entries that report
 * inactive and draws the rest in list order.
 */
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using FendeMex.HeroInfo;
using FendeMex.LandBattles.SpecialAttack.AttackStats;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.AttackStats
{
    class AttackStatsDisplayManager
    {

        public List<AttackStatEntry> attackentries;

		public AttackStatsDisplayManager()
		{
            attackentries = new List<AttackStatEntry>();
        }

        public void AddNewAttack(HEROSKILL skilltoattackwith, int HeroLevel)
        {
            // The count becomes the new entry's starting index. The update loop later passes the
            // entry's current position, which drops as earlier entries are removed.
            AttackStatEntry newentry = new AttackStatEntry(skilltoattackwith,HeroLevel,attackentries.Count);
            attackentries.Add(newentry);
        }

        public void UpdateAttackStatsDisplayManager(float DeltaTime)
        {
            for (int i = 0; i < attackentries.Count; i++)
            {
                attackentries[i].UpdateAttackStatEntry(DeltaTime, i);
            }

            // The loop walks backwards, so RemoveAt never shifts an entry that is still to be
            // checked.
            for (int i = attackentries.Count -1; i > - 1; i--)
            {
                if (attackentries[i].bActive == false)
                {
                    attackentries.RemoveAt(i);
                }
            }
        }

        public void DrawStatsDisplayManager(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < attackentries.Count; i++)
            {
                attackentries[i].DrawAttackStatEntry(pointspritebatch);
            }
        }

	}
}
