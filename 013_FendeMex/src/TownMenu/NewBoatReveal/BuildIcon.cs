/*
 * A blinking build icon drawn over the boat during a seat crossfade. It is centred on the position
 * given and drawn from a fixed rectangle on the UI sheet. Once active, its on and off spells get
 * shorter each cycle, so the blink speeds up until it reaches a floor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.NewBoatReveal
{
    class BuildIcon : SEngine.GameObject
    {
        float CNTR;

        public BuildIcon(Vector2 Pos)
        {
            DrawRect = new Rectangle(0,966,59,58);
            vLocation = Pos;
            SetDrawOriginToCentre();

            scale = 1;

            bActive = false;

            LastOnTime = 0.300f;
            IsOn = true;
            Timer = LastOnTime;
        }

        public void Activate_StartTransition()
        {
            bActive = true;
        }

        public void Deactivate()
        {
            bActive = false;
        }

        bool IsOn;
        float Timer;
        float LastOnTime;

        public  void UpdateIcon(float DeltaTime)
        {
            // Timing freezes while the icon is inactive, and Deactivate keeps the current phase.
            if (bActive == true)
            {
                Timer -= DeltaTime;

                // Starting from 0.3, the icon is on 0.3 s, off 0.15, on 0.24, off 0.096, on 0.1536
                // and off about 0.061, then repeats on 0.1 and off 0.05.
                if (Timer < 0)
                {
                    if (IsOn == true)
                    {
                        IsOn = false;
                        Timer = LastOnTime * 0.5f;
                    }
                    else
                    {
                        IsOn = true;
                        Timer = LastOnTime;
                    }

                    // Off spells last half the current on length, and the 0.1 floor stops the
                    // blink at 0.1 on and 0.05 off.
                    LastOnTime *= 0.8f;

                    if (LastOnTime < 0.1f)
                        LastOnTime = 0.100f;

                }
            }
        }


        public void DrawIcon(SpriteBatch pointspritebatch)
        {
            if (bActive == true)
            {
                if (IsOn == true)
                {
                    WorldOffsetDraw(pointspritebatch, AssetContainer.UISheet);
                }
            }
        }

    }
}
