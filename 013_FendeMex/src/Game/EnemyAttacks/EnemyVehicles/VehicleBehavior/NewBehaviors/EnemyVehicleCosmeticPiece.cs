/*
 * Keeps a separate decorative sprite in step with its parent enemy vehicle. Each update copies the
 * parent's position. Unless the piece is slicing, it also refetches its draw rectangle and origin
 * from the cosmetic rect table whenever the parent's frame or the current behavior has changed;
 * the table is keyed by vehicle type, piece index, parent frame and behavior.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
using static FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.BehaviorList;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors
{
    class EnemyVehicleCosmeticPiece : AnimatedGameObject
    {
        float DrawOriginYOrig = 0;
        public int m_Index = 0;
        /// <summary>
        /// Parent frame last used to fetch DrawRect; comparing against it means lookups happen only
        /// when the frame changes.
        /// </summary>
        int m_mySavedFrame = 0;
        ENEMY_VEHICLE_TYPE m_ParentVehicleType;
        public Texture2D m_TextureToDraw;
        public bool CosmeticSlicingDown = false;
        public bool CosmeticSlicingUp = false;
        bool CanCollectY;
        bool CanContinueSlicingDown;
        float ParentYSave;
        Rectangle RectSave;
        /// <summary>
        /// Behavior the current DrawRect belongs to; it starts as None, so the first update with
        /// any other behavior triggers a lookup.
        /// </summary>
        BehaviorType m_currentBehaviorType;
        public bool IsAtBase = false;
        public bool m_IsPeak = false;
        public EnemyVehicleCosmeticPiece(ENEMY_VEHICLE_TYPE _ParentVehicleType, Vector3 Colour, int index, bool DrawsAtBase = false, bool IsPeak = false) : base()
        {
            m_Index = index;
            m_ParentVehicleType = _ParentVehicleType;
            m_TextureToDraw = EnemyVehicleTextureData.GatherCosmeticTexture2D(_ParentVehicleType, index);
            CosmeticSlicingDown = false;
            CanCollectY = true;
            CanContinueSlicingDown = true;
            CosmeticSlicingUp = false;
            m_currentBehaviorType = BehaviorType.None;
            scale = SceneData.PixelScale;
            IsAtBase = DrawsAtBase;
            m_IsPeak = IsPeak;
        }

        public void Update(float deltaTime, EnemyVehicle m_ParentReference, BehaviorType currentBehaviorType)
        {
            // While either slicing flag is set the draw rectangle is left alone and only the
            // position follows the parent.
            if (CosmeticSlicingDown == false && CosmeticSlicingUp == false)
            {
                if (m_ParentReference.Frame != m_mySavedFrame || m_currentBehaviorType != currentBehaviorType)
                {
                    // A behavior switch is taken up only while the parent frame is still inside
                    // its frame count.
                    if (m_currentBehaviorType != currentBehaviorType && m_ParentReference.Frame < m_ParentReference.GetMaxFrames())
                    {
                        Vector2 DrawOrigin = Vector2.Zero;
                        DrawRect = EnemyVehicleDrawRectData.GatherCosmeticDrawRect(m_ParentVehicleType, m_Index, m_ParentReference.Frame, currentBehaviorType, ref  DrawOrigin);
                        this.DrawOrigin = DrawOrigin;
                        m_currentBehaviorType = currentBehaviorType;
                        vLocation = m_ParentReference.vLocation;
                    }

                    // A frame count of zero still allows a lookup. Once the frame reaches a
                    // nonzero count, m_mySavedFrame is no longer updated.
                    if (m_ParentReference.Frame < m_ParentReference.GetMaxFrames() || m_ParentReference.GetMaxFrames() == 0)
                    {
                        Vector2 DrawOrigin = Vector2.Zero;
                        DrawRect = EnemyVehicleDrawRectData.GatherCosmeticDrawRect(m_ParentVehicleType, m_Index, m_ParentReference.Frame, currentBehaviorType, ref  DrawOrigin);
                        this.DrawOrigin = DrawOrigin;
                        m_mySavedFrame = m_ParentReference.Frame;
                        vLocation = m_ParentReference.vLocation;
                    }
                    else
                        vLocation = m_ParentReference.vLocation;
                }
            }
            // Position is copied on every call, whatever the slicing or frame state.
            vLocation = m_ParentReference.vLocation;
        }
    }
}
