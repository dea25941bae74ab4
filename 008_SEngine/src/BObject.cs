/*
 * Holds an object's drawing state: location, scale, rotation, draw origin, and a colour with alpha
 * whose channels run from 0 to 1. Each colour channel and alpha has a current value and a target.
 * UpdateColours moves each current value toward its target every tick over a remaining transition
 * time, and the cycle helpers pick new targets once a fade settles. Position and drawing work goes
 * to a GameObjectPositionCalculator, which exists only after
 * ActivatePositionCalculator_MustCallUpdateBeforeDraw. The calculate methods pass this object cast
 * to GameObject.
 */
using SEngine;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SEngine
{
    public class BObject
    {
        public Vector2 vLocation;

        /// <summary>
        /// Current channels, from 0 to 1, as drawn.
        /// </summary>
        public float fRed;
        public float fGreen;
        public float fBlue;

        /// <summary>
        /// Channels the colour fades toward.
        /// </summary>
        public float fTargetRed;
        public float fTargetGreen;
        public float fTargetBlue;

        public float fAlpha;
        /// <summary>
        /// Time left for the colour fade, counted down by UpdateColours.
        /// </summary>
        public float fColourTransitionTime;
        public float fTargetAlpha;
        public float fAlphaTransitionTime;

        public float scale;

        public Vector2 DrawOrigin;

        public float Rotation;

        GameObjectPositionCalculator positioncalculator;

        public Color tempcolor;
        /// <summary>
        /// Time to wait before any colour or alpha fade begins.
        /// </summary>
        float ColourDelay;

        /// <summary>
        /// Uses exact comparison; it holds once UpdateColours snaps the values to their targets at
        /// the end of a fade, or after an instant set.
        /// </summary>
        public bool IsColourTargetReached()
        {
            bool Answer = true;

            if(fRed != fTargetRed || fGreen != fTargetGreen || fBlue != fTargetBlue || fAlpha != fTargetAlpha)
            {
                Answer = false;
            }

            return Answer;
        }

        /// <summary>
        /// Copies position, colour state, scale, origin and rotation; the position calculator,
        /// tempcolor and colour delay keep their own values.
        /// </summary>
        public void DeepCopy(GameObject DeepCopyThis)
        {
            vLocation = DeepCopyThis.vLocation;
            fRed = DeepCopyThis.fRed;
            fGreen = DeepCopyThis.fGreen;
            fBlue = DeepCopyThis.fBlue;
            fTargetRed = DeepCopyThis.fTargetRed;
            fTargetGreen = DeepCopyThis.fTargetGreen;
            fTargetBlue = DeepCopyThis.fTargetBlue;
            fAlpha = DeepCopyThis.fAlpha;
            fColourTransitionTime = DeepCopyThis.fColourTransitionTime;
            fTargetAlpha = DeepCopyThis.fTargetAlpha;
            fAlphaTransitionTime = DeepCopyThis.fAlphaTransitionTime;
            scale = DeepCopyThis.scale;
            DrawOrigin = DeepCopyThis.DrawOrigin;
            Rotation = DeepCopyThis.Rotation;
        }


        /// <summary>
        /// Creates the calculator used by the four methods below; calling any of them before this
        /// uses a null field.
        /// </summary>
        public void ActivatePositionCalculator_MustCallUpdateBeforeDraw()
        {
            positioncalculator = new GameObjectPositionCalculator();

        }

        public void CalculateWorldOffsetDistancePosition(float ZDepthInverted, Vector2 Offset, bool XOnly = false, bool YOnly = false, bool CheckCull = true)
        {
            positioncalculator.UpdateWorldOffsetDistanceDrawPosition((GameObject)this, Offset,ZDepthInverted, XOnly, YOnly, CheckCull, false);
        }


        public void CalculatePosition( Vector2 Offset, bool CheckCull = true)
        {
            positioncalculator.SetPositions((GameObject)this, Offset, CheckCull);
        }

        public void CalculateWorldOffsetPosition( Vector2 Offset, bool CheckCull = true)
        {
            // Passes the Z component of Sengine.WorldOriginandScale as the depth argument.
            positioncalculator.UpdateWorldOffsetDrawPositions((GameObject)this, Offset,Sengine.WorldOriginandScale.Z, CheckCull);
        }


        public void PrecalculatedDraw(SpriteBatch spritebatch, Texture2D texture, Rectangle DrawRect)
        {
            positioncalculator.PrecalculatedDraw(spritebatch, texture, this, DrawRect);

        }
    

       public void SetColoursToXNAColours(bool TargetColoursOnly, Color cl)
       {
            // Byte channels become values from 0 to 1, so 128 gives about 0.502. Alpha is left
            // alone.
            fTargetRed = cl.R / 255.0f;
           fTargetGreen = cl.G / 255.0f;
          fTargetBlue= cl.B / 255.0f;
          
            if(!TargetColoursOnly)
            {
                fBlue = fTargetBlue;
                fGreen = fTargetGreen;
                fRed = fTargetRed;
            }

       }

        public void SetDefaults()
        {
            // Opaque white at once: zero blend time, with current and target alpha both 1.
            SetAlpha(false, 0, 1.0f, 1.0f);
            SetAllColours(1.0f, 1.0f, 1.0f);
        }

        public virtual void SetAlpha(float Alpha)
        {
            fTargetAlpha = Alpha;
            fAlpha = Alpha;
        }

        /// <summary>
        /// With AlphaTargetOnly the current alpha is kept and fades to AlphaTarget over blendTime.
        /// </summary>
        public virtual void SetAlpha(bool AlphaTargetOnly, float blendTime, float CurrentAlpha = 1, float AlphaTarget = 0)
        {
            fTargetAlpha = AlphaTarget;
            fAlphaTransitionTime = blendTime;
            if (!AlphaTargetOnly)
            {
                fAlpha = CurrentAlpha;
            }
        }

        public Color GetColour()
        {
            // Converts back to bytes by truncation, so 0.5 gives 127; alpha is not passed.
            return new Color((int)(fRed * 255), (int)(fGreen * 255), (int)(fBlue * 255));
        }

        public Color GetModfiedColour(Vector3 ModifyByTheColor_Zero_to_One)
        {
            // Each channel is first scaled by the matching component: red 1.0 with X 0.5 gives
            // 127.
            return new Color((int)(fRed * ModifyByTheColor_Zero_to_One.X * 255), (int)(fGreen * ModifyByTheColor_Zero_to_One.Y * 255), (int)(fBlue * ModifyByTheColor_Zero_to_One.Z * 255));
        }

        public virtual void SetTargetColours(float blendTime, Vector3 TargetColour)
        {
            // Zero time sets current and target together, so no fade follows.
            if(blendTime == 0)
            {
                SetAllColours(TargetColour);
                return;
            }
            fColourTransitionTime = blendTime;
            fTargetRed = TargetColour.X;
            fTargetGreen = TargetColour.Y;
            fTargetBlue = TargetColour.Z;
        }

        /// <summary>
        /// Sets only the current channels and the time, so the colour fades from StartClr to the
        /// existing target.
        /// </summary>
        public void SetPrimaryColours(float blendTime, Vector3 StartClr)
        {
            fColourTransitionTime = blendTime;
            fRed = StartClr.X;
            fGreen = StartClr.Y;
            fBlue = StartClr.Z;
        }

        public void SetColours(bool TargetColoursOnly, float blendTime, Vector3 StartClr, Vector3 TargetClr)
        {
            SetColours(TargetColoursOnly,blendTime, StartClr.X, StartClr.Y, StartClr.Z, TargetClr.X, TargetClr.Y, TargetClr.Z);
        }

        public virtual void SetColours(bool TargetColoursOnly, float blendTime, float Red, float Green, float Blue, float TargetRed, float TargetGreen, float TargetBlue)
        {
            fColourTransitionTime = blendTime;
            fTargetRed = TargetRed;
            fTargetGreen = TargetGreen;
            fTargetBlue = TargetBlue;

            if (!TargetColoursOnly)
            {
                fRed = Red;
                fGreen = Green;
                fBlue = Blue;

                // With no blend time the targets follow the current values, so the colour is
                // settled at once.
                if (blendTime == 0)
                {
                    fTargetRed = Red;
                    fTargetGreen = Green;
                    fTargetBlue = Blue;
                }

            }

        }

        public void SetAllColours(Color Clr)
        {
            SetAllColours(Clr.ToVector3());
        }

        public virtual void SetAllColours(Vector3 Clr)
        {
            fTargetRed = Clr.X;
            fTargetGreen = Clr.Y;
            fTargetBlue = Clr.Z;
            fRed = Clr.X;
            fGreen = Clr.Y;
            fBlue = Clr.Z;
        }

        public void SetAllColoursfromBytes(int Red, int Green, int Blue)
        {
            fTargetRed = (float)Red / 255;
            fTargetGreen = (float)Green / 255;
            fTargetBlue = (float)Blue / 255;
            fRed = fTargetRed;
            fGreen = fTargetGreen;
            fBlue = fTargetBlue;
        }

        public void SetAllColours(float Red, float Green, float Blue)
        {
            fTargetRed = Red;
            fTargetGreen = Green;
            fTargetBlue = Blue;
            fRed = fTargetRed;
            fGreen = fTargetGreen;
            fBlue = fTargetBlue;
        }

        public void SetColourDelay(float _ColourDelay)
        {
            ColourDelay = _ColourDelay;
        }

        public virtual void UpdateColours(float DeltaTime)
        {
            // Zero or negative time changes nothing, including the delay.
            if(DeltaTime>0)
            {
                if(ColourDelay > 0)
                {
                    ColourDelay -= DeltaTime;
                    return;
                }

                if (fRed != fTargetRed || fGreen != fTargetGreen || fBlue != fTargetBlue)
                {
                    // Each step is the remaining difference divided by the remaining time, which
                    // keeps the fade linear: red from 0 to 1 over 1.0 in steps of 0.25 goes 0.25,
                    // 0.5, 0.75, 1.0. The snap once the time falls below zero makes the end values
                    // exact.
                    fRed += ((fTargetRed - fRed) / fColourTransitionTime) * DeltaTime;
                    fGreen += ((fTargetGreen - fGreen) / fColourTransitionTime) * DeltaTime;
                    fBlue += ((fTargetBlue - fBlue) / fColourTransitionTime) * DeltaTime;
                    fColourTransitionTime -= DeltaTime;
                    if (fColourTransitionTime < 0)
                    {
                        fColourTransitionTime = 0;
                        fRed = fTargetRed;
                        fGreen = fTargetGreen;
                        fBlue = fTargetBlue;
                    }
                }
                // Alpha fades the same way on its own clock, fAlphaTransitionTime.
                if (fAlpha != fTargetAlpha)
                {
                    fAlpha += ((fTargetAlpha - fAlpha) / fAlphaTransitionTime) * DeltaTime;
                    fAlphaTransitionTime -= DeltaTime;
                    if (fAlphaTransitionTime < 0)
                    {
                        fAlphaTransitionTime = 0;
                        fAlpha = fTargetAlpha;
                    }
                }

            }

        }

        public void ColourCycle(float TimeLength, float R, float G, float B, float TR, float TG, float TB)
        {
            // Acts only when the colour has settled, so calling it each tick alongside
            // UpdateColours fades back and forth between the two colours.
            if (fRed == fTargetRed && fGreen == fTargetGreen && fBlue == fTargetBlue)
            {
                // Check whether we are at the first colour
                if (fRed == R && fGreen == G && fBlue == B)
                {
                    // A target-only call, so the zero start values are ignored.
                    SetColours(true, TimeLength, 0, 0, 0, TR, TG, TB);

                }
                else
                {
                    SetColours(true, TimeLength, 0, 0, 0, R, G, B);
                }
            }
        }

        /// <summary>
        /// Bounces alpha between Min and Max: at or past either bound it targets the other, and
        /// when settled strictly between them it fades toward Min. Example: with Max 1 and Min 0.2,
        /// alpha settled at 0.5 fades to 0.2, then to 1.
        /// </summary>
        public void AlphaCycle(float TimeLength, float Max, float Min)
        {
            if (fAlpha >= Max)
            {
                SetAlpha(true, TimeLength, fAlpha, Min);
            }
            else
            {
                if (fAlpha <= Min)
                {
                    SetAlpha(true, TimeLength, fAlpha, Max);
                }
                else
                {

                    // Changing
                    if (fAlpha == fTargetAlpha)
                    {
                        if (fTargetAlpha > Max)
                        {
                            SetAlpha(true, TimeLength, fAlpha, Max);
                        }
                        else
                        {
                            SetAlpha(true, TimeLength, fAlpha, Min);
                        }
                    }
                }
            }
        }
    }
}
