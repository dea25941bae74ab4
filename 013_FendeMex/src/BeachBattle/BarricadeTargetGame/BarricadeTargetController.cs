/*
 * Runs the pool of barricade targets for one barricade. The target list is static, so it is filled
 * with five entries only once and then shared by every later controller. Each new controller
 * resets the flags so only as many entries as there are run-and-jump controllers stay usable, and
 * it activates the first entry at a random point inside the barricade rectangle. Nothing updates
 * or draws until StartGame. Each update polls every target, passes on misses and damage, and
 * records positive damage on the barricade health bar. While fewer hits than firing characters
 * have landed, it spawns a follow-up target.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.BeachBattle.Barricade;
using FendeMex.Game;

namespace FendeMex.BeachBattle.BarricadeTargetGame
{
    class BarricadeTargetController
    {
        /// <summary>
        /// Static, so entries appended during an update stay in the list for every later
        /// controller.
        /// </summary>
        static List<BarricadeTarget> barricadetargets;
        /// <summary>
        /// Equals the number of run-and-jump controllers and caps how many hits lead to a follow-up
        /// target.
        /// </summary>
        int TotalVikingsThatCanFire;
        /// <summary>
        /// Counts hits across all targets. Only the constructor resets it.
        /// </summary>
        int FireCount;

        //spawn area
        Vector2 BarricadeTopLeft;
        Vector2 BarricadeBottomeRight;

        /// <summary>
        /// Lets GetSpawnLocation keep consecutive spawns apart.
        /// </summary>
        Vector2 LastSpawnLocation;

        bool GameHasStarted;

        bool BarricadeHasBeenDestroyed;
        public BarricadeTargetController(List<CharacterRunThenJumpController> runAndJumpControllers, Barricade.BarricadeObject barricade)
        {
            FireCount = 0;
             
            GameHasStarted = false;
            BarricadeTopLeft = barricade.TopLeft;
            BarricadeBottomeRight = barricade.BottomRight;

            if (barricadetargets == null)
            {
                barricadetargets = new List<BarricadeTarget>();

                for (int i = 0; i < 5; i++)
                {
                    BarricadeTarget target = new BarricadeTarget();
                    barricadetargets.Add(target);
                }
            }


            TotalVikingsThatCanFire = runAndJumpControllers.Count;

            //Disable all the targets but those that can fire
            for (int i = 0; i < barricadetargets.Count; i++)
            {
                // With three controllers, entries 0 to 2 are marked for use and entries 3 and 4
                // are disabled.
                barricadetargets[i].SetFlags(i < TotalVikingsThatCanFire);
            }


            // The first target is spawned right away with no distance check, but it is only
            // updated and drawn after StartGame.
            barricadetargets[0].ActivateTarget(true,GetSpawnLocation(true));

        }

        public void  StartGame()
        {
            GameHasStarted = true;
        }
        /// <summary>
        /// Random.Next excludes its upper bound. A first spawn takes the first draw. Later spawns
        /// draw again until a point lies more than 100 units from the previous spawn. The eleventh
        /// draw is accepted without the distance test.
        /// </summary>
        Vector2 GetSpawnLocation(bool FirstSpawn = false)
        {
            bool LocationFound = false;
            Vector2 LocationToTest = Vector2.Zero;
            int BackStop = 0;
            while(LocationFound==false)
            {
                LocationToTest = new Vector2(Game1.Rnd.Next((int)BarricadeTopLeft.X, (int)BarricadeBottomeRight.X), Game1.Rnd.Next((int)BarricadeTopLeft.Y, (int)BarricadeBottomeRight.Y));

                if(FirstSpawn==true)
                {
                    LocationFound = true;
                }else
                {
                    BackStop += 1;
                    if(BackStop>10)
                    {
                        LocationFound = true;
                    }
                    else
                    {
                        if ((LocationToTest - LastSpawnLocation).Length() > 100f)
                        {
                            LocationFound = true;
                        }
                    }
                }
            }

            LastSpawnLocation = LocationToTest;
            return LastSpawnLocation;
        }

        public void  BarricadeWasDestroyed()
        {
            BarricadeHasBeenDestroyed = true;

            // Every entry, including disabled ones, is marked tapped and has its renderable
            // deactivated, so taps after the barricade falls produce no hits.
            for (int i = 0; i < barricadetargets.Count; i++)
            {
                barricadetargets[i].DeactivateOnBarricadeDestruction();
            }
        }

        /// <summary>
        /// Returns true if any target fired this frame. Miss is true if any target reported a miss.
        /// When several targets fire in one frame, DamageDoneForNewMode keeps the value from the
        /// last one in list order.
        /// </summary>
        public bool UpdateBarricadeTargetController(float DeltaTime, Player player, float DefaultPlayerDamage, out bool Miss, out int DamageDoneForNewMode)
        {

            bool PlayerFire = false;
            bool HideTarget = false;
            DamageDoneForNewMode = 0;
            Miss = false;
           

            if (GameHasStarted == true)
            {
                for (int i = 0; i < barricadetargets.Count; i++)
                {
                    bool TemporaryiMiss;
                    int TemporarydamageDone;
                    bool fired = barricadetargets[i].UpdateBarricadeTarget(DeltaTime, player, DefaultPlayerDamage, out TemporaryiMiss, out TemporarydamageDone);
     
                    if(TemporaryiMiss==true)
                    {
                        Miss = true;
                    }
                    if (fired == true)
                    {
                        DamageDoneForNewMode = TemporarydamageDone;
                        // Only positive damage is recorded, so a zero result adds no health-bar
                        // entry.
                        if (DamageDoneForNewMode > 0)
                        {
                            BarricadeHealthBar.DamagesForHits.Add(DamageDoneForNewMode);
                        }

                        PlayerFire = true;
                        FireCount++;
                        // With three firers, the first and second hits each spawn a new target and
                        // the third does not, so one game has three targets in total.
                        if (FireCount < TotalVikingsThatCanFire)
                        {
                            HideTarget = true;
                        }




                        //explode // Job is done in the subclass
                    }
                }
            }
      

            if(HideTarget==true)
            {
                bool guypicked = false;

               // The loop runs over the whole list, but guypicked limits activation to the first
               // entry whose IsActive is false. Targets that were hit stay active and are never
               // reused.
               for( int i = 0; i < barricadetargets.Count; i++)
                {
                    if (barricadetargets[i].IsActive == false)
                    {
                        if (guypicked == false)
                        {
                            barricadetargets[i].ActivateTarget(false,GetSpawnLocation());
                            guypicked = true;
                        }
                    }
                }

                // No inactive entry exists, so a new target is appended to the shared list. It
                // never goes through SetFlags, so Disabled keeps its default of false.
                if(guypicked==false)
                {
                    BarricadeTarget to_add = new BarricadeTarget();
                    to_add.ActivateTarget(false, GetSpawnLocation());
                    barricadetargets.Add(to_add);
                }
            }

            return PlayerFire; 
        }

        /// <summary>
        /// All targets are drawn before any critical display, so every critical display appears
        /// above every target.
        /// </summary>
        public void DraweBarricadeTargetController(SpriteBatch pointspritebatch)
        {
            if (GameHasStarted == true)
            {
               
                for (int i = 0; i < barricadetargets.Count; i++)
                {
                    barricadetargets[i].DrawBarricadeTarget(pointspritebatch);
                }
                for (int i = 0; i < barricadetargets.Count; i++)
                {
                    barricadetargets[i].PostDrawBarricadeTarget(pointspritebatch);
                }
            }


        }

    }
}
