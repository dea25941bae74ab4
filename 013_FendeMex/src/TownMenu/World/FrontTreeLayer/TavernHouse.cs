/*
 * Places a tavern sprite on the front tree layer at a fixed X, together with an overlay sprite and
 * a larger light sprite. Each update runs an alpha cycle on the tavern and on the overlay, each
 * with its own settings. Click checking tests a release tap against an enlarged box around the
 * light sprite, and only when shop, menu, flag and camera conditions all pass. Drawing goes light,
 * then tavern, then overlay.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;


namespace FendeMex.TownMenu.World.FrontTreeLayer
{
    class TavernHouse: GameObject
    {
        GameObject AnimatedTavernLight;
        GameObject Light2;
        Vector2 OffsetToCentre;
        /// <summary>
        /// The overlay uses this X unchanged and the light sits 9 units higher in X.
        /// </summary>
        internal static float TavernX = -1112f;
        public TavernHouse()
        {
            DrawRect = new Rectangle(939, 381, 53, 22);
            scale = SceneData.PixelScale;
            vLocation.X = TavernX;
             
            // With the origin 3 rows above the bottom, the lowest 3 source rows extend below
            // vLocation.
            DrawOrigin.Y = DrawRect.Height-3;
            SetZDepth(SceneData.ZDepthOfFrontTrees);

            OffsetToCentre = new Vector2(DrawRect.Width*scale*.5f , DrawRect.Height*.5f*scale); 
            Light2 = new GameObject();
            // The overlay's 53x22 source starts at Y 404, one row below the tavern's bottom edge
            // at 381 + 22 = 403, and it reuses the tavern's origin so the two line up.
            Light2.DrawRect = new Rectangle(939, 404, 53, 22);
            Light2.scale = SceneData.PixelScale;
           
            Light2.DrawOrigin.Y = DrawRect.Height - 3;
            Light2.SetZDepth(SceneData.ZDepthOfFrontTrees);


            AnimatedTavernLight = new GameObject();
            AnimatedTavernLight.DrawRect = new Rectangle(688, 637, 154, 83);
            AnimatedTavernLight.scale= scale;
            AnimatedTavernLight.SetDrawOriginToCentre();
            
            // Replaces the centred Y origin set just before with the sprite height minus
            // FloorHeight plus 8; the X origin stays centred.
            AnimatedTavernLight.DrawOrigin.Y = AnimatedTavernLight.DrawRect.Height - SceneData.FloorHeight+8;
            AnimatedTavernLight.SetZDepth(SceneData.ZDepthOfFrontTrees);

            AnimatedTavernLight.vLocation.X = TavernX + 9;
            Light2.vLocation.X = TavernX ;
        }

        public void UpdateTavernHouse(float DeltaTime)
        {
            AlphaCycle(1.2f, .8f, .5f);
            UpdateColours(DeltaTime);
            Light2.AlphaCycle(.5f, .5f, .0f);
         
            Light2.UpdateColours(DeltaTime);
        }

        /// <summary>
        /// Returns true only when every guard passes: the IsShopOpen check, the town hub menu, the
        /// tavern text not hidden, no shortcut shop, and camera X within 15 of its target, so taps
        /// during a pan are ignored.
        /// </summary>
        public bool CheckTavernForClicks(Player player)
        {
            bool Did = false;
            if (player.petinventory.IsShopOpen(player))
            {

                if (menuStateManager.menustate == MenuState.TownHub)
                {
                    if (!FlagSettings.HideTavernLadyText)
                    {
                        if (!ShortCuts.ShortCutmanager.IsInShop)
                        {


                            if (Math.Abs(Sengine.WorldOriginandScale.X - Sengine.TargetWorldOriginandScale.X) < 15f)
                            {
                                // Only the first release tap is tested, and only when its X is
                                // positive.
                                if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                                {
                                    Vector2 ScreenPosition;
                                    ScreenPosition = RenderMath.TranslateWorldOffsetDistanceToScreenSpace(AnimatedTavernLight, false, false, 0, 0);


                                    // The box's top-left is the light's screen position minus its
                                    // scaled origin, its width is 1.5 times the source width (154
                                    // gives 231) and its height is the source height times the
                                    // upward screen-ratio multiplier.
                                    Did = MathStuff.CheckPointCollision(false, ScreenPosition - AnimatedTavernLight.DrawOrigin * scale, scale,
                                    (int)(AnimatedTavernLight.DrawRect.Width*1.5), (Sengine.ScreenRatioUpwardsMultiplier.Y *AnimatedTavernLight.DrawRect.Height)
                                    , player.player.touchinput.ReleaseTapArray[0]);
                                }
                            }
                        }
                    }
                }
            }
            return Did;
        }

        public void DrawTavernHouse(SpriteBatch pointspritebatch)
        {
            
                AnimatedTavernLight.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet);

            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet);
            Light2.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet);
        }
    }
}
