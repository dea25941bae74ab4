/*
 * Creates 30 to 34 green stars at construction, each anchored at its own GetGreenStarSpawn point,
 * and forwards update and draw to all of them in list order. The count stays fixed for the
 * container's life, and the stars move only through their own oscillators.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;



namespace FendeMex.TownMenu.World.Sky
{
    class GreenStarContainer
    {
        List<GreenStar> greenstars;

        public GreenStarContainer()
        {
            greenstars = new List<GreenStar>();

            // Next excludes its upper bound, so 35 is never chosen.
            int NewStarCount = Game1.Rnd.Next(30, 35);

            for (int i = 0; i < NewStarCount; i++)
            {
                GreenStar newone = new GreenStar(VillageData.LayerZero.GetGreenStarSpawn());
                greenstars.Add(newone);
            }
        }

        public void UpdateGreenStarContainer(float DeltaTime)
        {
            for (int i = 0; i < greenstars.Count; i++)
            {
                greenstars[i].UpdateGreenStar(DeltaTime);
            }
        }
        public void DrawGreenStarContainer(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < greenstars.Count; i++)
            {
                greenstars[i].DrawGreenStar(pointspritebatch);
            }
        }

    }
}
