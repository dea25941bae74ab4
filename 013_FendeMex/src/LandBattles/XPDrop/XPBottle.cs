/*
 * Animates one XP bottle that appears above a character after a delay, bounces, then fades out and
 * deactivates. Instances are pooled, so activation reinitialises the look and delay, and Reset
 * only deactivates. The sprite grows with the XP amount, and a capped hero gets a grey,
 * half-transparent bottle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using SEngine.Particles;
using PixelCharacter;

namespace FendeMex.LandBattles.XPDrop
{
    class XPBottle : GameObject
    {
        BounceController bouncer;
        Vector2 StartLocation;
        float Timer;
        float WaitToStartTimer;
        Character chatacterref;

        public XPBottle() : base()
        {

        }

        public void Reset()
        {
            this.bActive = false;
        }

        public void ActivateNewXPBottole(Character VikingHero, int XPEarned, bool AtCap, float WaitTime)
        {
            chatacterref = VikingHero;
            bActive = true;
            if (AtCap)
            {
                SetAllColours(0.5f, 0.5f, 0.5f);
                SetAlpha(false, 0.1f, 0f, 0.5f);
            }
            else
            {
                SetAllColours(1f, 1f, 1f);
                SetAlpha(false, 0.1f, 0f, 1f);
            }

            // The thresholds are inclusive. For example, 20 XP takes the first region, 21 to 50
            // the second, 51 to 100 the third, and 306 the last.
            if (XPEarned <= 20)
            {
                DrawRect = new Rectangle(335, 13, 13, 13);
            }
            else if(XPEarned<=50)
            {
                DrawRect = new Rectangle(335, 27, 13, 13);
            }
            else if (XPEarned <= 100)
            {
                DrawRect = new Rectangle(349, 18, 15, 15);
            }
            else
            {
                DrawRect = new Rectangle(365, 18, 17, 17);
            }

            SetDrawOriginToPoint(DrawOriginPosition.Centre);
            scale = 3;

            // This must be above zero. The bounce controller is created only when this countdown
            // crosses zero in UpdateXPBottle, and both update and draw use it afterwards.
            WaitToStartTimer = WaitTime;
        }

        public void UpdateXPBottle(float DeltaTime)
        {
            if (bActive == true)
            {
                if (WaitToStartTimer > 0f)
                {
                    WaitToStartTimer -= DeltaTime;
                    if (WaitToStartTimer <= 0f)
                    {
                        // The bounce starts 50 units above the character's location at this
                        // moment, with several arguments drawn at random from Game1.Rnd, so
                        // bottles from one drop spread apart.
                        bouncer = new BounceController(chatacterref.vLocation  - new Vector2(0f, 50), MathStuff.getRandomFloat(-30,30,Game1.Rnd),0f, MathStuff.getRandomFloat(0.25f, 0.5f, Game1.Rnd), 0.5f, -MathStuff.getRandomFloat(300,500, Game1.Rnd), 900,5);
                    }
                }
                else
                {
                    UpdateColours(DeltaTime);
                    bouncer.UpdateBounceController_GetChangeFromLastFrame(DeltaTime);
                    // After the bounce ends, Timer counts up. Past 0.5 seconds a fade is started,
                    // and the fTargetAlpha check stops it from restarting every frame.
                    if (bouncer.IsActive == false)
                    {
                        Timer += DeltaTime;
                        if (Timer > 0.5f && fTargetAlpha != 0f)
                        {
                            SetAlpha(true, 0.8f, 1f, 0);
                        }
                    }

                    // The bottle deactivates only after more than 0.8 seconds of post-bounce time,
                    // and only once alpha has reached exactly 0.
                    if (Timer > 0.5f + 0.3f)
                    {
                        if (fAlpha == 0f)
                        {
                            bActive = false;
                        }
                    }
                }
            }
        }

        public void DrawXPBottle(SpriteBatch pointspritebatch)
        {
            if (bActive == true)
            {
                if (WaitToStartTimer > 0f)
                {

                }
                else
                {
                    // The position is copied from the bouncer at draw time, then drawn with the
                    // world offset on UISheet.
                    vLocation = bouncer.CurrentLoc;
                    WorldOffsetDraw(pointspritebatch, AssetContainer.UISheet);
                }
            }
        }
    }
}
