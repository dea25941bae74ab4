/*
 * Lowers a vehicle into the sea and ends once the parent's m_IsFinishedSlicing flag turns true,
 * optionally after a delay. By default the vehicle moves down one unit per update; after
 * UseLerpForRise it instead lerps toward a target below its starting Y. With height cancel on, the
 * vehicle and its cosmetics are hidden once they are deep enough, and StateOnEnd restores cosmetic
 * alpha.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.VehicleStates.ActionList
{
    class SinkIntoSeaWithSlicing : EnemyVehicleState
    {

        EnemyVehicle m_ParentReference;
        bool m_UseDelay = false;
        bool m_SinkHasFinished = false;
        public bool m_UseLerpForSink = false;
        bool UseHeightCancel = false;
        float m_DelayTimer = 0.0f;
        float DelayTimerSave = 0.0f;
        float m_LerpSpeedOut = 0.0f;
        float m_LerpSpeedIn = 0.0f;
        float m_LerpTime = 0.0f;
        float startingY;
        ENEMY_VEHICLE_BODY_TYPE m_VehicleBodyType;
        int DrawRectHeight;
        Rectangle RectSave;
        EnemyVehicleBehaviorBase m_BaseVehicle;
        Vector2 m_DrawOrg;
        Rectangle m_SinkRect;

        public SinkIntoSeaWithSlicing(ENEMY_VEHICLE_BODY_TYPE VehicleBodyType, int IntededDrawRectHeight,
            EnemyVehicleBehaviorBase _Base, bool UseDelay, Vector2 DrawOrg, Rectangle SinkRect, float DelayTimer = 0.0f,
            bool _UseHeightCancel = false) : base()
        {
            m_UseDelay = UseDelay;
            m_DelayTimer = DelayTimer;
            DelayTimerSave = DelayTimer;
            DrawRectHeight = IntededDrawRectHeight;
            m_VehicleBodyType = VehicleBodyType;
            m_SinkHasFinished = false;
            m_BaseVehicle = _Base;
            m_DrawOrg = DrawOrg;
            m_SinkRect = SinkRect;
            UseHeightCancel = _UseHeightCancel;
        }

        public override void StateOnStart(EnemyVehicle parent, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager)
        {
            m_ParentReference = parent;

            m_ParentReference.IsAnimating = false;

            // A zero DrawOrg means none was given, so the bottom-centre of the current DrawRect is
            // used.
            if (m_DrawOrg != Vector2.Zero)
                m_ParentReference.DrawOrigin = m_DrawOrg;
            else
                m_ParentReference.DrawOrigin = new Vector2(m_ParentReference.DrawRect.Width / 2, m_ParentReference.DrawRect.Height);

            m_ParentReference.IsAnimating = false;
            m_ParentReference.FlipTargetable(true);
            // Cleared here so a flag left over from an earlier sink cannot end this one at once.
            m_ParentReference.m_IsFinishedSlicing = false;
            // startingY anchors both the lerp target and the height-cancel distance.
            startingY = m_ParentReference.vLocation.Y;
            RectSave = m_SinkRect;
            m_DelayTimer = DelayTimerSave;
            m_SinkHasFinished = false;
            m_BehaviorType = BehaviorList.BehaviorType.SinkIntoSeaWithSlicing;
        }

        public override void StateOnUpdate(float deltaTime, FendeMex.Game.GameBoat.ingame_BoatManager _BoatManager)
        {
            // Velocity is zeroed on every update, so the Y changes below are the state's only
            // movement.
            m_ParentReference.m_Velocity = Vector2.Zero;

            m_ParentReference.UpdateColours(deltaTime);

            if (m_UseLerpForSink == true)
            {
                // The target Y is startingY plus the scaled, screen-ratio-adjusted draw height
                // plus the origin Y. For example, height 100, scale 1.5, ratio 1 and origin Y 100
                // give startingY + 250. LerpFloat advances m_LerpTime and vLocation.Y through
                // their refs.
                LerpMath.LerpFloat(deltaTime, m_LerpSpeedOut, m_LerpSpeedIn, ref m_LerpTime, startingY + m_ParentReference.DrawRect.Height * m_ParentReference.scale / Sengine.ScreenRationReductionMultiplier.Y + m_ParentReference.DrawOrigin.Y, ref m_ParentReference.vLocation.Y);

                if (UseHeightCancel == true)
                {
                    // This check uses the unscaled draw height: with a height of 100 the vehicle
                    // is hidden once it has sunk more than 75 units.
                    if (m_ParentReference.vLocation.Y - startingY > m_ParentReference.DrawRect.Height * 0.75)
                    {
                        m_ParentReference.DrawRect = Rectangle.Empty;
                        m_ParentReference.fAlpha = m_ParentReference.fTargetAlpha = 0;

                        for (int i = 0; i < m_ParentReference.m_vehicleCosmetics.Count; i++)
                        {
                            m_ParentReference.m_vehicleCosmetics[i].fTargetAlpha = m_ParentReference.m_vehicleCosmetics[i].fAlpha = 0;
                        }

                    }
                }


                if (m_ParentReference.m_IsFinishedSlicing == true)
                {
                    m_SinkHasFinished = true;
                }
            }
            else
            {
                // A fixed step of one unit per update, independent of deltaTime.
                m_ParentReference.vLocation.Y += 1;

                if (m_ParentReference.m_IsFinishedSlicing == true)
                {
                    m_SinkHasFinished = true;
                }

            }

            if (m_SinkHasFinished == true)
            {
                if (m_UseDelay == true)
                {
                    if (m_DelayTimer > 0)
                        m_DelayTimer -= 1 * deltaTime;
                    else
                        m_Finished = true;
                }
                else
                    m_Finished = true;
            }
        }

        public override void StateOnEnd(EnemyVehicle parent)
        {
            // Cosmetics hidden by the height cancel are made fully visible again when the state
            // ends.
            for (int i = 0; i < m_ParentReference.m_vehicleCosmetics.Count; i++)
            {
                m_ParentReference.m_vehicleCosmetics[i].fAlpha = m_ParentReference.m_vehicleCosmetics[i].fTargetAlpha = 1.0f;
            }
        }
        /// <summary>
        /// Switches the sink to the lerp path, so call it before the state starts updating.
        /// LerpTime seeds the ref value that LerpFloat advances.
        /// </summary>
        public void UseLerpForRise(float LerpSpeedOut, float LerpSpeedIn, float LerpTime)
        {
            m_UseLerpForSink = true;
            m_LerpSpeedOut = LerpSpeedOut;
            m_LerpSpeedIn = LerpSpeedIn;
            m_LerpTime = LerpTime;
        }
    }
}
