/*
 * Holds a batch of 3 to 12 buckets made at construction and forwards update and draw to each in
 * list order. The list never grows or shrinks afterwards, so tapped buckets stay in it and keep
 * updating their splash and fade.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace FendeMex.TownMenu.World.IdleGame.SongkranBuckets
{
    class SongkranBucketList
    {
      
         List<BucketObject> buckets;

        public SongkranBucketList()
        {
            buckets = new List<BucketObject>();

            int randint = Game1.Rnd.Next(3, 13);

            for (int i = 0; i < randint; i++)
            {
                BucketObject newbucket = new BucketObject();
                buckets.Add(newbucket);
            }
        }

        public void UpdateSongkranBucketList(float DeltaTime, Player player)
        {
            // A fresh flag each frame, passed by reference to every bucket in turn.
            bool SomethingWasTapped = false;
            for (int i = 0; i < buckets.Count ; i++)
            {
                buckets[i].UpdateBucketObject(DeltaTime, player, ref SomethingWasTapped);
            }
        }
        public void DrawSongkranBucketList(SpriteBatch pointspritebatch)
        {
            for (int i = 0; i < buckets.Count; i++)
            {
                buckets[i].DrawBucketObject(pointspritebatch);
            }
        }
    }
}
