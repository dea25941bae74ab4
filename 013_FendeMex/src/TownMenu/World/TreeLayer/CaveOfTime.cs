/*
 * Places the cave entrance in the menu world, draws it over a second back sprite, and decides
 * whether a released tap hits it. The front sprite pulses its alpha every update while the back
 * copy, sharing size, origin and position, stays drawn beneath it. The converted location is also
 * published in a static field for other code to read. Taps are tested in screen space with a wider
 * hit box to the left, and an options flag can force a hit once while the cave is on screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu.MainMenu;
using FendeMex.TownMenu.Options;
using FendeMex.TownMenu.TextBoxBuutons;
using FendeMex.VikingCharacters.CharacterManager.Hero;
using SEngine;
using SEngine.Input;
using SpringAdvert;
using AdvertManager = SpringAdvert.AdvertManager_Android;

namespace FendeMex.TownMenu.World.TreeLayer
{
    internal class CaveOfTime : GameObject
    {
        public CaveOfTime()
        {
            BaseRect = CaveOfTimeDrawRect;
            DrawRect = BaseRect;
            scale = SceneData.PixelScale;
            SetDrawOriginToCentre();
            vLocation.X = -3360f;
            vLocation.Y = 0f;
            SetZDepth(SceneData.ZDepthOfCaveOfTime);
            DrawOrigin.Y = DrawRect.Height;
            // Converts the location relative to the horizon for the depth just set, so SetZDepth
            // must come first.
            RenderMath.SetToHorizonRelativeForOffsetZoomOrigin(ref vLocation, GetZDepth());
            // Stored after conversion so readers of the static field get the same position used
            // for drawing; each new instance overwrites it.
            CaveOfTimeLocation = vLocation;
            // The back layer copies size, scale, origin and location from the front, differing
            // only in source X 687, so both sprites line up exactly.
            AnimatedCaveBack = new GameObject();
            AnimatedCaveBack.DrawRect = DrawRect;
            AnimatedCaveBack.DrawRect.X = 687;
            AnimatedCaveBack.scale = scale;
            AnimatedCaveBack.DrawOrigin = DrawOrigin;
            AnimatedCaveBack.vLocation = vLocation;
            AnimatedCaveBack.SetZDepth(SceneData.ZDepthOfBarrel);
        }

        public bool CheckForTaps(TouchInput touchinput)
        {
            // Records once that the ad manager has finished checking; once set, the static flag
            // stays true for all instances.
            if (!HasCheckForAdvertsAtLeastOnce && !AdvertManager.IsCheckingForAvailableAds())
            {
                HasCheckForAdvertsAtLeastOnce = true;
            }
            bool result = false;
            // A negative X in the first release slot is treated as no release, so the hit test
            // runs only for a real release or when the force option is set.
            if (touchinput.ReleaseTapArray[0].X >= 0f || OptionsManager.ForceActivateTunnelOfTume)
            {
                Vector2 screenPosition = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(this, false, false, 0f, 0f);
                float tapPadding = 110f;
                // The box starts 110 screen pixels left of the sprite and its width grows by
                // 110/scale source pixels, so the added screen width is about 110; with scale 2
                // that is 55 extra source pixels.
                result = MathStuff.CheckPointCollision(false, screenPosition - (DrawOrigin * scale + new Vector2(tapPadding, 0f)), scale, DrawRect.Width + (int)(tapPadding / scale), DrawRect.Height, touchinput.ReleaseTapArray[0]);
                // A forced activation counts only while the cave is between 40 and 700 on screen;
                // it then consumes the flag and unblocks menu dragging, and stays pending if the
                // cave is off that range.
                if (OptionsManager.ForceActivateTunnelOfTume && screenPosition.X > 40f && screenPosition.X < 700f)
                {
                    result = true;
                    OptionsManager.ForceActivateTunnelOfTume = false;
                    MenuPositionHandler.BlockMenuDrag = false;
                }
            }
            return result;
        }

        public void UpdateCaveOfTime(float DeltaTime)
        {
            // Only the front sprite's alpha cycles, so the back sprite shows through as the front
            // fades.
            AlphaCycle(1.8f, 1f, 0f);
            UpdateColours(DeltaTime);
        }

        public void DrawCaveOfTime(SpriteBatch pointspritebatch)
        {
            // The back is drawn first so the fading front lies over it.
            AnimatedCaveBack.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, false, false, false, false, 1f, 0f, 0f);
        }

        internal static Rectangle CaveOfTimeDrawRect = new Rectangle(625, 409, 61, 41);

        private Rectangle BaseRect;

        private GameObject AnimatedCaveBack;

        internal static Vector2 CaveOfTimeLocation;

        private TapReminder tapreminder;

        private static bool HasCheckForAdvertsAtLeastOnce = false;
    }
}
