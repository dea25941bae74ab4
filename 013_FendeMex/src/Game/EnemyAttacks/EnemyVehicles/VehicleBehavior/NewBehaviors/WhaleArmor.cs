/*
 * Armor cosmetic that rides on a whale host. After setup, each update turns the host's frame and
 * behavior state into a draw rectangle from EnemyVehicleDrawRectData (whale slot 1) and follows
 * the host's position at a fixed offset. The rectangle lookup runs only when the host's frame or
 * state changes, with savedframe and currState holding the last values seen. When its health
 * reaches zero it dies once, detaches from the host and sets its colour targets to half.
 */
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

using FendeMex;
using FendeMex.Game;
using FendeMex.Game.Camera;
using FendeMex.Game.GameBoat;

using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Whale;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors
{
    class WhaleArmor : EnemyVehicleEquipment
    {
        public bool IsAtBase;
        private ENEMY_VEHICLE_BODY_TYPE m_VehicleBodyType;
        /// <summary>
        /// Added to the host's location every update, placing the armor 15 units left of and above
        /// the host's anchor.
        /// </summary>
        private Vector2 _Offset;
        public bool m_IsPeak;

        private BehaviorList.BehaviorType currState;
        /// <summary>
        /// These start at 0 and the enum default, so a host on frame 0 in that state triggers no
        /// lookup until its frame or state changes.
        /// </summary>
        int savedframe;
        public WhaleArmor()
        {
            m_ParentReference = null;
            CanDie = true;
            _Offset = new Vector2(-15f, -15f);
        }
        public override void InitializeBehavior(EnemyVehicle _Parent, ingame_BoatManager _BoatManager)
        {
            m_ParentReference = _Parent;

            m_VehicleBodyType = ENEMY_VEHICLE_BODY_TYPE.ENEMY_VEHICLE_WHALE_ARMOR_START;
            m_ParentReference.ForceSTopAndResetToFrameZero();
            m_ParentReference.IsAnimating = true;
            ObjectData temp = EnemyVehicleData_Getter.GetEnemyVehicleData(m_VehicleBodyType);
            // LoadVehicle receives the armor start rectangles. The origin is then set to the
            // bottom centre of whatever DrawRect that load left, and DrawRect is cleared, so
            // nothing is drawn until Update picks a rectangle.
            m_ParentReference.LoadVehicle(temp, true, WhaleData.WhaleArmorRectsStart.ToArray());
            m_ParentReference.DrawOrigin = new Vector2(m_ParentReference.DrawRect.Width / 2, m_ParentReference.DrawRect.Height);
            m_ParentReference.IsAnimating = false;
            m_ParentReference.DrawRect = Rectangle.Empty;
            m_ParentReference.WaterLineForVehicle = 0;
            m_ParentReference.m_TextureToDraw = AssetContainer.WhaleFrames2;
            m_ParentReference.FlipTargetable(true);
            m_ParentReference.m_TargetAtOffset = new Vector2(0f, -200f);
            CanDie = true;
            m_ParentReference.fRed = m_ParentReference.fTargetRed = m_ParentReference.fGreen =
                m_ParentReference.fTargetGreen = m_ParentReference.fBlue = m_ParentReference.fTargetBlue = 1f;

        }
        public override void Update(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager revisedcamera)
        {
            m_ParentReference.UpdateAnimation(deltaTime);
            m_ParentReference.UpdateColours(deltaTime);
            if (m_StateMachine != null) m_StateMachine.Update(deltaTime, _BoatManager);

            if (m_ParentReference.AttatchedTo != null)
            {
                if ((savedframe != m_ParentReference.AttatchedTo.Frame || currState != m_ParentReference.AttatchedTo.CurrentState) && m_ParentReference.UseAttatchedFrames == true)
                {
                    m_ParentReference.Frame = m_ParentReference.AttatchedTo.Frame;

                    Vector2 _pos = Vector2.Zero;
                    // Slot 1 is the whale armor cosmetic; _pos starts at zero, so states without
                    // an armor entry leave the origin at zero.
                    m_ParentReference.DrawRect = EnemyVehicleDrawRectData.GatherCosmeticDrawRect(m_ParentReference.AttatchedTo.m_EnemyVehicleType, 1, m_ParentReference.Frame, m_ParentReference.AttatchedTo.CurrentState, ref _pos);
                    m_ParentReference.DrawOrigin = _pos;
                    currState = m_ParentReference.AttatchedTo.CurrentState;
                    savedframe = m_ParentReference.AttatchedTo.Frame;
                }

                // Position is copied every update, even when no new rectangle is looked up.
                m_ParentReference.vLocation = m_ParentReference.AttatchedTo.vLocation + _Offset;
                m_ParentReference.m_Offset = m_ParentReference.AttatchedTo.m_Offset;
            }
        }

        public override void DamageReaction(float damageReceived, BehaviorList.BehaviorType myCurrentState)
        {
            // CanDie is cleared first, so this block runs only once however many further hits
            // arrive.
            if (m_ParentReference.m_Health <= 0 && CanDie)
            {
                CanDie = false;
                SetDying(ENEMY_VEHICLE_BODY_TYPE.NONE, .5f, true);
                m_DeathBehaviorComponent.Initialize(m_ParentReference, 0.5f);
                // Clearing AttatchedTo stops Update from following the host's frame and position.
                m_ParentReference.AttatchedTo = null;
                m_ParentReference.fTargetRed = 0.5f;
                m_ParentReference.fTargetBlue = 0.5f;
                m_ParentReference.fTargetGreen = 0.5f;
            }
        }
        public override void AfterBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {

        }
        public override void BeforeBodyDraw(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _Scale, Vector2 _ParentPosition)
        {
        }

    }
}
