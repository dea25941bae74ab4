/*
 * Builds the beach battle's water and inland ground from repeated sprite tiles. SeaManager lines
 * up 21 animated water strips leftwards from the shore point and forwards update, colour and draw
 * calls to each. Each Beach_Water flips between two source frames on a timer, using a counter
 * shared by every strip. LandAfterBeach tiles ground pieces, and optionally a top edge, from a
 * given X to the shore end point, and draws them from whichever sheet its lookups chose.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System.Collections.Generic;
using FendeMex.BeachBattle.EnvironmentData;
using FendeMex.TownMenu;

namespace FendeMex.BeachBattle.RandomizedBeachEnvironment
{
    class Beach_Water : GameObject
    {
        /// <summary>
        /// Static, so every water strip shares one frame counter, and each new strip resets it to
        /// 0.
        /// </summary>
        internal static int SeaFrame;
        /// <summary>
        /// Starts at 0, so the first UpdateSea swaps frames straight away.
        /// </summary>
        float Timer;

        Rectangle BaseRect;
        public Beach_Water(BeachWaterType bwt = BeachWaterType.ClearBlue)
        {
            BaseRect = BeachEnvironmentData.GetWaterRect(bwt);
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            // Overrides the centred vertical origin, placing it FloorHeight pixels above the
            // rectangle's bottom.
            DrawOrigin.Y = DrawRect.Height - SceneData.FloorHeight;

            // SeaManager overwrites this X when it lines the strips up.
            vLocation.X = 4600;
            SeaFrame = 0;
            DrawRect = BaseRect;
        }
        public void UpdateSea(float DeltaTime)
        {
            Timer -= DeltaTime;
            if (Timer < 0)
            {
                // Random.Next with equal bounds returns that bound, so the interval is always 40 ×
                // 0.01 = 0.4 seconds.
                Timer = Game1.Rnd.Next(40, 40);
                Timer *= 0.01f;

                // Strips ticking on the same frame share the counter and alternate. The first sees
                // 0 and uses the base rectangle, the next sees 1 and moves to X 257, and the next
                // sees 2, resets and uses the base again. With 21 strips the counter ends at 1, so
                // the pattern flips on the next tick.
                if (SeaFrame > 1)
                {
                    SeaFrame = 0;
                }

                if (SeaFrame == 0)
                {
                    DrawRect = BaseRect;
                }
                else
                {
                    // Only X changes, so the second frame keeps the base rectangle's Y, width and
                    // height.
                    DrawRect.X = 257;
                }
                SeaFrame++;
            }
        }

        public void DrawSea(SpriteBatch pointspritebatch)
        {
            // Always the first sheet, whatever water type set the rectangle.
            WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands, vLocation, scale, 0);
        }
    }

    class LandAfterBeach
    {
        List<GameObject> pieces;

        List<GameObject> Toppieces;
        /// <summary>
        /// One sheet selector shared by the ground and top-edge lookups. Both may overwrite it
        /// through ref, so the value left by the last lookup picks the sheet for both lists.
        /// </summary>
        EnvironmentData.TEXTUREToDrawWith texturetouse;
        bool SkipTopEdge;
        public LandAfterBeach(float XPosition, EnvironmentData.BattleFieldGroundType battlefieldgroundtype, EnvironmentData.BattleFieldTopEdgeType topedgetype)
        {
            texturetouse = EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands;
            float StartX = XPosition;
            pieces = new List<GameObject>();

            // Tiles from XPosition until a piece would start at or past ShoreEndPoint, adding each
            // piece's scaled width. A 125-wide piece at scale 4 places pieces at X, X+500, X+1000,
            // and the last can reach beyond the end point. The lookup must give a positive width
            // for the loop to end.
            while (StartX < BeachBattleManager.ShoreEndPoint)
            {
                GameObject prefab = new GameObject();
                prefab.scale = SceneData.PixelScale;

                prefab.DrawRect = EnvironmentData.LayerPiecesData.GetrectForGroundType(battlefieldgroundtype, ref texturetouse);

                prefab.vLocation.X = StartX;
                // Ground pieces get Y + 2; top-edge pieces get no such offset.
                prefab.vLocation.Y += 2;

                pieces.Add(prefab);

                StartX += prefab.scale * prefab.DrawRect.Width;
            }

            // The top-edge row starts at the same X as the ground row.
            StartX = XPosition;

            SkipTopEdge = false;
            // With None, Toppieces stays null, and the draw code checks SkipTopEdge before
            // touching it.
            if (topedgetype == EnvironmentData.BattleFieldTopEdgeType.None)
            {
                SkipTopEdge = true;
            }

            if (SkipTopEdge == false)
            {
                Toppieces = new List<GameObject>();
                while (StartX < BeachBattleManager.ShoreEndPoint)
                {
                    GameObject prefab = new GameObject();
                    prefab.scale = SceneData.PixelScale;
                    prefab.DrawRect = EnvironmentData.LayerPiecesData.GetBattleFieldTopEdgeType(topedgetype, ref prefab.DrawOrigin, ref texturetouse);
                    prefab.vLocation.X = StartX;

                    Toppieces.Add(prefab);

                    StartX += prefab.scale * prefab.DrawRect.Width;
                }
            }
        }
        public void DrawLandAfterBeach(SpriteBatch pointspritebatch)
        {
            switch (texturetouse)
            {
                case TEXTUREToDrawWith.Tex_VikingIslands:

                    {
                        foreach (GameObject g in pieces)
                        {
                            g.WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands);
                        }

                        break;
                    }
                case TEXTUREToDrawWith.Tex_VikingIslands3:
                    {
                        foreach (GameObject g in pieces)
                        {
                            g.WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands3);
                        }
                        break;
                    }
                case TEXTUREToDrawWith.EV_Tex_EventSheet:
                    {
                        foreach (GameObject g in pieces)
                        {
                            g.WorldOffsetDraw(pointspritebatch, AssetContainer.EventSheet1);
                        }
                        break;
                    }

                default:
                    {

                        foreach (GameObject g in pieces)
                        {
                            g.WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands2);
                        }
                        break;
                    }
            }
            // The top edge is drawn after the ground, so it appears over it.
            if (SkipTopEdge == false)
            {
                switch (texturetouse)
                {
                    case TEXTUREToDrawWith.Tex_VikingIslands:

                        {
                            foreach (GameObject g in Toppieces)
                            {
                                g.WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands);
                            }

                            break;
                        }
                    case TEXTUREToDrawWith.Tex_VikingIslands3:
                        {
                            foreach (GameObject g in Toppieces)
                            {
                                g.WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands3);
                            }
                            break;
                        }
                    case TEXTUREToDrawWith.EV_Tex_EventSheet:
                        {
                            foreach (GameObject g in Toppieces)
                            {
                                g.WorldOffsetDraw(pointspritebatch, AssetContainer.EventSheet1);
                            }
                            break;
                        }

                    default:
                        {

                            foreach (GameObject g in Toppieces)
                            {
                                g.WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands2);
                            }
                            break;
                        }
                }
            }
        }
    }

    class SeaManager
    {
        List<Beach_Water> beachwater;
        public SeaManager(BeachWaterType beachwatertype)
        {
            // Each strip sits half of 512 × PixelScale, that is 256 × PixelScale, left of the
            // previous one. This equals the scaled width of the 256-pixel water rectangles, so
            // they sit edge to edge.
            float spriteLength = 512 * SceneData.PixelScale;
            float StartX = BeachBattleManager.ShorePoint;

            beachwater = new List<Beach_Water>();

            // The inclusive bound gives 21 strips; the last starts at ShorePoint − 20 × 256 ×
            // PixelScale.
            for (int i = 0; i <= 20; i++)
            {
                Beach_Water newSea = new Beach_Water(beachwatertype);
                newSea.vLocation.X = StartX;
                StartX -= spriteLength / 2;

                beachwater.Add(newSea);
            }
        }
        /// <summary>
        /// Forwards the same time and colour to every strip's SetColours, and UpdateColours
        /// forwards each call's DeltaTime to every strip.
        /// </summary>
        public void SetBeachColours(float Time, Vector3 Colour)
        {
            foreach (Beach_Water sea in beachwater)
            {
                sea.SetColours(true, Time, 0, 0, 0, Colour.X, Colour.Y, Colour.Z);
            }
        }
        public void UpdateColours(float DeltaTime)
        {
            foreach (Beach_Water sea in beachwater)
            {
                sea.UpdateColours(DeltaTime);
            }
        }

        public void Updatebeachwater(float DeltaTime)
        {
            foreach (Beach_Water sea in beachwater)
            {
                sea.UpdateSea(DeltaTime);
            }
        }

        public void Drawbeachwater(SpriteBatch pointspritebatch)
        {
            foreach (Beach_Water sea in beachwater)
            {
                sea.DrawSea(pointspritebatch);

            }
        }
    }
}
