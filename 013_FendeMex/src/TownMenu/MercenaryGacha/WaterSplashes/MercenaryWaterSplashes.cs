/*
 * Draws the splash strip along a boat's waterline from three looping animations: one front piece,
 * boatseats.Length + 1 middle pieces and one back piece. On each draw the splashes follow the
 * boat's bobbing position, and each piece is placed to the left of the one before it.
 */
using FendeMex.Boats;
using FendeMex.TownMenu.MercenaryGacha.BoatScene;
using FendeMex.Utility;

namespace FendeMex.TownMenu.MercenaryGacha.WaterSplashes
{
    class MercenaryWaterSplashes
    {
        AnimatedGameObjectExt frontSplash;
        AnimatedGameObjectExt middleSplash;
        AnimatedGameObjectExt backSplash;

        Boat boatRef;

        public MercenaryWaterSplashes(Boat boat)
        {
            float splashscale = SceneData.PixelScale + 0.05f;
            boatRef = boat;
            frontSplash = new AnimatedGameObjectExt();
            middleSplash = new AnimatedGameObjectExt();
            backSplash = new AnimatedGameObjectExt();

            int frameRate = 5;
            int frameCount = 5;

            frontSplash.AddAnimation("idle", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_STAGNANT_LOOP_FRONT), frameCount, frameRate, true);
            middleSplash.AddAnimation("idle", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_STAGNANT_LOOP_MIDDLE), frameCount, frameRate, true);
            backSplash.AddAnimation("idle", WaterSplashData.GetRectange(WaterSplashData.SPRITE.NIGHT_STAGNANT_LOOP_BACK), frameCount, frameRate, true);

            frontSplash.scale = SceneData.PixelScale;
            middleSplash.scale = SceneData.PixelScale;
            backSplash.scale = SceneData.PixelScale;

            frontSplash.Play("idle", 0);
            middleSplash.Play("idle", 0);
            backSplash.Play("idle", 0);

            // With the origin at each sprite's bottom-right corner, vLocation marks a piece's
            // right end. Pieces laid out at falling X therefore run leftwards with no gaps.
            frontSplash.DrawOrigin = new Microsoft.Xna.Framework.Vector2(frontSplash.DrawRect.Width, frontSplash.DrawRect.Height);
            middleSplash.DrawOrigin = new Microsoft.Xna.Framework.Vector2(middleSplash.DrawRect.Width, middleSplash.DrawRect.Height);
            backSplash.DrawOrigin = new Microsoft.Xna.Framework.Vector2(backSplash.DrawRect.Width, backSplash.DrawRect.Height);
        }

        public void UpdateMercenaryWaterSplashes(float DeltaTime)
        {
            frontSplash.UpdateAnimatedObject(DeltaTime);
            middleSplash.UpdateAnimatedObject(DeltaTime);
            backSplash.UpdateAnimatedObject(DeltaTime);
        }
        float GetSpriteWidthWorldSpace(SEngine.GameObject obj)
        {
            return obj.DrawRect.Width * obj.scale;
        }
        public void DrawMercenaryWaterSplashes(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            // All three pieces are drawn from the front entry's texture. In WaterSplashData the
            // three night stagnant entries all use SpriteSheet2.
            Microsoft.Xna.Framework.Graphics.Texture2D spriteSheet = WaterSplashData.GetTexture(WaterSplashData.SPRITE.NIGHT_STAGNANT_LOOP_FRONT);

            // The position is read fresh on each draw, so the splashes move with the boat's
            // bobbing.
            Microsoft.Xna.Framework.Vector2 boatPos = boatRef.GetBoatPositionWithOscillatorOffset();

            frontSplash.vLocation = boatPos;
            frontSplash.WorldOffsetDraw(pointspritebatch, spriteSheet);

            float currentOffset = -GetSpriteWidthWorldSpace(frontSplash);
            float boatWorldWidth = 0;

            // Take scale 4 and three seats. The front piece is 188 wide and the middles 128, so
            // the middles end at X -188, -316, -444 and -572 and the back piece ends at -700, all
            // relative to the boat. Even with no seats, one middle piece is drawn.
            int middleCount = boatRef.boatseats.Length+1;
            for (int i = 0; i < middleCount; i++)
            {
                boatWorldWidth = currentOffset - (i * GetSpriteWidthWorldSpace(middleSplash));
                middleSplash.vLocation = boatPos + new Microsoft.Xna.Framework.Vector2(boatWorldWidth, 0);
                middleSplash.WorldOffsetDraw(pointspritebatch, spriteSheet);
            }

            boatWorldWidth -= GetSpriteWidthWorldSpace(middleSplash);
            backSplash.vLocation = boatPos + new Microsoft.Xna.Framework.Vector2(boatWorldWidth, 0);
            backSplash.WorldOffsetDraw(pointspritebatch, spriteSheet);
        }
    }
}
