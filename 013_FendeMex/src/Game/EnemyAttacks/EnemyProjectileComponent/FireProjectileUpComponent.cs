/*
 * Moves an enemy projectile straight along its direction until its sprite is fully above the top
 * of the screen. It then waits a random 1 to 2 time units before setting ReadyToEnd. Initialize
 * stores the parent and its starting motion and must run before any update, because the update
 * dereferences the parent. Reset drops the parent and flags the component for deletion.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;
using FendeMex.Utility;

namespace FendeMex.Game.EnemyAttacks.EnemyProjectileComponent
{
    class FireProjectileUpComponent
    {
        public bool FlagForDeletion
        {
            get { return m_FlagForDeletion; }
            set { m_FlagForDeletion = value; }
        }

        public bool ReadyToEnd
        {
            get { return m_ReadyToEnd; }
            set { m_ReadyToEnd = value; }
        }
        public FireProjectileUpComponent()
        {
        }

        public void Initialize(EnemyProjectile parent, Vector2 startLocation, Vector2 directionNormalized, float speed, float rotation)
        {
            m_FlagForDeletion = false;
            m_ParentReference = parent;

            m_ParentReference.vLocation = startLocation;
            m_ParentReference.DirectionNormalized = directionNormalized;
            m_ParentReference.DirectionNormalized.Normalize();
            m_ParentReference.Speed = speed;
            m_ParentReference.IsGoingUpwards = true;

            m_ParentReference.Rotation = rotation;

            // This delay counts down only after the projectile has left the screen, and it uses
            // the same units as deltaTime.
            m_LifeTime = UtilityFunction.GetRandomFloatRange(1.0f, 2.0f);

            m_ReadyToEnd = false;
        }

        public void Reset()
        {
            m_ParentReference = null;
            m_FlagForDeletion = true;
        }

        public void UpdateFireProjectileUpComponent(float deltaTime)
        {
            var newLocation = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(m_ParentReference);

            // The threshold is the sprite's scaled height above the top edge. For example, a
            // 32-pixel rect at scale 2 must reach a screen Y below -64. Once there, the projectile
            // stops moving and only the delay counts down.
            if (newLocation.Y < -(m_ParentReference.DrawRect.Height * m_ParentReference.scale))
            {
                if (m_LifeTime <= 0)
                {
                    m_ReadyToEnd = true;
                }
                else
                {
                    m_LifeTime -= deltaTime;
                }
            }
            else
            {
                m_ParentReference.vLocation += (m_ParentReference.DirectionNormalized * m_ParentReference.Speed * deltaTime);
            }
        }

        private bool m_FlagForDeletion = false;
        private EnemyProjectile m_ParentReference = null;
        private float m_LifeTime = 0.0f;

        private bool m_ReadyToEnd = false;
    }
}
