/*
 * Runs one scenery layer as a pool of world pieces with one of three behaviours: a spawner that
 * recycles pieces as the world origin scrolls, one stretched sky piece, or one tiled ground piece.
 * SetNewType must run before update or draw, because it stores the data getter, depth range and
 * behaviour, and may replace the pool with a single piece. Spawned pool pieces are registered with
 * a z-depth sorter. Its DrawOrder list drives both the update loop, which drops finished pieces,
 * and the draw loop.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using System.Collections.Generic;
using System.Linq;
using FendeMex.Game.World;
using FendeMex.LandBattles.LandBattleEnvironmentData;
using FendeMex.LandBattles.LandBattleWorld.PieceTypes;

namespace FendeMex.LandBattles.LandBattleWorld
{
    class WorldLayerManager
    {
        /// <summary>
        /// Holds the indices of the spawned pieces in draw order; the spawner adds to it and the
        /// update loop removes from it.
        /// </summary>
        ZDepthDrawSorter zdepthdrawsorter;
        List<WorldPieceBase> ElementsInThisLayer;
        /// <summary>
        /// World X position where the next piece is placed. SetUpNewPiece advances it by ref each
        /// time a piece spawns.
        /// </summary>
        float NextSpawnPoint;
        LayerGetterBase data_Getter;
        int MinGap, MaxGap, GapSet;
        bool Active;
        float DepthMin, DepthMax;
        int PieceType;
        WorldLayerBehaviourType worldayertype;
        float HorizonHeight;
        float Scale;
        bool HasForcedSpawnPointToPopulate;
        int VerticalOriginShiftMin, VerticalOriginShiftMax;

        /// <summary>
        /// NumberToCreate sets the pool size, and therefore the largest number of pieces this layer
        /// can show at once.
        /// </summary>
        public WorldLayerManager(int NumberToCreate, float _Scale, float _HorizonHeight, bool _ForceCoverScreen = true)
        {
            HasForcedSpawnPointToPopulate = _ForceCoverScreen;
            Scale = _Scale;
            HorizonHeight = _HorizonHeight;
            zdepthdrawsorter = new ZDepthDrawSorter();
            NextSpawnPoint = 0;
            ElementsInThisLayer = new List<WorldPieceBase>();
            for (int i = 0; i < NumberToCreate; i++)
            {
                WorldPieceBase world = new WorldPieceBase(_Scale);
                ElementsInThisLayer.Add(world);
            }
        }

        /// <summary>
        /// Sets how the layer behaves for a battle. Call it before UpdateLayerManager and
        /// DrawLayerManager, since both read the fields and the list set here.
        /// </summary>
        public void SetNewType(LayerGetterBase datagetter, int _PieceType, bool ThisLayerActive, float __DepthMin, float _DepthMax, Vector3 Tint, int GapSet, WorldLayerBehaviourType behaviour, int _MinGap, int _MaxGap, int _VerticalOriginShiftMin, int _VerticalOriginShiftMax)
        {
            PieceType = _PieceType;
            data_Getter = datagetter;
            Active = ThisLayerActive;
            DepthMin = __DepthMin;
            DepthMax = _DepthMax;
            worldayertype = behaviour;
            MinGap = _MinGap;
            MaxGap = _MaxGap;
            VerticalOriginShiftMin = _VerticalOriginShiftMin;
            VerticalOriginShiftMax = _VerticalOriginShiftMax;

            if (HasForcedSpawnPointToPopulate)
            {
                //the spawnpoint works ok at a fixed depth. looks fine.
                NextSpawnPoint = Sengine.WorldOriginandScale.X - ((1 / (1 - DepthMax)) * Sengine.WorldOriginandScale.Z) * Sengine.ReferenceScreenRes.X;
                HasForcedSpawnPointToPopulate = true;
            }

            // Spawner layers created without forced cover start one reference-screen-width
            // (divided by Z) left of zero.
            if (worldayertype == WorldLayerBehaviourType.NoDistanceDraw || worldayertype == WorldLayerBehaviourType.DistanceDraw)
            {
                if (!HasForcedSpawnPointToPopulate)
                {
                    // The flag stays true after this, so a later SetNewType call on the same
                    // manager takes the depth-based branch above.
                    HasForcedSpawnPointToPopulate = true;
                    NextSpawnPoint = -(Sengine.ReferenceScreenRes.X / Sengine.WorldOriginandScale.Z);
                }
            }

            // The sky discards the pre-allocated pool and keeps only a single stretched piece at
            // index 0.
            if (behaviour == WorldLayerBehaviourType.Sky_rearstretch)
            {
                WorldPieceBase_Sky world = new WorldPieceBase_Sky(HorizonHeight, Scale, datagetter, PieceType, VerticalOriginShiftMin, VerticalOriginShiftMax);
                ElementsInThisLayer = new List<WorldPieceBase>();
                ElementsInThisLayer.Add(world);
            }
            else if (behaviour == WorldLayerBehaviourType.Ground_NoDistanceTiled)
            {
                WorldPiece_Tiled world = new WorldPiece_Tiled(HorizonHeight, Scale, data_Getter, PieceType);
                //NextSpawnPoint is **always** reset to the left of the screne start at a height of 0, when this layer tiles to reset
                //Cant use direct screen space, as runs off to wide on zslice screen.
                float Point = Sengine.WorldOriginandScale.X;
                // Point is a local copy, so setting up the tiled piece does not move
                // NextSpawnPoint.
                world.SetUpNewPiece(data_Getter, ref Point, GetDepth(), PieceType, MinGap, MaxGap, HorizonHeight, VerticalOriginShiftMin, VerticalOriginShiftMax);
                // Overwrites what SetUpNewPiece placed, pinning the tile's origin to the world
                // origin X.
                world.DrawOrigin.X = 0;
                world.vLocation.X = Sengine.WorldOriginandScale.X;
                // As with the sky, the tiled ground keeps a single piece at index 0, which the
                // update and draw paths index directly.
                ElementsInThisLayer = new List<WorldPieceBase>();
                ElementsInThisLayer.Add(world);
            }
        }

        /// <summary>
        /// Does nothing for inactive layers or for behaviour types not listed.
        /// </summary>
        public void UpdateLayerManager(float DeltaTime)
        {
            if(Active)
            {
                if (worldayertype == WorldLayerBehaviourType.NoDistanceDraw || worldayertype == WorldLayerBehaviourType.DistanceDraw)
                {
                    UpdatePieceSpawner(DeltaTime);
                }
                else if (worldayertype == WorldLayerBehaviourType.Ground_NoDistanceTiled)
                {
                    // Index 0 exists here only because SetNewType replaced the list with the
                    // single tiled piece.
                    ElementsInThisLayer[0].UpdateWorldPieceBase(DeltaTime);
                }
                else if (worldayertype == WorldLayerBehaviourType.Sky_rearstretch)
                {
                    ElementsInThisLayer[0].UpdateWorldPieceBase(DeltaTime);
                }
            }
        }

        /// <summary>
        /// Random.Next excludes its upper bound. With DepthMin 0.2 and DepthMax 0.5 it picks an int
        /// from 20 to 49, giving 0.20 to 0.49. Equal bounds return that value, and a min above the
        /// max throws.
        /// </summary>
        float GetDepth()
        {
            float NewDepth = Game1.Rnd.Next((int)(DepthMin * 100), (int)(DepthMax * 100));
            NewDepth *= 0.01f;
            return NewDepth;
        }

        /// <summary>
        /// Fills gaps left behind as the world origin passes NextSpawnPoint, then updates the
        /// spawned pieces.
        /// </summary>
        void UpdatePieceSpawner(float DeltaTime)
        {
            //Spawning new items
            if (Sengine.WorldOriginandScale.X > NextSpawnPoint)
            {
                // Every piece placed in one frame shares this single depth.
                float NewDepth = GetDepth();
                bool HasPlaceABlock = false;

                for (int i = 0; i < ElementsInThisLayer.Count; i++)
                {
                    if (!HasPlaceABlock)
                    {
                        // SetUpNewPiece returns false for pieces still in use, so the loop takes
                        // the first free slots. When all 50 are busy, nothing spawns this frame.
                        if (ElementsInThisLayer[i].SetUpNewPiece(data_Getter, ref NextSpawnPoint, NewDepth, PieceType, MinGap, MaxGap, HorizonHeight, VerticalOriginShiftMin, VerticalOriginShiftMax))
                        {
                            HasPlaceABlock = true;

                            // Registers the new piece's index with the sorter, passing a list of
                            // the whole pool built for this call.
                            zdepthdrawsorter.AddNewEntryToList(i, ElementsInThisLayer.Cast<GameObject>().ToList());

                            // If the spawn point is still behind the origin after one piece, the
                            // loop keeps filling with the next free slot in the same frame;
                            // otherwise it stops.
                            if (Sengine.WorldOriginandScale.X > NextSpawnPoint)
                            {
                                HasPlaceABlock = false;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // Walks DrawOrder backwards so that removing entry k does not shift entries not yet
            // visited.
            for (int k = (zdepthdrawsorter.DrawOrder.Count - 1); k > -1; k--)
            {
                bool Remove = ElementsInThisLayer[zdepthdrawsorter.DrawOrder[k]].UpdateWorldPieceBase(DeltaTime);

                if (Remove)
                {
                    // A piece reports true only once, as it goes inactive, so its index leaves the
                    // draw order at the same moment.
                    zdepthdrawsorter.RemoveEntryFromListByZDepthListIndex(k);
                }
            }
        }

        /// <summary>
        /// Unlike the update, drawing does not check Active. Spawner layers draw only the indices
        /// in the sorter's order; the sky and tiled layers draw their single piece.
        /// </summary>
        public void DrawLayerManager(SpriteBatch pointspritebatch)
        {
            if (worldayertype == WorldLayerBehaviourType.NoDistanceDraw || worldayertype == WorldLayerBehaviourType.DistanceDraw)
            {
                for (int i = 0; i < zdepthdrawsorter.DrawOrder.Count; i++)
                {
                    ElementsInThisLayer[zdepthdrawsorter.DrawOrder[i]].DrawWorldPieceBase(pointspritebatch);
                }
            }
            else if (worldayertype == WorldLayerBehaviourType.Sky_rearstretch || worldayertype == WorldLayerBehaviourType.Ground_NoDistanceTiled)
            {
                ElementsInThisLayer[0].DrawWorldPieceBase(pointspritebatch);
            }
        }
    }
}
