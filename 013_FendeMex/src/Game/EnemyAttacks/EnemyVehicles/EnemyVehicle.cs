/*
 * Holds one pooled enemy body or rider: its health, motion, targeting and draw state, with
 * per-frame logic and extra drawing handed to an attached EnemyVehicleBehaviour. A vehicle is
 * cleared with ResetVehicle and readied with Initialize. LoadVehicle gives it animation frames and
 * LoadBehavior gives it logic; ReceiveDamange, TargetIndex and both draw methods use the behaviour
 * without a null check, so LoadBehavior must run first. Each frame UpdateEnemyVehicle runs the
 * behaviour until the vehicle has no health and zero alpha, then eases damage tints back and moves
 * the vehicle. Drawing goes through PreDrawEnemyVehicle or DrawEnemyVehicle depending on
 * m_PreDraw, and DrawCull shortens source rectangles for parts past a water line.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FendeMex.Game.Camera;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior;
using FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors;
using FendeMex.Game.EnemyAttacks.Projectiles;
using FendeMex.Game.GameBoat;
using FendeMex.Utility;
using FendeMex.TownMenu;
using FendeMex.TownMenu.World;
using SEngine;
using static FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.BehaviorList;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles
{
    class EnemyVehicle : AnimatedGameObject
    {
        /// <summary>
        /// Null after ResetVehicle and set by LoadBehavior; only IsAttacking and UpdateEnemyVehicle
        /// check it for null.
        /// </summary>
        private EnemyVehicleBehaviour m_Behaviour = null;

        /// <summary>
        /// Passed to the behaviour's DamageReaction on every hit.
        /// </summary>
        public BehaviorType CurrentState;
        /// <summary>
        /// Offsets added with AddFireDisplacement; GetFireLocations hands out this same list, so
        /// callers see later changes. Initialize and ResetVehicle both empty it.
        /// </summary>
        public List<Vector2> m_FireDisplacementList;
        /// <summary>
        /// Change this through FlipTargetable so the projectile collision list is rebuilt.
        /// </summary>
        public bool m_CanBeTargeted;
        public Vector2 m_Acceleration;
        public Vector2 m_Velocity;
        public int m_VehicleID;
        /// <summary>
        /// Initialize sets this to 10 and then scales it with SetHelth; any value at or below 0
        /// counts as dying.
        /// </summary>
        public float m_Health;
        public float m_SubHealth;
        public float m_SubHealthSave;

        /// <summary>
        /// If flag is set to true, [NOTE: this could cause crashes if the object is being accessed by another thread] during the next update call,
        /// this object will be deleted from the game and resources will be cleared and returned properly and be ready for reusale
        /// </summary>
        public bool m_FlagForDeletion = false;

        public ENEMY_VEHICLE_TYPE m_EnemyVehicleType;

        public bool HighestObject = false;

        /// <summary>
        /// Holds the offset relative to this objects position at which the boat is currently targeting
        /// </summary>
        public Vector2 m_TargetAtOffset;
        public Vector2 m_VelocityOffset;
        private float m_FlashBlendTime = 0;
        private int m_FlashCount = 0;

        public bool m_PreDraw = false;

        /// <summary>
        /// Reads the behaviour's index, which starts at -1; it throws if no behaviour is loaded.
        /// </summary>
        public int TargetIndex
        {
            get
            {
                return m_Behaviour.m_TargetIndex;
            }

        }

        /// <summary>
        /// Set once health is at or below 0 and alpha is exactly 0; the container flags itself for
        /// deletion only when every member has this set.
        /// </summary>
        public bool m_TrueDeath = false;
        public bool m_IsFacingLeft;

        /// <summary>
        /// Added to vLocation for GetVehicleLocationWithOffset, for every draw position and for the
        /// critical-hit position.
        /// </summary>
        public Vector2 m_Offset;
        public List<EnemyVehicleCosmeticPiece> m_vehicleCosmetics;
        public List<EnemyVehicleState> m_vehicleStates;

        /// <summary>
        /// Set by DrawCull when a sinking high-point piece reaches height 0, or when a rising body
        /// reaches its full height.
        /// </summary>
        public bool m_IsFinishedSlicing = false;
        /// <summary>
        /// Chooses which DrawCull clamp applies and whether OffsetCut is doubled.
        /// </summary>
        public bool IsRising = false;
        public Texture2D m_TextureToDraw = AssetContainer.SpriteSheet2;

        /// <summary>
        /// Recreated on every Initialize; CreateEnemyRider adds riders to the list on the
        /// container's first vehicle.
        /// </summary>
        public List<EnemyVehicle> m_vehicleRiders;

        public EnemyVehicleBehaviour Behaviour
        {
            get { return m_Behaviour; }
        }

        public List<EnemyVehicleState> DyingState;

        public bool IsDying
        {
            get
            {
                return m_Health <= 0;
            }
        }
        /// <summary>
        /// Y threshold passed to DrawCull for the body and for every cosmetic piece.
        /// </summary>
        public int WaterLineForVehicle;

        /// <summary>
        /// The list must exist before ResetVehicle clears it. m_CanBeTargeted starts false, so
        /// FlipTargetable(false) does nothing here, which lets the pool be built while the manager
        /// singleton is still being constructed.
        /// </summary>
        public EnemyVehicle()
        {
            m_FireDisplacementList = new List<Vector2>();
            ResetVehicle();
        }

        /// <summary>
        /// Set on riders by EnemyVehicleManager.CreateEnemyRider.
        /// </summary>
        public bool UseAttatchedFrames = false;
        public EnemyVehicle AttatchedTo = null;


        public void SetAttatchedTo(EnemyVehicle parent)
        {
            AttatchedTo = parent;
        }

        /// <summary>
        /// Scales the given value by the wave multiplier and then adds a flat bonus. For example,
        /// 10 with VehicleDMod 1.5 and VehicleExtraHealth 5 becomes 20.
        /// </summary>
        public void SetHelth(ref float health) {
            health *= WaveWrapManager.VehicleDMod;
            health += WaveWrapManager.VehicleExtraHealth;
        }

        /// <summary>
        /// The container passes its first vehicle's value as the parent position for all members.
        /// </summary>
        public Vector2 GetVehicleLocationWithOffset()
        {
            return this.vLocation + m_Offset; 
        }

        public List<Vector2> GetFireLocations()
        {
            return m_FireDisplacementList;
        }

        public Vector2 GetTargetAtOffset()
        {
            return m_TargetAtOffset;
        }

        public void ClearFireDisplacement()
        {
            m_FireDisplacementList.Clear();
        }

        public void AddFireDisplacement(Vector2 _FireLocation)
        {
            m_FireDisplacementList.Add(_FireLocation);
        }

        /// <summary>
        /// Returns a vehicle to the dormant pool state: inactive, untargetable, ID -1, no behaviour
        /// and no fire offsets. Health and alpha are not touched.
        /// </summary>
        public void ResetVehicle()
        {
            m_PreDraw = false;
            m_FlagForDeletion = false;
            FlipTargetable(false);
            this.bActive = false;
            m_Velocity = new Vector2(0, 0);
            m_Acceleration = new Vector2(0, 0);
            m_VehicleID = -1;
            m_IsFacingLeft = true;
            m_Behaviour = null;
            ClearFireDisplacement();
        }

        /// <summary>
        /// Readies a vehicle for a new spawn. It does not make the vehicle targetable and does not
        /// load a behaviour or frames.
        /// </summary>
        public void Initialize()
        {
            m_TrueDeath = false;
            m_FlagForDeletion = false;
            FlipTargetable(false);
            this.bActive = true;
            m_Velocity = new Vector2(0, 0);
            m_Acceleration = new Vector2(0, 0);
            m_Health = 10;
            SetHelth(ref m_Health);
            m_IsFacingLeft = true;
            this.m_PreDraw = false;

            // Setting both current and target alpha to 1 stops any leftover fade, because a true
            // death is detected when alpha reaches 0.
            this.fAlpha = this.fTargetAlpha = 1.0f;
            this.SetAllColours(1.0f, 1.0f, 1.0f);

            m_Offset = Vector2.Zero;
            m_TargetAtOffset = Vector2.Zero;
            m_VelocityOffset = Vector2.Zero;
            PlayOnlyOnce = false;
            m_vehicleRiders = new List<EnemyVehicle>();
            ClearFireDisplacement();
        }

        /// <summary>
        /// Returns false when no behaviour is loaded.
        /// </summary>
        public bool IsAttacking()
        {
            if (m_Behaviour != null)
            {
                return m_Behaviour.IsAttacking();
            }
            return false;
        }

        /// <summary>
        /// The behaviour is stored before InitializeBehavior runs, so the behaviour can already
        /// reach this vehicle through Behaviour.
        /// </summary>
        public void LoadBehavior(EnemyVehicleBehaviour behavior, ingame_BoatManager _BoatManager)
        {
            m_Behaviour = behavior;
            m_Behaviour.InitializeBehavior(this, _BoatManager);
        }

        private Texture2D m_TextureSheet = AssetContainer.SpriteSheet2;
        /// <summary>
        /// When playing once, one frame fewer is passed to SetUpAnimation; for example, 8 frames
        /// become 7. Scale and the centred origin are set after the draw rectangle.
        /// </summary>
        public void LoadVehicle(ObjectData data, bool _PlayOnlyOnce = true)
        {
            UseCustomRectangleList = false;
            PlayOnlyOnce = _PlayOnlyOnce;
            int loopEssentialAdjustment = 0;
            if (PlayOnlyOnce)
            {
                loopEssentialAdjustment = -1;
            }
            SetUpAnimation(data.m_DrawRect, data.m_AnimationFrameCount + loopEssentialAdjustment, false, data.m_MinAnimationFrameRate, data.m_MaxAnimationFrameRate, Game1.Rnd);
            this.m_TextureSheet = data.m_TextureReference;
            this.scale = SceneData.PixelScale;

            this.SetDrawOriginToCentre();
        }

        /// <summary>
        /// Same setup as the other overload, except the custom frame rectangles are applied before
        /// SetUpAnimation.
        /// </summary>
        public void LoadVehicle(ObjectData data, bool _PlayOnlyOnce, Rectangle[] Frames)
        {
            UseCustomRectangleList = false;
            PlayOnlyOnce = _PlayOnlyOnce;
            int loopEssentialAdjustment = 0;
            if (PlayOnlyOnce)
            {
                loopEssentialAdjustment = -1;
            }
            SetToUseCustomRectangles(Frames, false);
            SetUpAnimation(data.m_DrawRect, data.m_AnimationFrameCount + loopEssentialAdjustment, false, data.m_MinAnimationFrameRate, data.m_MaxAnimationFrameRate, Game1.Rnd);
            this.m_TextureSheet = data.m_TextureReference;
            this.scale = SceneData.PixelScale;

            this.SetDrawOriginToCentre();
        }

        /// <summary>
        /// Subtracts the damage, lets the behaviour react, then tints the body and each cosmetic
        /// towards red (1, 0, 0). HandleFlashRed later restores the colours.
        /// </summary>
        public void ReceiveDamange(float damageTaken)
        {
            float tempHealth = m_Health;
            m_Health -= damageTaken;
            m_Behaviour.DamageReaction(damageTaken, CurrentState);

            this.SetColours(false, .1f, this.fRed, this.fGreen, this.fBlue, 1, 0, 0);

            if (m_vehicleCosmetics != null)
            {
                // Rebuilt on every hit so that index i matches m_vehicleCosmetics[i]. Each entry
                // is read before recolouring, so it keeps the pre-hit target colour.
                cosmeticsPostBehaviorDamageReactionTargetColors.Clear();
                for (int i = 0; i < m_vehicleCosmetics.Count; i++)
                {
                    cosmeticsPostBehaviorDamageReactionTargetColors.Add(new Vector3(m_vehicleCosmetics[i].fTargetRed, m_vehicleCosmetics[i].fTargetGreen, m_vehicleCosmetics[i].fTargetBlue));
                    m_vehicleCosmetics[i].SetColours(false, .1f, m_vehicleCosmetics[i].fRed, m_vehicleCosmetics[i].fGreen, m_vehicleCosmetics[i].fBlue, 1, 0, 0);
                }
            }

            if (m_Health <= 0)
            {
                // Only the hit that takes health from above 0 to 0 or below counts as a kill. For
                // example, 3 health taking 5 damage counts once, and later hits at -2 do not.
                if (tempHealth > 0)
                {
                    EnemyVehicleManager.DeadEnemies++;
                    EnemyProjectile.CheckForCollidableVehicles(EnemyVehicleManager.Singleton.m_EnemyVehicleContainerList);
                }
            }
        }

        /// <summary>
        /// The colour the body is restored to after a red flash; Vector3.One is white.
        /// </summary>
        private Vector3 postBehaviorDamageReactionTargetColor = Vector3.One;
        List<Vector3> cosmeticsPostBehaviorDamageReactionTargetColors = new List<Vector3>();

        /// <summary>
        /// Runs every update. When a piece's green and blue are both 0 (fully red), it starts the
        /// change back to its saved colour. The index guard skips cosmetics that have no saved
        /// colour from the last hit.
        /// </summary>
        public void HandleFlashRed()
        {
            if (this.fGreen == 0 && this.fBlue == 0)
            {
                this.SetColours(true, .1f, this.fRed, this.fGreen, this.fBlue, postBehaviorDamageReactionTargetColor.X, postBehaviorDamageReactionTargetColor.Y, postBehaviorDamageReactionTargetColor.Z);
            }

            if (m_vehicleCosmetics != null)
            {
                for (int i = 0; i < m_vehicleCosmetics.Count; i++)
                {
                    if (m_vehicleCosmetics[i].fGreen == 0 && m_vehicleCosmetics[i].fBlue == 0)
                    {
                        if (i < cosmeticsPostBehaviorDamageReactionTargetColors.Count)
                        {
                            m_vehicleCosmetics[i].SetColours(true, .1f, m_vehicleCosmetics[i].fRed, m_vehicleCosmetics[i].fBlue, m_vehicleCosmetics[i].fGreen, cosmeticsPostBehaviorDamageReactionTargetColors[i].X, cosmeticsPostBehaviorDamageReactionTargetColors[i].Y, cosmeticsPostBehaviorDamageReactionTargetColors[i].Z);
                        }
                    }
                }
            }
        }


        //pass in true to make it targetable
        public void FlipTargetable(bool Targetable)
        {
            // Rescans collidable vehicles through the manager singleton only on an actual change,
            // so repeated calls with the same value do nothing.
            if (!(m_CanBeTargeted == Targetable))
            {
                m_CanBeTargeted = Targetable;
                EnemyProjectile.CheckForCollidableVehicles(EnemyVehicleManager.Singleton.m_EnemyVehicleContainerList);
            }
        }

        /// <summary>
        /// The order is: deactivate if dead, run the behaviour unless truly dead, fade the red
        /// flash, then animate, update colours and integrate motion. Movement continues after
        /// death. Velocity is updated before position; for example, acceleration (0, 100) over 0.5
        /// s from rest gives velocity (0, 50) and moves the vehicle by (0, 25).
        /// </summary>
        public void UpdateEnemyVehicle(float deltaTime, ingame_BoatManager _BoatManager, EnemyVehicle _ParentVehicle, RevisedCameraManager _RevisedCamera)
        {
            if (bActive && m_Health <= 0)
            {

                bActive = false;
            }

            // Alpha must be exactly 0; once that holds, the behaviour stops being updated.
            if (fAlpha == 0 && m_Health <= 0)
            {
                m_TrueDeath = true;
            }
            else
            {

                if (m_Behaviour != null)
                {
                    m_Behaviour.Update(deltaTime, _BoatManager, _ParentVehicle, _RevisedCamera);
                }
            }
            HandleFlashRed();
            UpdateAnimation(deltaTime);
            this.UpdateColours(deltaTime);

            if (m_vehicleCosmetics != null)
            {
                for (int i = 0; i < m_vehicleCosmetics.Count; i++)
                {
                    m_vehicleCosmetics[i].UpdateColours(deltaTime);
                }
            }

            m_Velocity += m_Acceleration * deltaTime;
            vLocation += m_Velocity * deltaTime;
        }

        /// <summary>
        /// Used only when m_PreDraw is set. It draws the body with m_TextureSheet between the
        /// behaviour hooks, without water culling or cosmetics.
        /// </summary>
        public void PreDrawEnemyVehicle(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _ParentPosition)
        {
            Vector2 realScale = new Vector2(scale, scale);
            if (!this.m_IsFacingLeft)
            {
                // A negative X scale mirrors the sprite when the vehicle faces right.
                realScale.X = -realScale.X;
            }
            if (m_PreDraw)
            {
                m_Behaviour.BeforeBodyDraw(_SpriteBatch, m_Offset + _Offset, realScale, _ParentPosition);
                WorldOffsetDraw(_SpriteBatch, m_TextureSheet, vLocation + _Offset + m_Offset, realScale);
                m_Behaviour.AfterBodyDraw(_SpriteBatch, m_Offset + _Offset, realScale, _ParentPosition);
            }

        }

        /// <summary>
        /// Used only when m_PreDraw is false, so the two draw methods never both draw the same
        /// vehicle. The body and each cosmetic are culled against the same water line.
        /// </summary>
        public void DrawEnemyVehicle(SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _ParentPosition)
        {
            if (!m_PreDraw)
            {
                Vector2 realScale = new Vector2(scale, scale);
                if (!this.m_IsFacingLeft)
                {
                    realScale.X = -realScale.X;
                }
                m_Behaviour.BeforeBodyDraw(_SpriteBatch, m_Offset + _Offset, realScale, _ParentPosition);
                DrawCull(WaterLineForVehicle, this, _SpriteBatch, _Offset, _ParentPosition, 0, this.HighestObject, textureToDraw: this.m_TextureToDraw);

                if (m_vehicleCosmetics != null)
                {
                    for (int i = 0; i < m_vehicleCosmetics.Count; i++)
                    {
                        DrawCull(this.WaterLineForVehicle, m_vehicleCosmetics[i], _SpriteBatch, _Offset, _ParentPosition, 0, m_vehicleCosmetics[i].m_IsPeak, m_vehicleCosmetics[i].IsAtBase, m_vehicleCosmetics[i].m_TextureToDraw);
                    }
                }
                m_Behaviour.AfterBodyDraw(_SpriteBatch, m_Offset + _Offset, realScale, _ParentPosition);
            }
        }

        /// <summary>
        /// Shortens the piece's DrawRect for one draw and then restores it. For example, with
        /// WaterLine 300, Y 320, no base shift, scale 4 and ratio 1, the offset is 20 and 20/4
        /// removes 5 rows. The division is integer, so an offset of 22 also removes 5 rows.
        /// </summary>
        public void DrawCull(int WaterLine, GameObject ObjectToCull, SpriteBatch _SpriteBatch, Vector2 _Offset, Vector2 _ParentPosition, int OffsetCut = 0, bool IsHighPointObject = false, bool IsNotAtBase = false, Texture2D textureToDraw = null)
        {
            Vector2 realScale = new Vector2(scale, scale);
            if (!this.m_IsFacingLeft)
            {
                realScale.X = -realScale.X;
            }
            // OffsetCut defaults to 0, so doubling has an effect only when a caller passes a
            // value.
            if (!IsRising)
                OffsetCut = OffsetCut * 2;
            float IntialLocatonOfTheBase = 0;
            // Moves the compared point up by the piece's origin plus its height, scaled by the
            // screen ratio.
            if (IsNotAtBase)
                IntialLocatonOfTheBase = (ObjectToCull.DrawOrigin.Y + ObjectToCull.DrawRect.Height) / Sengine.ScreenRationReductionMultiplier.Y;
            if (ObjectToCull.vLocation.Y - IntialLocatonOfTheBase > WaterLine)
            {
                Rectangle key = ObjectToCull.DrawRect;
                int offsetOfWaterLine = System.Math.Abs(WaterLine - (int)ObjectToCull.vLocation.Y + (int)IntialLocatonOfTheBase + OffsetCut);
                float HeightToMinus = offsetOfWaterLine / ((int)ObjectToCull.scale);
                HeightToMinus = HeightToMinus * Sengine.ScreenRationReductionMultiplier.Y;

                ObjectToCull.DrawRect.Height -= (int)HeightToMinus; // sets object to closer to water
                // A sinking piece is clamped at height 0, and only a high-point piece marks
                // slicing finished. A rising piece is clamped at its full original height.
                if (!IsRising)
                {
                    if (ObjectToCull.DrawRect.Height <= 0 && !IsNotAtBase)
                    {
                        ObjectToCull.DrawRect.Height = 0;
                        if (IsHighPointObject)
                            this.m_IsFinishedSlicing = true;
                    }
                }
                else
                {
                    if (ObjectToCull.DrawRect.Height >= key.Height && !IsNotAtBase)
                    {
                        ObjectToCull.DrawRect.Height = key.Height;
                        this.m_IsFinishedSlicing = true;
                    }
                }
                // Catches negative heights on every path, including pieces not at base, which the
                // clamps above skip.
                if (!(ObjectToCull.DrawRect.Height > 0))
                    ObjectToCull.DrawRect.Height = 0;
                // Every piece is drawn at this vehicle's location plus offsets, whichever object
                // is culled; restoring key lets the next frame start from the full rectangle.
                ObjectToCull.WorldOffsetDraw(_SpriteBatch, textureToDraw, vLocation + _Offset + m_Offset, realScale);
                ObjectToCull.DrawRect = key;
            }
            else
            {
                ObjectToCull.WorldOffsetDraw(_SpriteBatch, textureToDraw, vLocation + _Offset + m_Offset, realScale);
            }
        }

    }
}
