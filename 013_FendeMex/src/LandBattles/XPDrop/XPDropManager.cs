/*
 * Turns a special attack's mana cost into hero XP and spawns the floating text and bottle that
 * show it. XPListHolder keeps the text and bottle pools in statics shared by every XPDropManager;
 * each new manager creates them on first use and deactivates every pooled entry. AdXP computes the
 * amount from the mana cost, hero level and current wave. It then gives that amount to one random
 * active hero or, for epic attacks, to every active hero, and AddXPText reuses an inactive pool
 * entry or grows the pool.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.BeachBattle.PVPBattleDisplay.ArmyBoatAndBattle;
using FendeMex.GenericUI;
using FendeMex.LandBattles.LandBattleCombat;
using FendeMex.TownMenu.World;

namespace FendeMex.LandBattles.XPDrop
{
    class XPListHolder
    {
        internal static List<XPText> xptexts;
        internal static List<XPBottle> xpbottles;

        public XPListHolder() : base()
        {

        }
    }

    class XPDropManager
    {
        public XPDropManager(AttackingGroupController playerAttackingGroupController) : base()
        {
            // Both lists are created together, so checking one is enough.
            if (XPListHolder.xptexts == null)
            {
                XPListHolder.xptexts = new List<XPText>();
                XPListHolder.xpbottles = new List<XPBottle>();
            }

            for (int i = 0; i < XPListHolder.xpbottles.Count; i++)
            {
                XPListHolder.xpbottles[i].Reset();
            }
            for (int i = 0; i < XPListHolder.xptexts.Count; i++)
            {
                XPListHolder.xptexts[i].Reset();
            }
        }


        public void AdXP(float ManaCost, bool IsEpic, Player player, int HeroLevelForThisAttack)
        {
            float level;


            // Hero level scales the mana cost by 25% per level, so level 2 gives 1.5.
            level = 1.0f + (HeroLevelForThisAttack * 0.25f);



            ManaCost = ManaCost * 0.3f * level;

            int XPToEarn = 0;
            // The wave multiplier starts at 1. It adds 0.5 for each of the first four waves after
            // wave 1, then 0.2 for each later wave, capped at 15 of those. It therefore never
            // exceeds 1 + 2 + 3 = 6, and wave 1 or below keeps 1.
            int currentWave = WaveWrapManager.CurrentWave;
            float WaveXPMult = 1;
            currentWave -= 1;
            if (currentWave > 0)
            {
                int subsection = currentWave;
                if (currentWave > 4)
                {
                    subsection = 4;
                }
                WaveXPMult += (subsection * 0.5f);
                currentWave -= 4;
            }
            if (currentWave > 0)
            {
                if (currentWave >= 15)
                {
                    currentWave = 15;
                }

                WaveXPMult += currentWave * 0.2f;
            }

            // Worked example: mana cost 100 at hero level 2 gives 100 × 0.3 × 1.5 = 45. At wave 7
            // the multiplier is 1 + 4 × 0.5 + 2 × 0.2 = 3.4, so XP is 3.4 × 45 × 2, about 306
            // after the int cast truncates.
            XPToEarn = (int) (WaveXPMult * ManaCost * 2);

            if (IsEpic == false)
            {
                // A non-epic attack awards nothing when XP is 0 or less. Otherwise one active hero
                // is picked uniformly: count the active heroes, draw a rank, then walk the list
                // again to the hero with that rank.
                if (XPToEarn > 0)
                {
                    int NumberindHeroes = 0;
                    for (int i = 0; i < ArmyPixelCharacterListGenerator.HeroesFromLastArmyConstructed.Count; i++)
                    {
                        if (ArmyPixelCharacterListGenerator.HeroesFromLastArmyConstructed[i].Character_ref.bActive == true)
                        {
                            NumberindHeroes++;
                        }
                    }
                    if (NumberindHeroes > 0)
                    {
                        // For example, with heroes [active, inactive, active] and a draw of 1, the
                        // second loop skips the inactive hero and gives XP to the third entry.
                        int SelectedHeroIndex = Game1.Rnd.Next(0, NumberindHeroes);
                        int IndexofHeroFound = 0;
                        for (int i = 0; i < ArmyPixelCharacterListGenerator.HeroesFromLastArmyConstructed.Count; i++)
                        {
                            if (ArmyPixelCharacterListGenerator.HeroesFromLastArmyConstructed[i].Character_ref.bActive == true)
                            {
                                if (IndexofHeroFound == SelectedHeroIndex)
                                {
                                    bool LevelledUp = ArmyPixelCharacterListGenerator.HeroesFromLastArmyConstructed[i].AddXP(XPToEarn, player);
                                    
                                    this.AddXPText(XPToEarn, ArmyPixelCharacterListGenerator.HeroesFromLastArmyConstructed[i].Character_ref, LevelledUp);
                                }
                                IndexofHeroFound++;
                            }
                        }
                    }
                }
            }
            else
            {
                // Epic attacks give the full amount to every active hero, with no zero check.
                for (int i = 0; i < ArmyPixelCharacterListGenerator.HeroesFromLastArmyConstructed.Count; i++)
                {
                    if (ArmyPixelCharacterListGenerator.HeroesFromLastArmyConstructed[i].Character_ref.bActive == true)
                    {
                        // AddXP's return value is passed on as the AtCap argument, which selects
                        // the MAX text and the dimmed bottle.
                        bool LevelledUp = ArmyPixelCharacterListGenerator.HeroesFromLastArmyConstructed[i].AddXP(XPToEarn, player);
                        this.AddXPText(XPToEarn, ArmyPixelCharacterListGenerator.HeroesFromLastArmyConstructed[i].Character_ref, LevelledUp);
                    }
                }

            }
        }

        private void AddXPText(int NewXp, PixelCharacter.Character VikingHero, bool AtCap)
        {
            bool Found = false;

            // Both the text and the bottle wait 2 seconds before they appear.
            float Delay = 2;

            for (int i = 0; i < XPListHolder.xptexts.Count; i++)
            {
                // The Found flag lets only the first inactive entry take the new value. If no
                // entry is inactive, a new one is created and appended, so the pool only grows.
                if (XPListHolder.xptexts[i].bActive == false && Found == false)
                {
                    Found = true;
                    XPListHolder.xptexts[i].ActivatXP(NewXp, VikingHero, AtCap, Delay);
                }
            }
            if (Found == false)
            {
                XPText newtext = new XPText();
                newtext.ActivatXP(NewXp, VikingHero, AtCap, Delay);
                XPListHolder.xptexts.Add(newtext);
            }


            Found = false;
            for (int i = 0; i < XPListHolder.xpbottles.Count; i++)
            {
                if (XPListHolder.xpbottles[i].bActive == false && Found == false)
                {
                    Found = true;
                    XPListHolder.xpbottles[i].ActivateNewXPBottole(VikingHero, NewXp, AtCap, Delay);
                }
            }
            if (Found == false)
            {
                XPBottle newlife = new XPBottle();
                newlife.ActivateNewXPBottole(VikingHero, NewXp, AtCap, Delay);
                XPListHolder.xpbottles.Add(newlife);
            }
        }

        public void UpdateXPDropManager(float DeltaTime)
        {
            for (int i = 0; i < XPListHolder.xptexts.Count; i++)
            {
                XPListHolder.xptexts[i].UpdateXPText(DeltaTime);
            }
            for (int i = 0; i < XPListHolder.xpbottles.Count; i++)
            {
                XPListHolder.xpbottles[i].UpdateXPBottle(DeltaTime);
            }
        }

        public void DrawXPDropManager(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < XPListHolder.xptexts.Count; i++)
            {
                XPListHolder.xptexts[i].DrawXPText(pointspritebatch);
            }
            for (int i = 0; i < XPListHolder.xpbottles.Count; i++)
            {
                XPListHolder.xpbottles[i].DrawXPBottle(pointspritebatch);
            }
        }
    }
}
