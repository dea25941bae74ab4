/*
 * Draws the sky gradient as a stretched GameObject and cross-fades to a new sky when
 * WorldLayoutData's active sky type changes. During a change, a second object, BlendingSky, takes
 * the new sky's rectangle and runs an alpha change, and it is drawn after the base sprite. When
 * its alpha reaches the target, the base takes over the new rectangle and texture, and the overlay
 * stops drawing. Each update also re-anchors both sprites, either to the bottom of the screen for
 * space skies or to the ocean horizon mapped into screen space.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu;
using BE = FendeMex.BeachBattle;
namespace FendeMex.Game.World.Sky.SkyGradient
{
    class SkyGradientManager : GameObject
    {
        /// <summary>
        /// Draw scale: X is the reference screen width, so the gradient's horizontal size is
        /// multiplied by that width, and Y doubles its height.
        /// </summary>
        Vector2 VScale;

        Vector2 PositionInWorldSpace;
        static internal float DefaultBlendTime = 1.5f;
        /// <summary>
        /// Sky type the base sprite currently shows; a mismatch with
        /// WorldLayoutData.CurrentlyActtive_Skytype is what starts a transition.
        /// </summary>
        private GameSkyType currentskytype;
        public bool TransitionIsActive;
        private GameObject BlendingSky;
        /// <summary>
        /// Which texture sheet each switch in the draw method uses; each is filled by
        /// SkyData.GetSkyRectangle together with the matching rectangle.
        /// </summary>
        private BE.EnvironmentData.TEXTUREToDrawWith texturetouseForBase;
        private BE.EnvironmentData.TEXTUREToDrawWith texturetouseForBlend;
        /// <summary>
        /// True only for EV_Space, where the sky is pinned to the screen rather than to the
        /// horizon.
        /// </summary>
        private bool SkyIsFullScreen;
        public SkyGradientManager(GameSkyType skytype)
        {
            currentskytype = WorldLayoutData.CurrentlyActtive_Skytype;
            SkyIsFullScreen = false;
            DrawRect = Data.SkyData.GetSkyRectangle(skytype, out texturetouseForBase);
            SetDrawOriginToCentre();
            // Moving the origin's Y to the rectangle's height anchors the sprite by its bottom
            // edge, so vLocation marks where the gradient ends.
            DrawOrigin.Y = DrawRect.Height;
            VScale = new Vector2(Sengine.ReferenceScreenRes.X, 2);
            SetZDepth(1);
            vLocation = new Vector2(512, 768);
            // The constructor argument replaces the value read from WorldLayoutData above, so the
            // update compares against the type the manager was built with.
            currentskytype = skytype;
            BlendingSky = new GameObject();
            BlendingSky.DrawRect = Data.SkyData.GetSkyRectangle(skytype, out texturetouseForBlend);
            BlendingSky.DrawOrigin.Y = DrawRect.Height;
            BlendingSky.SetZDepth(1);
            BlendingSky.DrawOrigin.X = .5f;
            CheckFullScreen();
        }
        private void CheckFullScreen()
        {
            if (currentskytype == GameSkyType.EV_Space)
            {
                SkyIsFullScreen = true;
            }
            else
            {
                SkyIsFullScreen=false;
            }
        }
        public void UpdateSkyGradientManager(float DeltaTime)
        {
            if (WorldLayoutData.CurrentlyActtive_Skytype != currentskytype)
            {
                TransitionIsActive = true;
                currentskytype = WorldLayoutData.CurrentlyActtive_Skytype;
                // A further change in the middle of a blend repeats these steps: the overlay's
                // rectangle is replaced and SetAlpha is called again.
                BlendingSky.DrawRect = Data.SkyData.GetSkyRectangle(currentskytype, out texturetouseForBlend);
                BlendingSky.SetAlpha(false, DefaultBlendTime, 0, 1);
                CheckFullScreen();
            }


            if (TransitionIsActive)
            {
                BlendingSky.UpdateColours(DeltaTime);
                // The fade ends only when fAlpha exactly equals fTargetAlpha. At that point the
                // base switches to the new sky's rectangle and texture, so dropping the overlay
                // causes no visible jump.
                if (BlendingSky.fAlpha == BlendingSky.fTargetAlpha)
                {
                    TransitionIsActive = false;
                    DrawRect = Data.SkyData.GetSkyRectangle(currentskytype, out texturetouseForBase);
                    TransitionIsActive = false;
                }
            }
            if (SkyIsFullScreen)
            {
                // Fullscreen sky: the bottom-anchored sprite sits on the bottom edge of the
                // reference screen.
                vLocation = new Vector2(0, Sengine.ReferenceScreenRes.Y);
            }
            else
            {
                vLocation = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(new Vector2(0, WorldData.OceanHorizonHeight), .1f,true,false, 0, 0);
            }
            // X is fixed at 512 whatever anchor was chosen, and the overlay copies the final
            // position so both sprites line up.
            vLocation.X= 512;
            BlendingSky.vLocation = vLocation;
        }
        public void DrawSkyGradientManager(SpriteBatch pointspritebatch)
        {
            // Any texture value not listed here draws nothing for the base.
            switch (texturetouseForBase)
            {
                case BE.EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands:
                    Draw(pointspritebatch, AssetContainer.vikingIslands,
                    Microsoft.Xna.Framework.Vector2.Zero, VScale);
                    break;
                case BE.EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2:
                    Draw(pointspritebatch, AssetContainer.vikingIslands2,
                    Microsoft.Xna.Framework.Vector2.Zero, VScale);
                    break;
                case BE.EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet:
                    Draw(pointspritebatch, AssetContainer.EventSheet1,
                    Microsoft.Xna.Framework.Vector2.Zero,VScale);
                    break;
                case BE.EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3:
                    Draw(pointspritebatch, AssetContainer.vikingIslands3,
                    Microsoft.Xna.Framework.Vector2.Zero, VScale);
                    break;
            }
            if (TransitionIsActive)
            {
                switch (texturetouseForBlend)
                {
                    case BE.EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands:
                        BlendingSky.Draw(pointspritebatch, AssetContainer.vikingIslands,
                            Microsoft.Xna.Framework.Vector2.Zero, VScale);
                        break;
                    case BE.EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands2:
                        BlendingSky.Draw(pointspritebatch, AssetContainer.vikingIslands2,
                            Microsoft.Xna.Framework.Vector2.Zero, VScale);
                        break;
                    case BE.EnvironmentData.TEXTUREToDrawWith.EV_Tex_EventSheet:
                        BlendingSky.Draw(pointspritebatch, AssetContainer.EventSheet1,
                            Microsoft.Xna.Framework.Vector2.Zero, VScale);
                        break;
                    case BE.EnvironmentData.TEXTUREToDrawWith.Tex_VikingIslands3:
                        BlendingSky.Draw(pointspritebatch, AssetContainer.vikingIslands3,
                            Microsoft.Xna.Framework.Vector2.Zero, VScale);
                        break;
                }
            }
        }
    }
}
