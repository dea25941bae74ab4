/*
 * Creates and drives the main layer's floating lights: random numbers of purple glow balls, ghost
 * bank wisps, village fireflies and a small group of fireflies anchored in the tunnel-of-time box.
 * Update and draw each walk all four lists. The lists are filled only in the constructor, so the
 * counts stay fixed for the manager's lifetime.
 */
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System.Collections.Generic;
using FendeMex.TownMenu.VillageData;
using FendeMex.TownMenu.World.MainLayer.Fireflies;

namespace FendeMex.TownMenu.World.MainLayer
{
    class FireflyManager
    {
        List<Firefly> fireflies;
        List<PurpleGlowBalls> purpleglowballs;
        List<Firefly> firefliesForTunnelOfTime;
        List<GhostBankWisp> ghostbankwisp;

        public FireflyManager()
        {
            purpleglowballs = new List<PurpleGlowBalls>();
            // 4..9 balls, since the upper bound is exclusive.
            int numberofpurpleballs = Game1.Rnd.Next(4, 10);
            for (int j = 0; j < numberofpurpleballs; j++)
            {
                PurpleGlowBalls fly = new PurpleGlowBalls();               
                purpleglowballs.Add(fly);
            }

            ghostbankwisp = new List<GhostBankWisp>();
            // 10..17 wisps.
            int numberofwisps = Game1.Rnd.Next(10, 18);
            for (int j = 0; j < numberofwisps; j++)
            {
                GhostBankWisp fly = new GhostBankWisp();
                ghostbankwisp.Add(fly);
            }


            

            fireflies = new List<Firefly>();
            // 8..24 fireflies, each anchored at its own random point from LayerZero.
            int NumberOf = Game1.Rnd.Next(8, 25);
            for (int j = 0; j < NumberOf; j++)
            {
                Firefly fly = new Firefly(LayerZero.GetFireFlySpawn());
                fireflies.Add(fly);
            }

            firefliesForTunnelOfTime = new List<Firefly>();
            // 3..5 fireflies sharing the narrow tunnel spawn box.
            int NumberOf1 = Game1.Rnd.Next(3, 6);
            for (int j = 0; j < NumberOf1; j++)
            {
                Firefly fly = new Firefly(LayerZero.GetFireFlyForTunnelOfTimeSpawn());
                firefliesForTunnelOfTime.Add(fly);
            }
        }
        /// <summary>
        /// Every object is advanced on each call, whether or not it is on screen.
        /// </summary>
        public void UpdateFireflyManager(float DeltaTime)
        {
            for (int j = 0; j < fireflies.Count; j++)
            {
                fireflies[j].UpdateFireFLy(DeltaTime);
            }
            for (int j = 0; j < purpleglowballs.Count; j++)
            {
                purpleglowballs[j].UpdatePurpleGlowBalls(DeltaTime);
            }

            for (int j = 0; j < firefliesForTunnelOfTime.Count; j++)
            {
                firefliesForTunnelOfTime[j].UpdateFireFLy(DeltaTime);
            }

            for (int j = 0; j < ghostbankwisp.Count; j++)
            {
                ghostbankwisp[j].UpdateGhostBankWisp(DeltaTime);
            }
        }
        /// <summary>
        /// Submission order is fireflies, glow balls, tunnel fireflies, then wisps. Each object
        /// also carries its own random Z depth.
        /// </summary>
        public void DrawFireFlyManager(SpriteBatch pointspritebatch)
        {
            for (int j = 0; j < fireflies.Count; j++)
            {
                fireflies[j].DrawFirefly(pointspritebatch);
            }
            for (int j = 0; j < purpleglowballs.Count; j++)
            {
                purpleglowballs[j].DrawPurpleGlowBalls(pointspritebatch);
            }
            for (int j = 0; j < firefliesForTunnelOfTime.Count; j++)
            {
                firefliesForTunnelOfTime[j].DrawFirefly(pointspritebatch);
            }
            for (int j = 0; j < ghostbankwisp.Count; j++)
            {
                ghostbankwisp[j].DrawGhostBankWisp(pointspritebatch);
            }
        }
    }
}
