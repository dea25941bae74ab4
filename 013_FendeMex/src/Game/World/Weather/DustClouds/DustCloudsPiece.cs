/*
 * One dust cloud tile drawn at scale 3 from a fixed 335 by 141 region of EventSheet1, placed by
 * its owning effect's grid.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace FendeMex.Game.World.Weather.DustClouds
{
    class DustCloudsPiece : SEngine.GameObject
    {
        float AnimationTimer = 0;

        public DustCloudsPiece(float X, float Y)
        {
            this.scale = 3;
            this.vLocation = new Vector2(X, Y);
            SetDrawRect();
        }


        /// <summary>
        /// The source rect never changes, so every tile in the grid shows the same cloud.
        /// </summary>
        public void SetDrawRect()
        {
            this.DrawRect = new Rectangle(686, 625, 335, 141); //Cloud
        }
        
        public void UpdateDustCloudsPiece(float DeltaTime, float Alpha)
        {
        }

        public void DrawDustCloudsPiece(SpriteBatch pointsprite, Vector2 Position)
        {
            this.Draw(pointsprite, AssetContainer.EventSheet1, Position);
        }
    }
}
