/*
 * Tracks where one pattern's emitter core is each frame. Activate links it to its pattern manager
 * and copies the start location. When the info asks for it, Activate also builds a
 * DualSinOscillator with speeds and scales picked at random from the info's ranges, so each
 * activation moves differently. GetLocation adds the oscillator's current offset to the start
 * location, and the pattern manager emits from that point.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using System;
using FendeMex.LandBattles.SpecialAttack.AttackRender.PatternController;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.CoreEmitterPositionManager
{
    class CorePositionObject : AnimatedGameObject
    {
        private bool UsingOscilator;
        private Vector2 Location;
        private DualSinOscillator Oscilator;
        private Pattern_Base paternbase;
        public bool IsActive;
        private PatternManager patternmanagertouseReference;
        private AttackParticle attackparticle;
        private bool WillDraw;

        public CorePositionObject()
        {
        }

        public void Activate(PatternManager _patternmanagertouse, CorePositionInfo corePositioninfo, Random Rnd)
        {
            patternmanagertouseReference = _patternmanagertouse;
            IsActive = true;
            UsingOscilator = corePositioninfo.HasOscillator;

            // WillDraw follows the new info, so a reused object only draws when it has a particle.
            WillDraw = corePositioninfo.DrawObject;
            if (corePositioninfo.DrawObject)
            {
                // Without a particle the previous reference is kept but not used, because WillDraw
                // is false.
                attackparticle = corePositioninfo.attackparticle;
            }

            if (UsingOscilator)
            {
                Oscilator = new DualSinOscillator(
                    MathStuff.getRandomFloat(corePositioninfo.XOScillatorSpeedMin, corePositioninfo.XOscillatorSpeedMax, Rnd),
                    MathStuff.getRandomFloat(corePositioninfo.YOScillatorSpeedMin, corePositioninfo.YOscillatorSpeedMax,Rnd),
                    MathStuff.getRandomFloat(corePositioninfo.XOScillatorScaleMin, corePositioninfo.XOScillatorScaleMax,Rnd),
                    MathStuff.getRandomFloat(corePositioninfo.YOScillatorScaleMin, corePositioninfo.YOScillatorScaleMax,Rnd));
            }

            Location = corePositioninfo.vlocation;
        }

        public void UpdateCorePositionObject(float DeltaTime, ref bool _IsActive)
        {
            // The core goes inactive as soon as its pattern manager does, and the oscillator then
            // stops advancing.
            if (!patternmanagertouseReference.IsActive)
            {
                IsActive = false;
            }
            else
            {

                if (UsingOscilator)
                {
                    Oscilator.UpdateDualSinOscillator(DeltaTime);
                }

            }

            // The drawn particle keeps updating after the pattern stops, and it is handed the
            // caller's flag to update.
            if (WillDraw)
            {
                attackparticle.UpdateAttackParticle(DeltaTime, ref _IsActive);
            }

        }

        public void DrawCorePositionObject(SpriteBatch pointspritebatch)
        {
            if (WillDraw)
            {
                attackparticle.DrawParticle(pointspritebatch, GetLocation());
            }
        }

        public Vector2 GetLocation()
        {
            if (UsingOscilator)
            {
                // Example: a start of (500, 300) and an offset of (8, -3) give (508, 297).
                return Location + Oscilator.CurrentOffset;
            }
            else
            {
                return Location;
            }
        }
    }
}
