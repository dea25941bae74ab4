/*
 * Builds and runs the vertical list of waves on the map viewer. The constructor makes one wave per
 * reached wave plus a single locked wave at the end, threads one height cursor and one
 * chain-broken flag through all of them, and records the total height. Each update passes the
 * shared offset to every wave, and when one reports a tapped icon it cancels selections in all the
 * others. Drawing forwards the same offset to each wave.
 */
using SEngine;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.TownMenu.MapViewer.Waves.Icons.SummaryScreen;
using FendeMex.TownMenu.MapViewer.Icons;

namespace FendeMex.TownMenu.MapViewer.Waves
{
    class WaveManager
    {
        

        List<Wave> waves;

        Vector2 FrameTopLeft;
        
        internal static SelectedIcon selectedicon;

        public float FullHeight;

        public WaveManager(Player player, MapViewMode mapviewmode)
        {
            // Waves stack downward from 100, and each Wave advances this cursor by its own height.
            float HeightSoFar = 100;

            waves = new List<Wave>();
            bool AutoSelectedOneYet = false;
            bool ChainIsBroken = false;

            int MaxWave;
            player.trophy_andworldprogress.GetHighestTownIndexEvereReached(false, out MaxWave);
            // The highest reached index is zero-based, so adding 1 gives a count; for example,
            // index 2 gives 3 waves, clamped to 2 if only two wave collections exist.
            MaxWave += 1;
            if (MaxWave > player.trophy_andworldprogress.trophiesandprogress_FullWave.Count)
            {
                MaxWave = player.trophy_andworldprogress.trophiesandprogress_FullWave.Count;
            }
            //Add earned waves
            for (int i = 0; i < MaxWave; i++)
            {
                Wave newwave = new Wave(player.trophy_andworldprogress.trophiesandprogress_FullWave[i], i, ref ChainIsBroken, ref HeightSoFar, player, mapviewmode);

                // Auto-selection runs only in LeavingTownView, only once, and on the first wave
                // after whose construction the shared ChainIsBroken flag is true.
                if(ChainIsBroken && !AutoSelectedOneYet && mapviewmode == MapViewMode.LeavingTownView)
                {
                    newwave.AutoSelectFirstValid();
                    AutoSelectedOneYet = true;
                }

                waves.Add(newwave);
            }

            //Add Unearned ones
            Wave lockedwave;
                
                    lockedwave = new Wave(waves.Count );            
            waves.Add(lockedwave);

            FullHeight = HeightSoFar;
            // FrameTopLeft centres a layout of IconLayoutMaxWidth across the reference screen
            // width.
            FrameTopLeft = new Vector2((Sengine.ReferenceScreenRes.X - PositionSetUp.IconLayoutMaxWidth) * 0.5f, 0);

            // selectedicon is static, so each new manager replaces the single instance shared
            // through the class.
            selectedicon = new SelectedIcon();

        }  

        public void UpdateWaveManager(float DeltaTime, Player player, Vector2 FullOffset, ref FendeMex.HeroInfo.HSData  hsdata)
        {

            //check for selections/updates
            for (int i=0;i< waves.Count; i ++)
            {
                bool WasIconTapped = waves[i].UpdateWave( DeltaTime, FullOffset+FrameTopLeft, player, ref hsdata);
                //Cancel all others if necessary
                if (WasIconTapped)
                {
                    //cancel all other waves
                    for(int j = 0; j<waves.Count; j++)
                    {
                        if (j == i) { continue; }
                        waves[j].CancelAllSelections();
                    }

                }
            }

            selectedicon.UpdateSelectedIcon(DeltaTime);
        }

        public void DrawWaveManager(SpriteBatch pointspritebatch, Vector2 FullOffset, MapViewMode mapviewmode)
        {
            for (int i = 0; i < waves.Count; i++)
            {
               waves[i].DrawWave(pointspritebatch, FullOffset + FrameTopLeft, mapviewmode);
            }
            
                
        }
    }
}
