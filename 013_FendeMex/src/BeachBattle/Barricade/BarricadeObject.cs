/*
 * The barricade itself: a base sprite plus a central bit that drops into place when the gate
 * closes. The constructor picks a metal or wooden look from the town under attack and computes
 * world bounds. CloseGate starts the crash lerper, and UpdateBarricadeObject moves the central bit
 * by it and signals when the gate has shut. Hits flash both pieces, and destruction turns them red
 * and fades them out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Audio;
using FendeMex.BeachBattle;
using FendeMex.TownMenu;

namespace FendeMex.BeachBattle.Barricade
{
    class BarricadeObject : GameObject
    {
        /// <summary>
        /// World x of the barricade, read by the attack, health, counter and destruction code to
        /// place shots, bars and splinters.
        /// </summary>
        internal static float Xpos = 700f;

        BarrierType barriertype;

        public GameObject CentralBit;
        CrashLerper crashlerper;
        bool GateIsClosing;
        bool IsDestoryed;

        /// <summary>
        /// Height the central bit drops from, also used by BarricadeDestructionSystem as the range
        /// of splinter heights.
        /// </summary>
        internal static float DropHeightForCentralBit = 0f;

        /// <summary>
        /// World bounds, running from the base at y 0 upward into negative y.
        /// </summary>
        public Vector2 TopLeft;
        public Vector2 BottomRight;

        public BarricadeObject()
        {
            IsDestoryed = false;
            DrawRect = Game1.WHitePixelRect;

            DrawOrigin = new Vector2(0.5f, 1f);
            vLocation = new Vector2(Xpos, 0f);

            crashlerper = new CrashLerper();
            crashlerper.SetCrashLerper(true, 50f, 0f, 1f, 0f);

            CentralBit = new GameObject();
            CentralBit.DrawRect = new Rectangle(125, 639, 12, 135);
            CentralBit.scale = SceneData.PixelScale;
            CentralBit.SetDrawOriginToCentre();
            CentralBit.DrawOrigin.Y = CentralBit.DrawRect.Height - 9;

            DropHeightForCentralBit = 100f * scale;

            DrawRect = new Rectangle(138, 663, 17, 111);
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;


            GateIsClosing = false;

            barriertype = BarrierType.Metal;


            TopLeft = vLocation - new Vector2(DrawRect.Width * 0.5f * scale, DrawRect.Height * scale);
            BottomRight = vLocation + new Vector2(DrawRect.Width * 0.5f * scale, 0f);



            // Towns whose enum value is a multiple of 3 get the wooden barricade. It has its own
            // sprites, a drop height of 70, and bounds from 16 * scale left of Xpos to 15 * scale
            // right of it.
            if ((int)BeachBattleManager.townnameUnderAttack % 3 == 0)
            {
                barriertype = BarrierType.Wood;

                DrawRect = new Rectangle(173, 683, 74, 91);

                DrawOrigin.Y = DrawRect.Height;
                DrawOrigin.X = 17f;

                CentralBit.DrawRect = new Rectangle(156, 649, 16, 125);
                CentralBit.SetDrawOriginToCentre();
                CentralBit.DrawOrigin.Y = CentralBit.DrawRect.Height - 9;

                DropHeightForCentralBit = 70f;

                TopLeft = vLocation - new Vector2((16f) * scale, DrawRect.Height * scale);
                BottomRight = vLocation + new Vector2(15f * scale, 0f);

            }

            // The central bit is raised above the base by (1 - CurrentValue) * scale *
            // DropHeightForCentralBit; for example, CurrentValue 0.5 with a drop of 70 raises it
            // 35 * scale.
            CentralBit.vLocation = vLocation - new Vector2(0f, (1f - crashlerper.CurrentValue) * scale * DropHeightForCentralBit);
        }

        /// <summary>
        /// Only starts the drop; UpdateBarricadeObject advances it.
        /// </summary>
        public void CloseGate()
        {
            GateIsClosing = true;
        }

        public void HitBarricade()
        {
            if (IsDestoryed == false)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.BarricadeHit);
                this.SetColours(false, 0.5f, 1f, 0f, 0, 1f, 1f, 1f);
                CentralBit.SetColours(false, 0.5f, 1f, 0f, 0, 1f, 1f, 1f);
            }
        }

        /// <summary>
        /// Runs only once. It turns both pieces red and fades them out over 0.5, and HitBarricade
        /// stops reacting afterwards.
        /// </summary>
        public void DestroyBarricade()
        {
            if (IsDestoryed == false)
            {
                SoundEffectsManager.PlaySpecificSound(SoundEffectType.BarricadeSmash);
                IsDestoryed = true;
                SetAllColours(1f, 0f, 0f);
                CentralBit.SetAllColours(1f, 0f, 0f);

                this.SetAlpha(true, 0.5f, 1f, 0f);
                CentralBit.SetAlpha(true, 0.5f, 1f, 0f);
            }
        }

        /// <summary>
        /// GateJustClosed is true on any frame where the crash lerper reports it is done. That
        /// frame also shakes the camera and plays the gate sound.
        /// </summary>
        public void UpdateBarricadeObject(float DeltaTIme, out bool GateJustClosed)
        {
            GateJustClosed = false;

            CentralBit.UpdateColours(DeltaTIme);
            this.UpdateColours(DeltaTIme);

            CentralBit.vLocation = vLocation - new Vector2(0f, (1f - crashlerper.CurrentValue)  * scale * DropHeightForCentralBit);

            if (GateIsClosing)
            {
                bool Gone = crashlerper.UpdateCrashLerper(DeltaTIme);

                if (Gone)
                {
                    CameraShake.BeginCameraShake(Game1.Rnd, 1f, 1f, true, true, 1f);
                    SoundEffectsManager.PlaySpecificSound(SoundEffectType.GateClosed);
                    GateJustClosed = true;
                }
            }
        }


        public void DrawBarricadeObject(SpriteBatch pointspritebatch)
        {

            float oldscale = Sengine.WorldOriginandScale.Y;

            WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands3);
            CentralBit.WorldOffsetDraw(pointspritebatch, AssetContainer.vikingIslands3);
        }
    }


}
