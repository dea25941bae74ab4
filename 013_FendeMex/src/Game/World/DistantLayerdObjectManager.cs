/*
 * Places a distant scenery GameObject on the horizon and later reports when it has left the
 * screen. SetNewObjectAtDistance sets the object's depth, draw rect and location, activates it and
 * advances the caller's NextSpawnPoint through the ref parameter.
 * UpdateDistantLayerdObjectManagerGameObject deactivates the object once it is off screen and
 * returns true, so the caller can place it again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.World
{
    class DistantLayerdObjectManager
    {
        internal static void SetNewObjectAtDistance(SEngine.GameObject newObjectToSetUp, ref float NextSpawnPoint, Rectangle DrawRectForThisPiece, float ZDepthForNewPiece, float SpawnGapMin, float SpawnGapMax, float HorizonHeight, bool UseMendedTilingMethod_ToGetOverWTFYouWroteBefore = false)
        {
            if (UseMendedTilingMethod_ToGetOverWTFYouWroteBefore)
            {
                //GetBehindTheCameraBasically
                float NextSpawnPoint_BehindTheCamera = NextSpawnPoint;

                newObjectToSetUp.SetZDepth(ZDepthForNewPiece);

                NextSpawnPoint = NextSpawnPoint_BehindTheCamera;
                newObjectToSetUp.DrawRect = DrawRectForThisPiece;
                newObjectToSetUp.bActive = true;

                // This is the object's width (DrawRect width times scale) expressed at its depth.
                // It offsets this object and also spaces out the next one.
                float InverseScale = SEngine.RenderMath.GetThisObjectWidthAsZDepth(newObjectToSetUp.DrawRect.Width * newObjectToSetUp.scale, newObjectToSetUp.GetZDepth());

                NextSpawnPoint += InverseScale;

                // The bounds are scaled by 100 and truncated, and the result is scaled by 0.001.
                // For example, gaps of 0.2 and 0.85 at scale 1 give Next(20, 85), so the gap is
                // about 0.02 to 0.085.
                NextSpawnPoint += Game1.Rnd.Next(((int)(SpawnGapMin * newObjectToSetUp.scale * 100)), ((int)(SpawnGapMax * newObjectToSetUp.scale * 100))) * 0.001f;

                // X uses the start value saved before the advance, so the random gap only moves
                // the next object, not this one.
                newObjectToSetUp.vLocation = new Vector2(NextSpawnPoint_BehindTheCamera + InverseScale + (SEngine.Sengine.ReferenceScreenRes.X * 0.5f) * (1.0f / newObjectToSetUp.ZDepth_Inverted) / SEngine.Sengine.WorldOriginandScale.Z, HorizonHeight);
            }
            else
            {
                newObjectToSetUp.SetZDepth(ZDepthForNewPiece);


                NextSpawnPoint = SEngine.Sengine.WorldOriginandScale.X;

                newObjectToSetUp.DrawRect = DrawRectForThisPiece;
                newObjectToSetUp.DrawOrigin = new Vector2(newObjectToSetUp.DrawRect.Width, newObjectToSetUp.DrawRect.Height);

                newObjectToSetUp.bActive = true;

                float InverseScale = SEngine.RenderMath.GetThisObjectWidthAsZDepth(newObjectToSetUp.DrawRect.Width * newObjectToSetUp.scale, newObjectToSetUp.GetZDepth());

                // Here the bounds are the depth width times the gaps, and the whole-number result
                // is added without scaling. For example, a width of 100 with gaps of 0.3 and 0.8
                // gives Next(30, 80).
                NextSpawnPoint += Game1.Rnd.Next(((int)(InverseScale * SpawnGapMin)), ((int)(InverseScale * SpawnGapMax)));

                // Height comes from WorldData.OceanHorizonHeight, and X starts from the world
                // origin rather than from NextSpawnPoint.
                newObjectToSetUp.vLocation = new Vector2(SEngine.Sengine.WorldOriginandScale.X + InverseScale + (SEngine.Sengine.ReferenceScreenRes.X * 0.5f) * (1.0f / newObjectToSetUp.ZDepth_Inverted) / SEngine.Sengine.WorldOriginandScale.Z, WorldData.OceanHorizonHeight);
            }
        }


        internal static bool UpdateDistantLayerdObjectManagerGameObject(SEngine.GameObject go)
        {
            bool ReadyToReplace = false;

            Vector2 WorldLocationInScreenSpace = SEngine.RenderMath.TranslateWorldOffsetDistanceToScreenSpace(go, true);
            // Only the translated location point is tested. A negative screen X deactivates the
            // object and frees it for reuse.
            if (WorldLocationInScreenSpace.X < 0)
            {
                ReadyToReplace = true;
                go.bActive = false;
            }

            return ReadyToReplace;
        }


    }
}
