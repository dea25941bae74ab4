/*
 * Represents one wave band in the map viewer. It is either a playable wave with a title, frame and
 * icon layout, or a locked placeholder from the one-argument constructor that updates and draws
 * nothing. The playable constructor hands a shared vertical cursor to the icon layout, which
 * advances it, and the difference becomes the wave's height. Updates and draws add the wave's
 * origin to the caller's offset and skip work off screen.
 */
using SEngine;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FendeMex.TownMenu.MapViewer.Icons;
using FendeMex.TownMenu.MapViewer.Waves.Title;
using FendeMex.TutorialSystem.TownMenuTutorial;

namespace FendeMex.TownMenu.MapViewer.Waves
{
    class Wave
    {
        bool IsLockedWave;


        IconLayoutManager iconlayoutmanager;

        Vector2 OriginForThisWave;
        Vector2 HeightOfThisWave;
        WaveTitle wavetitle;


        WaveFrame waveframe;

        

        public Wave(TrophyCollection trophycollectionforthisWave, int WaveIndex, ref bool ChainIsBroken, ref float WaveVerticalOrigin, Player player, MapViewMode mapviewmode)
        {
            IsLockedWave = false;
            // WaveVerticalOrigin is the running cursor shared across waves, and its value on entry
            // is this wave's top.
            OriginForThisWave.Y = WaveVerticalOrigin;

            //Now Enter the title
            wavetitle = new WaveTitle(WaveIndex);

            iconlayoutmanager = new IconLayoutManager(trophycollectionforthisWave, ref OriginForThisWave, ref ChainIsBroken, ref WaveVerticalOrigin, wavetitle.Height, WaveIndex, player, mapviewmode);

            // For example, entering at 100 and leaving the layout at 460 gives the frame a height
            // of 360.
            HeightOfThisWave.Y = WaveVerticalOrigin - OriginForThisWave.Y;

            waveframe = new WaveFrame(HeightOfThisWave.Y);
           

        }

        public void AutoSelectFirstValid()
        {
            if (TownTutorialManager.activetowntutorial != ActiveTownTutorial.GoToFirstLandBattle)
            {

                iconlayoutmanager.AutoSelectFirstValid();
            }
        }

        /// <summary>
        /// A locked wave leaves every component null, which is why CancelAllSelections checks for
        /// null and the update and draw paths test IsLockedWave first.
        /// </summary>
        public Wave(int WaveIndex)
        {
            IsLockedWave = true;
        }
        


        public bool UpdateWave(float DeltaTime, Vector2 Offset, Player player, ref FendeMex.HeroInfo.HSData hsdata)
        {
            bool IconWasTapped = false;

            Offset += OriginForThisWave;

            // Only waves that start below the bottom of the reference screen are skipped here;
            // waves above the top still update.
            if (Offset.Y > SEngine.Sengine.ReferenceScreenRes.Y)
            {
                return IconWasTapped;
            }

                    if (!IsLockedWave)
                    {
                        IconWasTapped = iconlayoutmanager.UpdateIconLayoutManager( DeltaTime,  player,  Offset, ref hsdata);
                    }


            return IconWasTapped;
        }

        public void CancelAllSelections()
        {
            if(iconlayoutmanager != null)
            {
                iconlayoutmanager.CancelAllSelections();
            }
        }

        public void DrawWave(SpriteBatch pointspritebatch, Vector2 Offset, MapViewMode mapviewmode)
        {
            Offset += OriginForThisWave;



            if (Offset.Y > SEngine.Sengine.ReferenceScreenRes.Y)
            {
                return;
            }
            else if(Offset.Y < -SEngine.Sengine.ReferenceScreenRes.Y)
            {
                return;
            }



                if (!IsLockedWave)
                {
                    waveframe.DrawWaveFrame(pointspritebatch, Offset);
                    iconlayoutmanager.DrawIconLayoutManager(pointspritebatch, Offset, mapviewmode);
                    wavetitle.DrawWaveTitle(pointspritebatch, Offset);
                }

        }

    }
}
