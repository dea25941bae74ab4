/*
 * Creates 30 to 49 stars at construction and forwards update and draw to each in list order. The
 * list is never changed afterwards.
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
    class StarContainer
    {
     List<Star>stars;

        public StarContainer()
        {
            stars = new List<Star>();

            // The upper bound of Next is exclusive, so 50 is never chosen.
            int NewStarCount = Game1.Rnd.Next(30, 50);

            for (int i = 0; i < NewStarCount; i++)
            {
                Star newone = new Star(VillageData.LayerZero.GetStarSpawn());
                stars.Add(newone);
            }
 
             
        }

        public void UpdateStarContainer(float DeltaTime)
        {
            for (int i = 0; i < stars.Count; i++)
            {
                stars[i].UpdateStar(DeltaTime);
            }
        }
        public void DrawStarContainer(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < stars.Count; i++)
            {
                stars[i].DrawStar(pointspritebatch);
            }
        }
     
    }
}
