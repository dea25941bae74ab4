/*
 * Draws and animates the rising pillar with a lit overlay, two stretched light beams and a glowing
 * triangle. The lit pillar and the triangle copy the pillar's position each update; the lit pillar
 * takes the first beam's alpha and the triangle takes the second beam's. During Rising the pillar
 * moves up to PillarHeight while the beams lengthen and the camera rumbles. After
 * DeactivateLightBeams it waits for the first beam's alpha to reach 0, then sinks back to Y 0 and
 * sets AnimationIsCompleted.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LevelUpView.Environment
{
    class PillarThing : SEngine.GameObject
    {

        /// <summary>
        /// Set only when the pillar has sunk back to Y 0; LevelUpViewManager lets the player leave
        /// the screen only after that.
        /// </summary>
        public bool AnimationIsCompleted;
        GameObject LightedPillar;
        GameObject BeamOfLight;
        public SEngine.GameObject BeamOfLightTwo;
        /// <summary>
        /// X is the beam's width scale. Y starts at 0 and grows during the rise, stretching the
        /// one-pixel-tall beam rect.
        /// </summary>
        Vector2 BeamOfLghtScale;
        GameObject GlowingTriangle;
        /// <summary>
        /// Static, so every construction overwrites it. It is negative because rising decreases Y;
        /// a 49-pixel-tall rect at scale 4 gives -196.
        /// </summary>
        public static float PillarHeight;
        float Speed;
        public bool PillarHasReachedTop;
        float RumbleTimer;
        bool DeactivatedBeams;
        float AlphaTimer;
        bool ReadyToSink;



        public PillarThing()
        {
            AnimationIsCompleted = false;

            DrawRect = LevelUpData.GetPillarRect();
            scale = TownMenu.SceneData.PixelScale;
            base.SetDrawOriginToCentre();
            DrawOrigin.Y = 0f;

            this.vLocation = new Vector2(Sengine.WorldOriginandScale.X, 0f);

            LightedPillar = new GameObject();
            LightedPillar.DrawRect = LevelUpData.GetPillarWithLightRect();
            LightedPillar.scale = scale;
            LightedPillar.DrawOrigin = DrawOrigin;


            PillarHeight = DrawRect.Height;
            PillarHeight *= scale * -1f;

            // Units per second for both rising and sinking; with PillarHeight -196 the rise takes
            // about 3.9 s.
            Speed = 50f;
            RumbleTimer = 0.5f;


            BeamOfLight = new GameObject();
            BeamOfLight.DrawRect = LevelUpData.GetLightBeamsRect();
            BeamOfLghtScale = new Vector2(TownMenu.SceneData.PixelScale, 0f);
            BeamOfLight.SetDrawOriginToCentre();
            BeamOfLight.DrawOrigin.Y = 0f;
            BeamOfLight.vLocation.X = this.vLocation.X;
            BeamOfLight.vLocation.Y = -Sengine.ReferenceScreenRes.Y;

            BeamOfLightTwo = new GameObject();
            BeamOfLightTwo.DrawRect = LevelUpData.GetLightBeamsRect();
            BeamOfLightTwo.DrawOrigin = BeamOfLight.DrawOrigin;
            BeamOfLightTwo.vLocation = BeamOfLight.vLocation;
            // Starts invisible and gets its alpha change only once the pillar reaches the top.
            BeamOfLightTwo.SetAlpha(0f);

            GlowingTriangle = new GameObject();
            GlowingTriangle.DrawRect = LevelUpData.GetGlowTriangleRect();
            GlowingTriangle.scale = scale;
            GlowingTriangle.SetDrawOriginToCentre();
            GlowingTriangle.DrawOrigin.Y -= 40f;
            GlowingTriangle.DrawOrigin.Y = -13f;
            GlowingTriangle.DrawOrigin.X = 14f;

            DeactivatedBeams = false;
            ReadyToSink = false;

        }


        /// <summary>
        /// Stops the flicker by setting DeactivatedBeams and starts alpha changes on the triangle
        /// and both beams. ReadyToSink lets the update begin the descent once BeamOfLight.fAlpha is
        /// 0.
        /// </summary>
        public void DeactivateLightBeams()
        {
            DeactivatedBeams = true;
            GlowingTriangle.SetAlpha(true, 1f, 0f, 0f);
            BeamOfLightTwo.SetAlpha(true, 1f, 0f, 0f);
            BeamOfLight.SetAlpha(true, 2f, 0f, 0f);
            ReadyToSink = true;
        }


        public void UpdatePillarThing(float DeltaTime, PillarState pillarstate)
        {

            if (pillarstate == PillarState.Rising)
            {
                if (PillarHasReachedTop == false)
                {
                    // Grows 1200 per second, so with a reference height of 720 it stops after
                    // about 0.6 s; it can pass that height by one frame's step.
                    if (BeamOfLghtScale.Y < Sengine.ReferenceScreenRes.Y)
                    {
                        BeamOfLghtScale.Y += DeltaTime * 1200f;
                    }

                    vLocation.Y -= Speed * DeltaTime;
                    // Clamping to PillarHeight ends the rise, and the PillarHasReachedTop guard
                    // also stops the beam growth from the next frame on.
                    if (vLocation.Y < PillarHeight)
                    {
                        PillarHasReachedTop = true;
                        BeamOfLightTwo.SetAlpha(true, 0.5f, 0f, 1f);
                        vLocation.Y = PillarHeight;
                        CameraShake.BeginCameraShake(Game1.Rnd, 0.7f, 0.7f, true, true, 1.2f);

                    }
                    else
                    {

                        // Make it rumble!
                        RumbleTimer -= DeltaTime;
                        if (RumbleTimer < 0f)
                        {
                            // Next(20,50)*0.005 gives 0.10 to 0.245, and Next(60,100)*0.005 gives
                            // 0.30 to 0.495; the next rumble follows after 0 to 0.09 s.
                            CameraShake.BeginCameraShake(Game1.Rnd, Game1.Rnd.Next(20, 50) * 0.005f, Game1.Rnd.Next(60, 100) * 0.005f, true, true, 1f);
                            RumbleTimer = Game1.Rnd.Next(0, 10) * 0.01f;
                        }
                    }
                }
            }

            // Exact comparison, so sinking starts only when the first beam's alpha equals 0.
            if(this.ReadyToSink && this.BeamOfLight.fAlpha == 0f)
            {
                if (this.vLocation.Y < 0f)
                {
                    RumbleTimer -= DeltaTime;
                    if(RumbleTimer < 0f)
                    {
                        RumbleTimer = Game1.Rnd.Next(0, 10) * 0.01f;
                    }
                    vLocation.Y += Speed * DeltaTime;
                    if (vLocation.Y > 0f)
                    {
                        vLocation.Y = 0f;
                        AnimationIsCompleted = true;
                    }
                }

            }

            if (DeactivatedBeams == false)
            {
                AlphaTimer -= DeltaTime;
                if (AlphaTimer <= 0f)
                {
                    // New flicker period of 0.10 to 0.49 s, passed to SetAlpha with the current
                    // alpha and a random target of 0.50 to 0.99. AlphaTimer starts at 0, so the
                    // first update picks one.
                    AlphaTimer = Game1.Rnd.Next(10, 50);
                    AlphaTimer *= 0.01f;
                    BeamOfLight.SetAlpha(true, AlphaTimer,  BeamOfLight.fAlpha , Game1.Rnd.Next(50, 100) * 0.01f);
                }
            }
           
            this.BeamOfLight.UpdateColours(DeltaTime);
            // Copying after UpdateColours makes the lit pillar flicker and fade in step with the
            // first beam.
            this.LightedPillar.fAlpha = BeamOfLight.fAlpha;

            this.LightedPillar.vLocation = this.vLocation;
            this.GlowingTriangle.vLocation = this.vLocation;


            BeamOfLightTwo.UpdateColours(DeltaTime);
            // This overwrites the 0.2 alpha set by a flash draw, so the triangle follows the
            // second beam again on every update.
            GlowingTriangle.fAlpha = BeamOfLightTwo.fAlpha;

        }

        public void DrawPillarThing(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, bool LightnigIsOn)
        {
            if (LightnigIsOn)
            {
                // Black silhouette, with colours restored right after; the beams and the lit
                // pillar are not drawn during the flash.
                SetAllColours(0f, 0f, 0f);
                WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo);
                SetAllColours(1f, 1f, 1f);
                GlowingTriangle.fAlpha = 0.2f;
                GlowingTriangle.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo);
            }
            else
            {
                // Beams are skipped until the rise starts stretching them, and both use the first
                // beam's position and the shared scale. The pillar, lit pillar and triangle are
                // then drawn over them in that order.
                if (BeamOfLghtScale.Y > 0f)
                {
                    BeamOfLightTwo.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, BeamOfLight.vLocation, BeamOfLghtScale, 0f);
                    BeamOfLight.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo, BeamOfLight.vLocation, BeamOfLghtScale, 0f);
                }
                WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo);
                LightedPillar.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo);
                GlowingTriangle.WorldOffsetDraw(pointspritebatch, AssetContainer.UISheetTwo);
            }
        }
    }
}
