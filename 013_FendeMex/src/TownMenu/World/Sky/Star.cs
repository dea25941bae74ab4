/*
 * A motionless sky star placed at a GetStarSpawn point with a fixed Z depth and drawn with the
 * distance-offset draw; its update does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Objects;

namespace FendeMex.TownMenu.World.Sky
{
    class Star:GameObject
    {
        public Star(Vector2 _Anchor)
        {
            
            DrawRect = new Rectangle(56, 0, 13, 13);
            SetDrawOriginToCentre();

            scale = SceneData.PixelScale;

            vLocation = VillageData.LayerZero.GetStarSpawn(); 
 
  
            // Next(9, 10) can only return 9, so the depth is 0.9 for every star.
            SetZDepth(Game1.Rnd.Next(9, 10) * .1f);
             
        
        }

        public void UpdateStar(float DeltaTime)
        {
           
 
        }
        public void DrawStar(SpriteBatch pointspritebatch)
        {

            WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet, true);

            
        }
    }
}
