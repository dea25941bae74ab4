/*
 * Static helpers that build layer-zero sprites and return random spawn points from the shared
 * Game1.Rnd. Each spawn helper returns a fresh Vector2 inside a fixed box. The star boxes are
 * scaled horizontally by the rounded reference screen width, so they widen with that resolution.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;
using System.Collections.Generic;
using FendeMex.TownMenu;

namespace FendeMex.TownMenu.VillageData
{
    class LayerZero
    {
        internal static void SetUpLayerZero()
        {
            List<GameObject> append = new List<GameObject>();
            GameObject append2 = GetFrontGround();
            append2.vLocation = new Vector2(0, 19);
            append.Add(append2);
        }
        internal static AnimatedGameObject GetCampFire()
        {
            AnimatedGameObject campfire = new AnimatedGameObject();
            campfire.vLocation = new Vector2(0, 0);
            campfire.DrawRect = new Rectangle(56, 17, 23, 23);
            campfire.SetUpAnimation(campfire.DrawRect, 4, true,0.2f,0.2f, Game1.Rnd);
            return campfire;
        }
        internal static GameObject GetFrontGround()
        {
            AnimatedGameObject anim = new AnimatedGameObject();
            anim.DrawRect = new Rectangle(0, 245, 512, 21);
            anim.SetUpAnimation(anim.DrawRect, 2, true, 0.2f, 0.2f,Game1.Rnd);
            return anim;
        }
        internal static Vector2 GetFireFlySpawn()
        {
            // Random.Next excludes its upper bound, so X falls in -151..150 and Y in -113..-1.
            Vector2 Point = new Vector2(Game1.Rnd.Next(-151, 151), Game1.Rnd.Next(-113, 0));
            return Point;
        }
        internal static Vector2 GetFireFlyForTunnelOfTimeSpawn()
        {
            // A tight box: X in -3520..-3516 and Y in -70..-51.
            Vector2 Point = new Vector2(Game1.Rnd.Next(-3520, -3515), Game1.Rnd.Next(-70, -50));
            return Point;
        }
        internal static Vector2 GetGreenStarSpawn()
        {
            // The negation binds before the multiply. Example: with a reference width of 1920, X
            // spans -19200..5759 and Y spans -1000..-501.
            Vector2 Spawn = new Vector2(Game1.Rnd.Next(-(int)System.Math.Round(Sengine.ReferenceScreenRes.X)*10, (int)System.Math.Round(Sengine.ReferenceScreenRes.X)*3), Game1.Rnd.Next(-1000, -500));
            return Spawn;
        }      
        internal static Vector2 GetBlueStarSpawn()
        {
            // Symmetric box of five screen widths each way, with Y in -3000..-301.
            Vector2 Spawn = new Vector2(Game1.Rnd.Next(-(int)System.Math.Round(Sengine.ReferenceScreenRes.X) * 5, (int)System.Math.Round(Sengine.ReferenceScreenRes.X) * 5), Game1.Rnd.Next(-3000, -300));
            return Spawn;
        }
        internal static Vector2 GetStarSpawn()
        {
            // The widest box: from -15 to 13 screen widths across, and from -12000 to -701
            // vertically.
            Vector2 Spawn = new Vector2(Game1.Rnd.Next(-(int)System.Math.Round(Sengine.ReferenceScreenRes.X) * 15, (int)System.Math.Round(Sengine.ReferenceScreenRes.X)*13), Game1.Rnd.Next(-12000, -700));
            return Spawn;
        }
    }
}
