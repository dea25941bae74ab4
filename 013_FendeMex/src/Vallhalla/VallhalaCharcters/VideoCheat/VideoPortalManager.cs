/*
 * Builds and runs the tappable video portal: a background, 4 to 6 glowing bits, four spinning
 * edges and a text label, all centred on one fixed position. EntireThingWidth starts at (0, 1) and
 * grows on X each update, and every part is drawn scaled by it, so the portal opens horizontally.
 * Taps count only once the portal is fully open. UpdateVideoPortalManager returns true on a frame
 * whose first tap lands on the background sprite.
 */
using System.Collections.Generic;
using Android.Util;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Vector2 = Microsoft.Xna.Framework.Vector2;
using Vector3 = Microsoft.Xna.Framework.Vector3;
using Vector4 = Microsoft.Xna.Framework.Vector4;

using SEngine;
using SEngine.Objects;

using FendeMex.Vallhalla.VallhalaCharcters.VideoCheat.VideoPortal;
using SpringAdvert;

namespace FendeMex.Vallhalla.VallhalaCharcters.VideoCheat
{
    class VideoPortalManager
    {
        Vector2 EntireThingWidth;

        List<GlowyBits> glowybits;
        PortalBG portalBG;
        PortalEdges portalEdges;

        Vector2 Position;
        bool IsActive;
        //Text
        VideoButtonTextHandler texthandler;

        public VideoPortalManager()
        {
            IsActive = true;

            float MainScale = 2f;

            EntireThingWidth = new Vector2(0, 1f);

            glowybits = new List<GlowyBits>();

            // Next(4, 7) gives 4, 5 or 6 bits.
            int NumberOBBitsTpCreate = Game1.Rnd.Next(4, 7);

            for (int i = 0; i < NumberOBBitsTpCreate; i++)
            {
                var TheBit = new GlowyBits();
                glowybits.Add(TheBit);
            }

            portalBG = new PortalBG(MainScale);
            portalEdges = new PortalEdges(MainScale);

            Position = new Vector2(612f, 650f);

            texthandler = new VideoButtonTextHandler();

        }

        public bool UpdateVideoPortalManager(float DeltaTime, Player player)
        {
            bool PressedButton = false;

            if (IsActive)
            {
                //Grow to full width
                if (EntireThingWidth.X < 1)
                {
                    // Grows at 4 per second, so opening takes a quarter of a second: with a
                    // DeltaTime of 0.1 the width goes 0.4, 0.8, then 1.2, which is clamped to 1.
                    EntireThingWidth.X += DeltaTime * 4f;

                    if (EntireThingWidth.X > 1)
                    {
                        EntireThingWidth.X = 1f;
                    }
                }

                if (EntireThingWidth.X >= 1)
                {
                    // A negative X means there is no tap this frame; squirrelGuy also uses a
                    // negative X to clear a tap it has used.
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                    {
                        // Hit test against the background sprite's rectangle and scale at
                        // Position. It runs only at full width, where the drawn size uses that
                        // same scale.
                        bool Collides = MathStuff.CheckPointCollision(true, Position, portalBG.scale, portalBG.DrawRect.Width, portalBG.DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]);

                        if (Collides)
                        {
                            PressedButton = true;
                        }
                    }
                }

                // The text, bits and edges animate on every active frame, whether or not the
                // portal is still growing, and the edges start spinning once the width reaches 1.
                texthandler.UpdateVideoButtonTextHandler(DeltaTime);

                //Update the bits        
                for (int i = 0; i < glowybits.Count; i++)
                {
                    glowybits[i].UpdateGlowyBits(DeltaTime);
                }

                //Update background
                portalBG.UpdatePortalBG(DeltaTime,EntireThingWidth);
                portalEdges.UpdatePortalEdges(DeltaTime,EntireThingWidth);
            }

            return PressedButton;
        }



        public void DrawVideoPortalManager(SpriteBatch pointspritebatch)
        {
            if (IsActive)
            {
                //Draw background
                portalBG.DrawPortalBG(pointspritebatch, Position, EntireThingWidth);

                //Draw bits
                for (int i = 0; i < glowybits.Count; i++)
                {
                    glowybits[i].DrawGlowyBits(pointspritebatch,Position,EntireThingWidth);
                }

                //Draw 4 physica edges on top    
                portalEdges.DrawPortalEdges(pointspritebatch, Position, EntireThingWidth);
            }
        }
    }
}
