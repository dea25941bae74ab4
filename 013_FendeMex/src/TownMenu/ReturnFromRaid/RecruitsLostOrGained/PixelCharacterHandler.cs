/*
 * Lays out and animates the row of small character sprites on the recruits screen. First the army
 * that went out is shown, then the dead are removed one by one from the right end, then the new
 * recruits appear one by one in the slots after the survivors. The constructor builds and
 * positions every sprite and takes the lost units out of the player's army. The owning screen then
 * calls StartDeath, waits for KillingIsComplete, calls StartSpawningNewRecruits and waits for
 * NewRecruitsFinishedSpawning, calling UpdatePixelCharacterHandler every frame. Both phases share
 * one Timer, which each start method resets, and the public counters are read by the heading text
 * to show running totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.ReturnFromRaid.RecruitsLostOrGained
{
    class PixelCharacterHandler
    {

      public  List<PixelCharacter.Character> StartingCharacters;
        List<PixelCharacter.Character> Villagers;
        List<PixelCharacter.Character> NewVikings;

        public int DeadGuysDrawCounter;
        int DeadGuysTargetCounter;
        float Timer;
        bool Killing;
        public bool KillingIsComplete;

        bool SpawningNewRecruits;
        public bool NewRecruitsFinishedSpawning;
        public int newguysspawncounter;

        public int StaringCounter;

        public PixelCharacterHandler(Player player, int StartingCharacterCount, int AfterDeathCount, int AfterSpawnCount, int GachaCount)
        {
            Killing = false;

            // Number of sprites that will be removed: 10 starting and 7 after death gives 3.
            DeadGuysTargetCounter = StartingCharacterCount - AfterDeathCount;



            StartingCharacters = new List<PixelCharacter.Character>();

            // The row is sized for whichever is wider, the starting army or survivors plus
            // recruits. With 10 starting, 7 survivors and 5 recruits, 12 slots are used.
            int CharacterCount = AfterDeathCount + GachaCount;

            StaringCounter = StartingCharacterCount;

            if (StartingCharacterCount > CharacterCount)
            {
                CharacterCount = StartingCharacterCount;
            }

            for (int i = 0; i < StartingCharacterCount; i++)
            {
                PixelCharacter.Character newguy = VikingCharacters.GetViking.GetRandomViking(SceneData.PixelScale);

                newguy.SetTextureToUse(AssetContainer.PeopleSheet);


                StartingCharacters.Add(newguy);
            }

            Villagers = new List<PixelCharacter.Character>();
            NewVikings = new List<PixelCharacter.Character>();

            for (int k = 0; k < GachaCount; k++)
            {


                if (k < 0)
                {
                }

                else
                {
                    PixelCharacter.Character newguy2 = VikingCharacters.GetViking.GetRandomViking(SceneData.PixelScale);

                    newguy2.SetTextureToUse(AssetContainer.PeopleSheet);

                    // Only recruits get a centred draw origin; starting sprites keep their default
                    // origin.
                    newguy2.SetDrawOriginToCentre();
                    Villagers.Add(newguy2);
                }
            }



            // Slots are 50 px apart unless the row would be wider than 800 px, in which case they
            // shrink to fit: 20 characters give 800/20 = 40 px.
            float step = 50;

            if(CharacterCount*step>800)
            {
                step = 800f/CharacterCount;
            }

            // Centres the row on x = 512: with 12 slots of 50 px, start = 512 - 300 = 212.
            float start = 512-((CharacterCount/2f)*(step));

            float YStart = 480;
            float start2 = start;

            for (int i = 0; i < StartingCharacters.Count; i++)
            {
                // Each sprite sits in the middle of its slot, so in the 12-slot example the first
                // lands at x = 237.
                StartingCharacters[i].vLocation = new Vector2(start + (step) - (step * 0.5f), YStart);

                start += (step);

                // Records where the last survivor's slot ends, so recruits fill the slots straight
                // after the survivors, over the dying sprites, which are no longer drawn by then.
                // With 7 survivors, start2 = 212 + 350 = 562. When AfterDeathCount is 0 this never
                // matches, and recruits start at the first slot.
                if(i==AfterDeathCount-1)
                {
                    start2 = start;
                }
            }

            for (int i = 0; i < Villagers.Count; i++)
            {
                Villagers[i].vLocation = new Vector2(start2 + (step) - (step * 0.5f), YStart);

                start2 += (step);
            }

            // The lost units leave the army here, before any animation plays.
            player.playerarmy.AddUnitToArmy(-(StartingCharacterCount - AfterDeathCount));
        }

        public void StartDeath()
        {
            DeadGuysDrawCounter = 0;

            Timer = 0;

            Killing = true;

            // No deaths, or a negative count clamped to 0, completes the phase at once, so the
            // caller never waits on a counter that cannot reach the target.
            if(DeadGuysTargetCounter==0||DeadGuysTargetCounter<0)
            {
                if(DeadGuysTargetCounter<0)
                {
                    DeadGuysTargetCounter = 0;
                }

                Killing = false;
                KillingIsComplete = true;
            }
        }

        public void StartSpawningNewRecruits()
        {
            SpawningNewRecruits = true;

            Timer = 0;

            newguysspawncounter = 0;

            if(Villagers.Count==0)
            {
                NewRecruitsFinishedSpawning = true;
            }
        }

        public void UpdatePixelCharacterHandler(float DeltaTime)
        {
            if(Killing && KillingIsComplete==false)
            {
                Timer += DeltaTime;

                // Removes one sprite each time more than 0.05 s has built up, so at most one per
                // frame.
                if(Timer>0.05f)
                {
                    DeadGuysDrawCounter++;
                    Timer = 0;
                }

                if(DeadGuysDrawCounter==DeadGuysTargetCounter)
                {
                    KillingIsComplete = true;
                }
            }


            if(SpawningNewRecruits && NewRecruitsFinishedSpawning==false)
            {
                Timer += DeltaTime;

                if (Timer > 0.05f)
                {
                    Timer = 0;

                    newguysspawncounter++;

                    // Spawning ends once every recruit is visible.
                    if(newguysspawncounter==Villagers.Count)
                    {
                        SpawningNewRecruits = false;
                        NewRecruitsFinishedSpawning = true;
                    }
                }
            }
        }

        public void DrawPixelCharacterHandler(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Sprites are dropped from the end of the list, so the dead vanish from the right end
            // of the row.
            for (int i = 0; i <StartingCharacters.Count- DeadGuysDrawCounter; i++)
            {
                StartingCharacters[i].DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.PixelFont, Offset, true, true);
            }

            for (int i = 0; i < newguysspawncounter; i++)
            {
                Villagers[i].DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.PixelFont, Offset, true, true);

                // Draws a flashing "!" 65 px above each revealed recruit, with alpha between 0.5
                // and 1.
                SEngine.TextFunctions.DrawJustifiedText("!", 4, Villagers[i].vLocation+new Vector2(0,-65) + Offset, Color.GreenYellow, 0.5f+0.5f*SEngine.Objects.FlashingAlpha.Fast.fAlpha, AssetContainer.PixelFont, pointspritebatch, false);
            }
        }

    }
}
