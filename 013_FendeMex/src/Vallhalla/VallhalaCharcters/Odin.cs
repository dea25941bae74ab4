/*
 * Stages Odin's arrival and departure. A small tinted figure fades out when told to, and a beam
 * comes down through OdinsBeam. When the beam reports that it has landed, the full character is
 * drawn with a white overlay fading off and a glow layer cycling through random bright colours.
 * While Odin is not yet drawn, a touch sets SpeedUp, which OdinManager reads to double the frame
 * time. TeleportAway fades the white overlay back in and starts the beam's return, and once that
 * overlay is fully opaque the character stops being drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PixelCharacter;

using SEngine;

namespace FendeMex.Vallhalla.VallhalaCharcters
{
    class Odin : GameObject
    {
        GameObject miniOdin;
        public Character Odincharacter;
        public OdinsBeam odinsbeam;
        GameObject OdinWhite;
        /// <summary>
        /// Gates updating and drawing of the full character, overlay and glow; set on the frame the
        /// beam lands and cleared when the departure fade completes.
        /// </summary>
        bool AllowDrawOdin;
        GameObject GlowyBit;
        /// <summary>
        /// Rate passed to AlphaCycle for the glow: it starts at 1.0 to 1.9 (Next(10,20) times 0.1)
        /// and is rerolled to 0.50 to 0.99 each time a colour transition ends.
        /// </summary>
        float GlowyAlphaCycleSpeed;
        bool StartSmashRelic;
        public bool SpeedUp;

        bool TeleportingAway;

        public Odin(Vector2 MiniOdinPosition)
        {
            SpeedUp = false;

            miniOdin = new GameObject();
            miniOdin.scale = 2f;
            miniOdin.DrawRect = new Rectangle(582, 852, 10, 9);
            miniOdin.vLocation = MiniOdinPosition;
            miniOdin.bActive = true;
            miniOdin.SetAllColours(0.6f, 0.6f, 0.7f);
            miniOdin.SetDrawOriginToCentre();

            Odincharacter = new Character(new Rectangle(336, 675, 43, 29), Game1.Rnd, 3f, 500f, 2f, true, 4, 0.08f, null);
            Odincharacter.vLocation = new Vector2(-250, 0);
            Odincharacter.SetTextureToUse(AssetContainer.PeopleSheet);
            Odincharacter.IsAnimating = true;

            OdinWhite = new GameObject();
            OdinWhite.DrawRect = new Rectangle(347, 585, 43, 29);
            OdinWhite.SetDrawOriginToCentre();
            // The overlay's origin goes to its bottom edge and to a fixed x of 29.5 rather than
            // the width centre of 21.5.
            OdinWhite.DrawOrigin.Y = OdinWhite.DrawRect.Height;
            OdinWhite.DrawOrigin.X = 29.5f;
            OdinWhite.scale = 3f;
            OdinWhite.vLocation = Odincharacter.vLocation;

            odinsbeam = new OdinsBeam(Odincharacter);

            GlowyBit = new GameObject();
            GlowyBit.DrawRect = new Rectangle(335, 616, 43, 29);
            // The glow copies the overlay's origin and scale, but DrawOdin resets its origin X to
            // half its width before each draw.
            GlowyBit.DrawOrigin = OdinWhite.DrawOrigin;
            GlowyBit.scale = OdinWhite.scale;
            GlowyAlphaCycleSpeed = (Game1.Rnd.Next(10, 20) * 0.1f);
            // The glow starts invisible; AlphaCycle brings it up only after Odin is drawn.
            GlowyBit.SetAlpha(0);

            StartSmashRelic = false;

            TeleportingAway = false;
        }

        public void SmashRelicNow()
        {
            StartSmashRelic = true;
        }

        public void UpdateOdin(bool HideMiniOdinNow, float DeltaTime, VallhallaTrophy vallhallaTrophy, Player player)
        {
            if (AllowDrawOdin == false)
            {
                // A tap is recognised by a non-negative X in the first slot of the touch array;
                // SpeedUp then stays set until the beam lands.
                if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
                {
                    SpeedUp = true;
                }
            }

            if (StartSmashRelic)
            {
                // The flag is cleared before destroying, so each SmashRelicNow call explodes the
                // relic once, during the next update, where the trophy is available.
                StartSmashRelic = false;
                vallhallaTrophy.DestroyRelicNow();
            }

            if (miniOdin.bActive)
            {
                if (HideMiniOdinNow)
                {
                    // Starts the small figure's fade; once UpdateColours brings its alpha to
                    // exactly 0 it is deactivated and no longer drawn.
                    miniOdin.SetAlpha(false, 0.3f, 1f, 0f);
                }

                miniOdin.UpdateColours(DeltaTime);

                if (miniOdin.fAlpha == 0f)
                {
                    miniOdin.bActive = false;
                }
            }

            bool LightningComplete; bool TeleportComplete;

            // LightningComplete is true only on the single update in which the beam reaches the
            // floor.
            odinsbeam.UpdateOdinsBeam(DeltaTime, HideMiniOdinNow, out LightningComplete, out TeleportComplete);

            if (LightningComplete)
            {
                // Landing reveals Odin, ends the speed-up and starts the white overlay fading out.
                AllowDrawOdin = true;
                SpeedUp = false;
                OdinWhite.SetAlpha(true, 0.2f, 1f, 0f);
            }

            if (AllowDrawOdin)
            {
                OdinWhite.UpdateColours(DeltaTime);

                // The target is pinned to the current location each update, so the character
                // animates where it stands.
                Odincharacter.TargetLocation = Odincharacter.vLocation;
                Odincharacter.UpdateAnimation(DeltaTime);
                Odincharacter.UpdateText(DeltaTime);

                // Exact equality of current and target colour means the previous transition has
                // finished; only then are a new bright target, a transition time of 0.10 to 1.99
                // and a new alpha rate chosen.
                if (GlowyBit.fRed == GlowyBit.fTargetRed && GlowyBit.fBlue == GlowyBit.fTargetBlue && GlowyBit.fGreen == GlowyBit.fTargetGreen)
                {
                    // change glow to other random colour

                    GetRandomColour.GetRandomBrightColour(ref GlowyBit.fTargetRed, ref GlowyBit.fTargetBlue, ref GlowyBit.fTargetGreen, Game1.Rnd);
                    GlowyBit.fColourTransitionTime = Game1.Rnd.Next(10, 200);
                    GlowyBit.fColourTransitionTime *= 0.01f;
                    GlowyAlphaCycleSpeed = ((Game1.Rnd.Next(50, 100)) * 0.01f);
                }


                GlowyBit.AlphaCycle(GlowyAlphaCycleSpeed, 0.8f, 0.5f);
                GlowyBit.UpdateColours(DeltaTime);
            }

            if (TeleportingAway)
            {
                // After TeleportAway, Odin stops being drawn once the white overlay has faded
                // fully back in.
                if (OdinWhite.fAlpha == 1f)
                {
                    AllowDrawOdin = false;
                }
            }
        }

        public void TeleportAway()
        {
            TeleportingAway = true;
            // This reverses the arrival fade, taking the overlay from transparent to opaque.
            OdinWhite.SetAlpha(true, 0.2f, 0f, 1f);
            odinsbeam.TeleportAway();
        }

        public void DrawOdin(SpriteBatch pointspritebatch)
        {
            if (miniOdin.bActive)
            {
                miniOdin.WorldOffsetDraw(pointspritebatch, AssetContainer.PeopleSheet);
            }

            odinsbeam.DrawOdinsBeam(pointspritebatch);

            if (AllowDrawOdin)
            {
                Odincharacter.DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.PixelFont, Vector2.Zero, true, true);

                OdinWhite.WorldOffsetDraw(pointspritebatch, AssetContainer.PeopleSheet);

                // The glow follows the character's current location, and its X origin is
                // recentred, overriding the 29.5 it copied from the overlay.
                GlowyBit.vLocation = Odincharacter.vLocation;

                GlowyBit.DrawOrigin.X =  GlowyBit.DrawRect.Width * 0.5f;

                GlowyBit.WorldOffsetDraw(pointspritebatch, AssetContainer.PeopleSheet);
            }

        }
    }
}
