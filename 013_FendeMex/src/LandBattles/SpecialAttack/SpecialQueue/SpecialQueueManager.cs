/*
 * Keeps a short queue of special attacks shown as icons. AddNewheroskill sends a new icon from an
 * origin to the next slot position, and GetQueuedAttacks reads the queued skill and level pairs,
 * consuming them if asked. Consuming resets the slot count, so later icons fill the slots again
 * from slot zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.HeroInfo;
using FendeMex.HeroInfo.HeroSpecials;
using FendeMex.LandBattles.SpecialAttack.CriticalPowerDisplay;

namespace FendeMex.LandBattles.SpecialAttack.SpecialQueue
{
    class SpecialQueueManager
    {
        /// <summary>
        /// Icons stay in the list after becoming inactive and are reused until a consume replaces
        /// the list.
        /// </summary>
        List<SpecialQueedIcon> queueicons;
        QueuPositionContainer positioncontroller;
        /// <summary>
        /// The index of the next free slot position.
        /// </summary>
        int CurrentQueuLength;

        public SpecialQueueManager()
        {
            queueicons = new List<SpecialQueedIcon>();
            positioncontroller = new QueuPositionContainer();
            CurrentQueuLength = 0;
        }

        public bool AddNewheroskill(HEROSKILL heroskill, Vector2 Origin, int herolevel)
        {
            bool Returner = false;

            Vector2 targetsposition = Vector2.Zero;
            // Once the slot count reaches MaximumQueuLength, the icon is sent to Vector2.Zero.
            if (CurrentQueuLength < SpecialAttackManager.MaximumQueuLength)
            {
                targetsposition = positioncontroller.GetPositin(CurrentQueuLength);
            }         

            //where we have extra posisions in the array
            bool HasAdded = false;
            // No more than four icon objects may exist, inactive ones included; once four exist,
            // adding fails and returns false.
            if (queueicons.Count < 4)
            {
                // Any inactive icons are reactivated with this skill and position, and a new icon
                // is appended only if none was found.
                for (int i = 0; i < queueicons.Count; i++)
                {
                    if (!queueicons[i].bActive)
                    {
                        HasAdded = true;
                        queueicons[i].ActivateSpecialQueedIcon(heroskill, Origin, targetsposition, herolevel);
                    }
                }

                //if we arent using an old postion
                if (!HasAdded)
                {
                    SpecialQueedIcon newqueuicon = new SpecialQueedIcon();
                    newqueuicon.ActivateSpecialQueedIcon(heroskill, Origin, targetsposition, herolevel);
                    queueicons.Add(newqueuicon);
                }

                //adjust queue length
                CurrentQueuLength += 1;

                Returner = true;
            }

            return Returner;
        }

        public void UpdateSpecialQueueManager(float DeltaTime)
        {
            for (int i = 0; i < queueicons.Count; i++)
            {
                queueicons[i].UpdateSpecialQueedIcon(DeltaTime);
            }
        }

        public void DrawSpecialQueueManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The slot frames are drawn first so the icons appear on top of them.
            positioncontroller.DrawQueuPositionContainer(pointspritebatch, Offset
                );
            for (int i = 0; i < queueicons.Count; i++)
            {
                queueicons[i].DrawSpecialQueedIcon(pointspritebatch, Offset);
            }
        }

        /// <summary>
        /// With Consume false this only peeks and leaves the queue as it is.
        /// </summary>
        public List<HeroSkillAndLevelPair>GetQueuedAttacks(bool Consume)
        {
            List<HeroSkillAndLevelPair> returner = new List<HeroSkillAndLevelPair>();
            for (int i = 0; i < queueicons.Count; i++)
            {
                // Icons already being consumed are skipped, so each queued attack is returned at
                // most once.
                if (queueicons[i].bActive && !queueicons[i].IsBeingConsumed)
                {
                    HeroSkillAndLevelPair pair = new HeroSkillAndLevelPair(queueicons[i].heroskill, queueicons[i].herolevel);
                    if (Consume)
                    {
                        queueicons[i].Consume();
                    }

                    returner.Add
                        (pair);
                }
            }

            if (Consume)
            {
                // When anything was returned, the old icons, including those mid-consume, are
                // dropped from the list and are no longer updated or drawn here.
                if (returner.Count > 0)
                {
                    queueicons = new List<SpecialQueedIcon>();
                }
                // The queue is emptied, so the next added icon goes to slot zero.
                CurrentQueuLength = 0;
            }
            return returner;
        }
    }
}
