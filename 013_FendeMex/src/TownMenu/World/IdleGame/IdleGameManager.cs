/*
 * Owns the idle-game pieces for the town: a UI manager that always exists and a bucket list that
 * is built only while GameFlags.UsingIdleGame is set. Update and draw both create the bucket list
 * if it is still null, so a flag switched on after construction still works. While the flag is
 * off, nothing updates or draws.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.TownMenu.World.IdleGame;
using FendeMex.TownMenu.World.IdleGame.UI;
using FendeMex.TownMenu.World.IdleGame.SongkranBuckets;

namespace FendeMex.TownMenu.World.IdleGame
{
     internal  class IdleGameManager
    {
        SongkranBucketList buckets;
        IdleGameUIManager idleUI;
         

        /// <summary>
        /// The UI manager is built unconditionally, so only the bucket list depends on the flag at
        /// construction.
        /// </summary>
        public IdleGameManager(Player player)
        {
            idleUI = new IdleGameUIManager(player);
            if (GameFlags.UsingIdleGame)
            {
                Create( );
            }
        }
        void Create()
        {
            buckets = new SongkranBucketList();
        }

        public void UpdateIdleGameManager(Player player, float DeltaTime)
        {
           

            if (GameFlags.UsingIdleGame)
            {
                if (buckets == null)
                {
                    Create();
                }

                buckets.UpdateSongkranBucketList(DeltaTime, player);

                // The UI updates after the buckets in each frame.
                idleUI.UpdateIdleGameUIManager(DeltaTime, player);
            }
        }

        public void DrawIdleGameManager(SpriteBatch pointspritebatch)
        {
            if (GameFlags.UsingIdleGame)
            {
                if (buckets == null)
                {
                    Create();
                }
                buckets.DrawSongkranBucketList(pointspritebatch);
            }
        }

        /// <summary>
        /// Draws only the UI; the world buckets are drawn by DrawIdleGameManager in its own call.
        /// </summary>
        public void DrawIdleGameUI(SpriteBatch pointspritebatch)
        {
            if (GameFlags.UsingIdleGame)
            {
                idleUI.DrawIdleGameUIManager(pointspritebatch);
                
            }
        }
    }
}
