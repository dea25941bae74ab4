/*
 * Pooled explosion sprite. TryToMakeNewExplosion claims it only while it is inactive and loads
 * either a hit-a-guy animation or a destroyed-projectile animation from ObjectData_Getter.
 * UpdateExplosions frees it again once the one-shot animation reports it is done. The location is
 * stored relative to the boat and offset by the boat's position at draw time, so explosions travel
 * with the boat.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Newtonsoft.Json;
using SEngine;
using FendeMex.Game.EnemyAttacks;
using FendeMex.Game.EnemyAttacks.Projectiles;
using FendeMex.TownMenu;

namespace FendeMex.Game.EnemyAttacks.Explosions
{
    internal class Explosion : AnimatedGameObject
    {
        /// <summary>
        /// Returns true only if this instance was free and has now started playing. A busy instance
        /// is left as it is and returns false, which tells the pool to try the next slot.
        /// </summary>
        public bool TryToMakeNewExplosion(Vector2 LocationForExplosioninWorldSpace, bool IsGuyInBoat, EnemyProjectileType enemyprojectilestype)
        {
            bool ReturnBool = false;
            // Scale is refreshed on every call, even when the instance is busy and nothing else
            // changes.
            scale = SceneData.PixelScale;
            if (!bActive)
            {
                PlayOnlyOnce = true;
                vLocation = LocationForExplosioninWorldSpace;
                bActive = true;
                ReturnBool = true;

                if (IsGuyInBoat)
                {
                    ObjectData objdata = ObjectData_Getter.GetObjectData_HitViking(enemyprojectilestype);
                    SetUpAnimation(objdata.m_DrawRect, objdata.m_AnimationFrameCount, false, objdata.m_MinAnimationFrameRate, objdata.m_MaxAnimationFrameRate, Game1.Rnd, false, 0);
                    SetDrawOriginToCentre();
                    // Replaces the centred Y with the frame height, so the sprite sits on the
                    // impact point by its bottom edge while staying centred horizontally.
                    DrawOrigin.Y = DrawRect.Height;
                }
                else
                {
                    ObjectData objdata = ObjectData_Getter.GetObjectData_Destroyed(enemyprojectilestype);
                    SetUpAnimation(objdata.m_DrawRect, objdata.m_AnimationFrameCount, false, objdata.m_MinAnimationFrameRate, objdata.m_MaxAnimationFrameRate, Game1.Rnd, false, 0);
                    SetDrawOriginToCentre();
                    DrawOrigin.Y = DrawRect.Height;
                }
            }

            return ReturnBool;
        }

        public void UpdateExplosions(float DeltaTime)
        {
            if (bActive == true)
                if (base.UpdateAnimation(DeltaTime))
                {
                    // When the base animation update returns true, the slot becomes free for the
                    // next request.
                    bActive = false;
                }
        }

        public void DrawExplosion(SpriteBatch pointspritebatch, Vector2 BoatPosition)
        {
            if (bActive)
                this.WorldOffsetDraw(pointspritebatch, AssetContainer.SpriteSheet2, vLocation + BoatPosition, scale, 0);
        }
    }
}
