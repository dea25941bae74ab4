/*
 * Animates a ring of soul sprites orbiting a point, then pops a larger soul into the centre. Once
 * StartTransition is called, each update shrinks the ring radius toward a floor and speeds up its
 * rotation up to a cap. After a target time it starts a pop lerp, and the update returns true only
 * on the frame the pop begins. Drawing places each soul at its radial controller slot, offset from
 * the given position. The centre soul is drawn only after the pop has begun, scaled by the lerp
 * value.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

using SEngine.Lerp;
using FendeMex.GenericUI.HeroSouls;

namespace FendeMex.GenericUI.UIData
{
    class HeroSoulSpinner
    {
        List<HeroSoulObject> herosouls;
        RadialSprialController radialcontroller;
        float Radius;
        HeroSoulObject centerobject;

        PopLerper poper;
        float Timer;
        bool PopIsActive;
        bool TransitionStarted;
        float RadiuaRecuctionSPeed;
        float SpinSpeedMult;
        float CentreScale;
        float MinRadius;
        float TGTTime;
        public HeroSoulSpinner(int NumberOfStones, bool IsSmallFastVersionForGacha = false)
        {
            herosouls = new List<HeroSoulObject>();
            radialcontroller = new RadialSprialController();
            // get ratio of souls to soul stones:
            int NumberOfHeroSouls = NumberOfStones / 20;
            if (NumberOfHeroSouls > 10)
                NumberOfHeroSouls = 10;
            if (NumberOfHeroSouls == 0)
                NumberOfHeroSouls = 1;

            Radius = 150;
            RadiuaRecuctionSPeed = 40;
            SpinSpeedMult = 10;
            CentreScale = 8;
            MinRadius = 50;
            TGTTime = 1.5f;

            // The gacha variant pops sooner and starts on a tighter ring. It shrinks and spins
            // faster and uses a smaller centre soul.
            if(IsSmallFastVersionForGacha)
            {
                TGTTime = 0.5f;
                MinRadius = 25;
                Radius = 120;
                RadiuaRecuctionSPeed = 120;
                SpinSpeedMult = 35;
                CentreScale = 4;
            }

            // The slot count equals the soul count because DrawHeroSoulSpinner indexes
            // RadialObjects with each soul's index.
            radialcontroller.CreateEvenlySpacedRadialController(NumberOfHeroSouls, Vector2.Zero, 2f, Radius);
            for(int i = 0; i < NumberOfHeroSouls; i++)
            {
                HeroSoulObject newsoul = new HeroSoulObject(false);
                newsoul.SetAlpha(false, 0.4f, 0.0f, 1);
                herosouls.Add(newsoul);
            }

            centerobject = new HeroSoulObject(false);
            poper = new PopLerper(0.0f, 1.5f, 1, 0.4f, 0.2f, 0f);
            PopIsActive = false;
            TransitionStarted = false;
        }

        public void StartTransition()
        {
            TransitionStarted = true;
            
        }

        public bool UpdateHeroSoulSpinner(float DeltaTime)
        {
            bool returnval = false;

            if (TransitionStarted)
            {

                // The timer accumulates only while the transition runs.
                Timer += DeltaTime;
                if (Timer > TGTTime)
                {
                    // PopIsActive latches, so returnval is true only on the first frame past
                    // TGTTime, for example 1.5 s after the start in the standard version.
                    if (PopIsActive == false)
                    {
                        PopIsActive = true;
                        returnval = true;


                    }
                    // Once the pop has begun, the lerp advances on every later update.
                    poper.OnUpdate(DeltaTime);
                }

                for (int i = 0; i < herosouls.Count; i++)
                {
                    herosouls[i].UpdateHeroSoulObject(DeltaTime);
                }
                // In the standard version a radius of 150 shrinking at 40 per second reaches the
                // floor of 50 after 2.5 s.
                Radius -= DeltaTime * RadiuaRecuctionSPeed;
                if (Radius < MinRadius)
                    Radius = MinRadius;
                if(Radius > 0)
                    radialcontroller.SetNewRadius(Radius, 100);
                // Rotation speed ramps by SpinSpeedMult times 0.4 per second (4 per second in the
                // standard version) and is capped at 8.
                float RotSpeed = radialcontroller.GetRotationSpeed();
                RotSpeed += DeltaTime * SpinSpeedMult * 0.4f;
                if (RotSpeed > 8)
                    RotSpeed = 8;
                radialcontroller.SetNewSpeed(RotSpeed);
            }
            // Runs even before StartTransition, so the ring keeps moving with its existing
            // settings.
            radialcontroller.UpdateRadialController(DeltaTime);
            return returnval;
        }

        public void DrawHeroSoulSpinner(SpriteBatch pointspritebatch, Vector2 Position)
        {

            for (int i = 0; i < herosouls.Count; i++)
            {
                herosouls[i].DrawHeroSoulObject(pointspritebatch, Position + radialcontroller.RadialObjects[i].vLocation);
            }

            if(PopIsActive)
            {
                // The scale is recomputed on every draw: the lerp's current value times
                // CentreScale (8, or 4 in the gacha variant).
                centerobject.scale = poper.CurrentValue * CentreScale;
                centerobject.DrawHeroSoulObject(pointspritebatch, Position);            
            }

        }
    }
}
