/*
 * Animates a vertical beam that drops from far above Odin's starting position, shrinks away, and
 * can later rise again for his departure. On arrival, once HideMiniOdinNow activates it and 0.4
 * has passed, the offset falls from -2000 toward 0 while the width grows, and reaching 0 reports
 * TeleportOdinIn once. After a further 0.3 the height and width shrink to zero and IsComplete
 * latches. TeleportAway then regrows the beam and lifts it until the offset passes -1024.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using CentreBeam = FendeMex.TownMenu.ReturnFromRaid.HeroXPView.HeroGuy.CentreBeam;

using PixelCharacter;

using SEngine;

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class OdinsBeam
    {
        CentreBeam beam;

        Vector2 Pos;
        Vector2 PositionToDraw;

        GameObject CyanBeam;

        bool Active;

        Vector2 Offset;
        bool BeamHasReachedFloor;

        float Timer;

        Vector2 WidthScale;

        float WaitTimer;

        bool TelportingAway;

        bool IsComplete;

        public bool TeleportAwayIsComplete;

        public OdinsBeam(Character Odincharacter)
        {
            beam = new CentreBeam(2f);

            
            // The position is captured once at construction, so the beam stays where Odin started.
            Pos = Odincharacter.vLocation;

            CyanBeam = new GameObject();
            CyanBeam.DrawRect = new Rectangle(278, 1, 33, 1);
            CyanBeam.scale = 2f;
            CyanBeam.SetDrawOriginToCentre();
            // With a 1-pixel-tall region, an origin Y of 1 puts the anchor at the strip's bottom
            // edge.
            CyanBeam.DrawOrigin.Y = 1;

            Active = false;
            beam.vscale.Y = 1000f;

            // The beam starts 2000 above its target; at 6000 per unit of time it lands after about
            // 0.33.
            Offset = new Vector2(0, -2000f);
            BeamHasReachedFloor = false;
            IsComplete = false;

            WidthScale = new Vector2(0, 1f);

            TelportingAway = false;
        }

        public void TeleportAway()
        {
            TelportingAway = true;
            Active = true;
            // Width and height are zeroed so the departure beam grows from nothing.
            WidthScale.X = 0f;
            beam.vscale.Y = 0f;
        }

        public void UpdateOdinsBeam(float DeltaTime, bool HideMiniOdinNow, out bool TeleportOdinIn, out bool TeleportComplete)
        {
            TeleportOdinIn = false;
            TeleportComplete = false;

            if (HideMiniOdinNow)
            {
                Active = true;
                
            }

            // IsComplete keeps the arrival sequence from replaying. The departure branch is an
            // else, so it runs only after arrival has completed.
            if (Active && IsComplete == false)
            {
                
                Timer += DeltaTime; 

                if (Timer > 0.4f)
                {
                    // The screen position is recomputed each update from the fixed world position,
                    // so it follows camera movement.
                    PositionToDraw = RenderMath.TranslateWorldSpaceToScreenSpace(Pos);

                    beam.UpdateCentreBeam(DeltaTime);

                    if (BeamHasReachedFloor == false)
                    {
                        Offset.Y += 6000f * DeltaTime;

                        // Width grows at 2 per unit; by landing, after about 0.33, it has reached
                        // about 0.67.
                        WidthScale.X += DeltaTime * 2f;

                        if (WidthScale.X > 1f)
                        {
                            WidthScale.X = 1f;
                        }

                        if (Offset.Y > 0)
                        {
                            Offset.Y = 0f;

                            // This is set only on the landing update; Odin uses it to appear.
                            TeleportOdinIn = true;

                            BeamHasReachedFloor = true;
                        }
                       
                    }
                }

                if (BeamHasReachedFloor)
                {
                    WaitTimer += DeltaTime;

                    if (WaitTimer > 0.3f)
                    {
                        // A height of 1000 shrinking at 5000 per unit vanishes in 0.2, while a
                        // width of about 0.67 falling at 2 per unit takes about 0.33, so the width
                        // decides when the beam completes.
                        beam.vscale.Y -= (DeltaTime * 5000);

                        WidthScale.X -= (DeltaTime * 2f);

                        if (WidthScale.X < 0f)
                        {
                            WidthScale.X = 0f;
                        }

                        if (beam.vscale.Y < 0f)
                        {
                            beam.vscale.Y = 0f;
                        }

                        // Both clamps land exactly on 0, so this exact comparison can succeed.
                        if (beam.vscale.Y == 0f && WidthScale.X == 0f)
                        {
                            TeleportComplete = true;

                            IsComplete = true;
                        }
                    }
                }
            }
            else if (Active && TelportingAway)
            {
                WidthScale.X += DeltaTime * 2.5f;

                if (WidthScale.X > 1f)
                {
                    WidthScale.X = 1f;
                }

                // Height grows back at 4000 per unit, about 0.26 to pass 1024, and only then does
                // the offset start lifting; the last step can overshoot 1024.
                if (beam.vscale.Y < 1024)
                {
                    beam.vscale.Y += DeltaTime * 4000f;
                }
                else
                {
                    Offset.Y -= 6000f * DeltaTime;
                }

                // The flag latches, but the branch keeps running and the offset keeps rising.
                if (Offset.Y < -1024)
                {
                    TeleportAwayIsComplete= true;
                }
                
            }
        }

        public void DrawOdinsBeam(SpriteBatch pointspritebatch)
        {
            // The beam is drawn during arrival after the 0.4 delay, and during departure even
            // though IsComplete is set.
            if (Active && Timer > 0.4f && (IsComplete == false || TelportingAway))
            {
                // The product is component-wise: X is the beam's X scale times WidthScale.X, and Y
                // is the beam height because WidthScale.Y stays 1.
                CyanBeam.Draw(pointspritebatch, AssetContainer.UISheetTwo, PositionToDraw + Offset, beam.vscale* WidthScale);
                beam.DrawCentreBeam(pointspritebatch, PositionToDraw + Offset);
            }
        }
    }
}
