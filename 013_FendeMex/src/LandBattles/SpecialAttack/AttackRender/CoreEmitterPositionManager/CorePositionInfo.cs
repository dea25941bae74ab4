/*
 * Data handed from CorePositionData to CorePositionObject: a pattern kind, a start location,
 * optional min/max ranges from which the oscillator's speeds and scales are picked at random, and
 * an optional particle to draw at the core.
 */
using Microsoft.Xna.Framework;

namespace FendeMex.LandBattles.SpecialAttack.AttackRender.CoreEmitterPositionManager
{
    class CorePositionInfo
    {
        public CorePatterDescriber corebehaviour;
        public Vector2 vlocation;

        public float XOScillatorSpeedMin, XOscillatorSpeedMax, YOScillatorSpeedMin, YOscillatorSpeedMax, OscillatorSpeedAccelerator;
        public float XOScillatorScaleMin, XOScillatorScaleMax, YOScillatorScaleMin, YOScillatorScaleMax, YOScillatorAccelerator;

        /// <summary>
        /// False until SetUpSetOsicllator runs; without it the range fields stay 0 and the core
        /// does not oscillate.
        /// </summary>
        public bool HasOscillator;


        public bool DrawObject;
        public AttackParticle attackparticle;

        public CorePositionInfo(CorePatterDescriber _corebehaviour, Vector2 CoreLocation)
        {
            DrawObject = false;
            corebehaviour = _corebehaviour;
            vlocation = CoreLocation;
        }

        /// <summary>
        /// Only the eight min/max values feed the oscillator that CorePositionObject builds; the
        /// two accelerator values are stored alongside them.
        /// </summary>
        public void SetUpSetOsicllator(float _XOScillatorSpeedMin, float _XOscillatorSpeedMax, float _YOscillatorSpeedMin, float _YOscillatorSpeedMax, float _OscillatorSpeedAccelerator,
            float _XOScillatorScaleMin, float _XOScillatorScaleMax, float _YOScillatorScaleMin, float _YOScillatorScaleMax, float _YOScillatorAccelerator)
        {
            HasOscillator = true;
            XOScillatorSpeedMin = _XOScillatorSpeedMin;
            XOscillatorSpeedMax = _XOscillatorSpeedMax;
            YOScillatorSpeedMin = _YOscillatorSpeedMin;
            YOscillatorSpeedMax = _YOscillatorSpeedMax;
            OscillatorSpeedAccelerator = _OscillatorSpeedAccelerator;
            XOScillatorScaleMin = _XOScillatorScaleMin;
            XOScillatorScaleMax = _XOScillatorScaleMax;
            YOScillatorScaleMin = _YOScillatorScaleMin;
            YOScillatorScaleMax = _YOScillatorScaleMax;
            YOScillatorAccelerator = _YOScillatorAccelerator;
        }

        /// <summary>
        /// Both fields are set together, since CorePositionObject copies the particle only when
        /// DrawObject is true.
        /// </summary>
        public void SetUpDrawableCore(AttackParticle _attackparticle)
        {
            DrawObject = true;
            attackparticle = _attackparticle;

        }



    }
}
