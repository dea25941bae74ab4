/*
 * A reusable background piece: a layer manager claims it through SetUpNewPiece, and it stays
 * active until the distant-object manager reports it should be removed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Game.World;

namespace FendeMex.LandBattles.LandBattleWorld
{
    class WorldPieceBase : SEngine.GameObject
    {
        public Texture2D SpriteSheetToDrawWith;
        /// <summary>
        /// Marks the slot as in use; only an inactive piece can be set up again.
        /// </summary>
        bool Active;
        int MaxGap;

        public WorldPieceBase(float _Scale)
        {
            Active = false;
            scale = _Scale;
        }

        /// <summary>
        /// Returns false and changes nothing if the piece is already in use. Otherwise the getter
        /// picks the sprite, source rectangle, origin and possibly new gap bounds, and the piece is
        /// placed at NewDepth while NextSpawnPoint is advanced.
        /// </summary>
        public bool SetUpNewPiece(FendeMex.LandBattles.LandBattleEnvironmentData.LayerGetterBase datagetter, ref float NextSpawnPoint, float NewDepth, int PieceClass, int MinGap, int MaxGap, float HorizonHeight, int MinVerticalOffset, int MaxVerticalOffset)
        {
            bool Spawned = false;

            if (!Active)
            {
                Active = true;
                Spawned = true;
           
                Rectangle Rect = datagetter.GetLayerItem(PieceClass, ref SpriteSheetToDrawWith, ref DrawOrigin, ref MinGap, ref MaxGap, MinVerticalOffset, MaxVerticalOffset);
                DistantLayerdObjectManager.SetNewObjectAtDistance(this, ref NextSpawnPoint, Rect, NewDepth, MinGap, MaxGap, HorizonHeight, true);
               
                return Spawned;
            }
            return Spawned;
        }

        /// <summary>
        /// Returns true only on the frame the piece is removed; the piece is then inactive and free
        /// for the spawner to reuse.
        /// </summary>
        public virtual bool UpdateWorldPieceBase(float DeltaTime)
        {
            bool Remove = false;

            if (Active)
            {
                Remove=DistantLayerdObjectManager.UpdateDistantLayerdObjectManagerGameObject(this);

                if (Remove)
                {
                    Active = false;
                }
            }
            return Remove;
        }

        public virtual void DrawWorldPieceBase(SpriteBatch pointspritebatch)
        {
            WorldOffsetDistanceDraw(pointspritebatch, SpriteSheetToDrawWith, true, false, true, false, 1f, 0f, 0f);
        }
    }
}
