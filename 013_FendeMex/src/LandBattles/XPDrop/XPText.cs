/*
 * Shows a floating "XP+n" or "MAX" label over a character after a start delay. The label drifts up
 * and sideways from a point above the character's screen position, then fades out. Instances are
 * pooled: ActivatXP reinitialises the motion, text and colour, and Reset only deactivates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.LandBattles.XPDrop
{
    class XPText : GameObject
    {
        float ExTimer;

        Vector2 Location;
        string TextToDraw;
        PixelCharacter.Character pixelch_ref;

        float Speed;
        float Dir;
        float DirMult;
        float StartPauseTimer;

        public XPText() : base()
        {

        }

        public void Reset()
        {
            bActive = false;
        }

        public void ActivatXP(int XP, PixelCharacter.Character Guy, bool AtCap, float PauseTime)
        {
            StartPauseTimer = PauseTime;
            SetAlpha(false, 0.1f, 0f, 1f);
            ExTimer = 0f;
            bActive = true;
            pixelch_ref = Guy;
            TextToDraw = "XP+" + XP.ToString();
            SetAllColours(ColourData.MainGreen);
            if (AtCap == true)
            {
                TextToDraw = "MAX";
                SetAllColours(ColourData.MainOrange);
            }

            // vLocation serves only as the drift offset from the anchor computed each update, so
            // it restarts at zero.
            vLocation = Vector2.Zero;

            // Rise speed is random from 18 to 30 per second and decays by 5 per second to 0; for
            // example, 24 stops rising after 4.8 seconds. Sideways speed Dir, from -10 to 10, is
            // scaled by DirMult, which falls from 1 by 0.5 per second and so stops after 2
            // seconds.
            Speed = MathStuff.getRandomFloat(18f, 30f, Game1.Rnd);
            Dir = MathStuff.getRandomFloat(-10f, 10f, Game1.Rnd);
            DirMult = 1f;
        }

        public void UpdateXPText(float DeltaTime)
        {
            if (bActive == true)
            {
                if (StartPauseTimer > 0f)
                {
                    StartPauseTimer -= DeltaTime;
                }
                else
                {
                    ExTimer += DeltaTime;

                    vLocation.Y -= Speed * DeltaTime;
                    if (DirMult > 0)
                    {
                        vLocation.X += Dir * DeltaTime * DirMult;
                        DirMult -= DeltaTime * 0.5f;
                        if (DirMult < 0)
                        {
                            DirMult = 0;
                        }
                    }

                    Speed -= DeltaTime * 5f;
                    if (Speed < 0)
                    {
                        Speed = 0;
                    }

                    // The fade starts 1.5 seconds after the pause ends, and the fTargetAlpha check
                    // keeps it from restarting every frame.
                    if (ExTimer > 1.5f && fTargetAlpha != 0)
                    {
                        SetAlpha(true, 1, 1f, 0);
                    }

                    UpdateColours(DeltaTime);

                    // The anchor follows the character: its world position is converted to screen
                    // space, then raised by 64 times the world scale Z.
                    Location = RenderMath.TranslateWorldSpaceToScreenSpace(pixelch_ref.vLocation);
                    Location.Y -= 64.0f * Sengine.WorldOriginandScale.Z;

                    // Deactivates when alpha is exactly 0 and more than 0.4 seconds have passed
                    // since the pause ended.
                    if (fAlpha == 0)
                    {
                        if (ExTimer > 0.4f)
                        {
                            bActive = false;
                        }
                    }
                }
            }
        }

        public void DrawXPText(SpriteBatch pointspritebatch)
        {
            if (bActive == true)
            {
                if (StartPauseTimer > 0f)
                {

                }
                else
                {
                    // Drawn at the anchor plus the drift offset, using the colour set at
                    // activation and the current fade alpha.
                    TextFunctions.DrawJustifiedText(TextToDraw, AssetContainer.TextScaleFour, Location + vLocation, GetColour(), fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch, false, false);
                }
            }
        }
    }
}
