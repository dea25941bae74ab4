/*
 * Models one arrow dot on the swipe bar: its layout, the time it should be swiped, and its grading
 * result, plus drawing with a flash overlay and an optional blink. DotAnimTrail calls ComputeScore
 * every frame. The dot is graded once, when the touch crosses or overlaps it within
 * fInputThreshold seconds of fDesiredTime; grading colours it on a red-to-green scale and stores a
 * stepped score. The static bGradable flag, switched by SwipeBar, turns grading on or off for all
 * dots at once. Update fades the flash, runs the blink timer, and eases the scale and Y toward
 * targets that SwipeBar sets each frame.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Game.Swipe
{
    class SwipeDot:SEngine.GameObject
    {
        #region parameters
        /// <summary>
        /// Static, so a single switch enables or disables grading for every dot.
        /// </summary>
        public static bool bGradable = false;
        public float fDesiredTime = 0;
        public float fRadius = 10;
        public float fScoreWeightage = 0;// 1 = 100% 0.5 = 50%
        /// <summary>
        /// Half-width in seconds of the grading window around fDesiredTime.
        /// </summary>
        public float fInputThreshold = 0;
        public float fCollisionHeight;
        public float fScore = 0;
        public bool bGraded;
        public bool bToBlink = false;
        /// <summary>
        /// Holds a time value fed into SwipeBar's wave, not an angle.
        /// </summary>
        public float fPhaseAngle = 0;
        public float fAdditionalScale = 1;
        public float fAdditionalTargetScale = 1;
        public float fAdditionalTargetScaleDelay = 0;
        public float fScaleSpeed = 10;

        private float fFlashAlpha = 0.0f;
        private float fBlinkElapsed = 0.0f;
        public Color cColor;
        public Vector2 vInitialPos;
        public float fTargetPosY;
        public Vector2 vDir;
        /// <summary>
        /// Reset sets X to -1000, so the first touch after a reset cannot count as a crossing,
        /// which needs the previous X to be right of centre.
        /// </summary>
        private Vector2 prevInputPosition = new Vector2();
        private SEngine.GameObject flashSprite;

        #endregion parameters

        public SwipeDot(float posX, float posY, float radius,float scoringWeight,float inputThreshold)
        {
            vLocation = new Vector2();
            DrawRect = SwipeData.GetRectange(SwipeData.SPRITE.ARROW);
            DrawOrigin = new Vector2(5, DrawRect.Height * 0.5f);
            // Rotated by π so the arrow faces left; vDir is rotated the same way.
            Rotation = (float)Math.PI;

            flashSprite = new SEngine.GameObject();
            flashSprite.DrawRect = DrawRect;
            flashSprite.SetDrawOriginToCentre();
           
            flashSprite.Rotation = Rotation;

            vDir = new Vector2(1, 0);
            SpecialMathHelpers.RotateVector(ref vDir, Rotation);

            fRadius = radius;
            fScore = 0;
            fScoreWeightage = scoringWeight;
            fInputThreshold = inputThreshold;

            Set(posX, posY);
            Reset();

            // Vertical hit tolerance is four radii.
            fCollisionHeight = fRadius * 4;

            // Sizes the sprite so its height equals the dot's diameter; for example, radius 10
            // with a 40 px rect gives 0.5.
            scale = 2 * fRadius / DrawRect.Height;

        }
        /// <summary>
        /// Moves from the draw origin along vDir by the scaled distance to the rect's horizontal
        /// middle, so the centre follows the arrow's rotation.
        /// </summary>
        public Vector2 CenterPt
        {
            get
            {
                float rectCenterX = DrawRect.Width * 0.5f;
                float relCenterX = (rectCenterX - DrawOrigin.X) * scale;
                return vLocation + vDir * relCenterX;
            }
        }
        public void Reset()
        {
            bGraded = false;
            cColor = Color.White;
            fScore = 0;
            fBlinkElapsed = 0;
            prevInputPosition.X = -1000;
        }
        public void ResetBlinkElapsed()
        {
            fBlinkElapsed = 0;
        }
        public void Update(float DeltaTime)
        {

            // A flash starts at 0.5 alpha and fades out in 0.1 s.
            fFlashAlpha -= 5 * DeltaTime;

            if (fFlashAlpha < 0)
            {
                fFlashAlpha = 0;
            }

            // Blinking code
            if (bToBlink)
            {
                // Wraps every 0.2 s; DrawCircle forces full alpha for the half above 0.1 s, giving
                // 0.1 s on and 0.1 s off.
                fBlinkElapsed += DeltaTime;
                if (fBlinkElapsed > 0.2f)
                    fBlinkElapsed -= 0.2f;
            }

            // tween the scale
            fAdditionalScale += fScaleSpeed * DeltaTime * (fAdditionalTargetScale - fAdditionalScale);

            // tween the PosY
            vLocation.Y += 10 * DeltaTime * (fTargetPosY - vLocation.Y);


        }

        public void Set(float posX, float posY)
        {
            vInitialPos = new Vector2(posX, posY);
            vLocation.X = posX;
            vLocation.Y = posY;
            fTargetPosY = posY;

            flashSprite.vLocation.X = posX;
            flashSprite.vLocation.Y = posY;

             // DrawCircle replaces this value with 1.55 × scale on every draw.
             flashSprite.scale= 2.5f * fRadius;
        }

        /// <summary>
        /// True only if the touch has not moved right, lies within fCollisionHeight of the dot's Y,
        /// and went from right of CenterPt to at or left of it since the last call. The position is
        /// stored on every call, so it must be called every frame to track motion.
        /// </summary>
        public bool IsSwipedAcross(float posX, float posY)
        {
            
            bool swipe = true;
            if (posX > prevInputPosition.X) // has to be moving left
                swipe = false;

            float deltaY = Math.Abs(posY - vLocation.Y);
            if (deltaY > fCollisionHeight)
                swipe = false;

            if (!(posX <= CenterPt.X && prevInputPosition.X > CenterPt.X))
                swipe = false;

            prevInputPosition.X = posX;
            prevInputPosition.Y = posY;

            return swipe;
            
        }

        /// <summary>
        /// Box test around CenterPt: 1.25 radii horizontally and fCollisionHeight vertically.
        /// </summary>
        public bool IsOverlapping(float posX, float posY)
        {
            float extendedRadius = fRadius * 1.25f; // add tolerance
            float deltaX = Math.Abs(posX - CenterPt.X);
            float deltaY = Math.Abs(posY - CenterPt.Y);

            if (deltaX <= extendedRadius && deltaY <= fCollisionHeight)
                return true;

            return false;
        }

        public void Flash()
        {
        
                fFlashAlpha = 0.5f;
          
        }
        public bool IsFlashing()
        {
            return fFlashAlpha != 0;
        }

        float fPrevElapsed = float.MaxValue;
        public float ComputeScore(float fElapsed, float touchPosX,float touchPosY)
        {
            // While grading is off this returns before IsSwipedAcross, so the previous-position
            // tracking pauses too.
            if (!bGradable)
                return 0;
            if (bGraded)
                return fScore;
            bool swiped = false;

            float startGradableTime = fDesiredTime - fInputThreshold;
            float endGradableTime = fDesiredTime + fInputThreshold;

            // Touch and timing must both match; with a threshold of 0.35 and fDesiredTime 1.5,
            // only touches from 1.15 s to 1.85 s can grade.
            if (!bGraded && (IsSwipedAcross(touchPosX, touchPosY) || IsOverlapping(touchPosX, touchPosY))
                && fElapsed >= startGradableTime && fElapsed <= endGradableTime)
            {
               
                swiped = true;
            }
            float deltaTime = Math.Abs(fElapsed - fDesiredTime);
            float perfectThreshold = fInputThreshold;
            deltaTime = Math.Max(0,Math.Min(perfectThreshold, deltaTime));
            // Ratio is 1 at the exact time and 0 at the window edge; 0.035 s off gives 0.9 and
            // scores 1.0, 0.2 s off gives about 0.43 and scores 0.3, and 0.3 s off gives about
            // 0.14 and scores 0.
            float ratio = 1 - deltaTime / perfectThreshold;
            if (swiped)
            {
               
                cColor = Color.Lerp(Color.Red, Color.Green, ratio);
                bGraded = true;

                fScore = FlattenScore( ratio);
            }
            else
            {
               
                // Stays ungraded, so a later frame inside the window can still grade it.
                fScore = 0;

            }

            fPrevElapsed = fElapsed;
            return fScore;
        }

        float FlattenScore(float unflattenedScore)
        {

            // Steps the ratio to 0, 0.3, 0.7 or 1.0 at the 0.2, 0.5 and 0.8 thresholds.
            if (unflattenedScore < 0.2f)
                return 0.0f;
            else if (unflattenedScore < 0.5f)
                return 0.3f;         
            else if (unflattenedScore < 0.8f)
                return 0.7f;
            else
                return 1.0f;
        }


        const float BLINK_INTERVAL = 0.1f;

        public void DrawCircle(SpriteBatch spriteBatch, float dotScale, float alpha)
        {
            Texture2D texture = SwipeData.GetTexture(SwipeData.SPRITE.ARROW);
            // The rotation follows vDir, which SwipeBar updates every frame.
            Rotation = SpecialMathHelpers.GetRadianFromDirectionalVector(vDir);
           
            float scaleFactor = 1.55f;
            flashSprite.scale = scaleFactor * scale;
            // The flash overlay is drawn at CenterPt with fFlashAlpha and ignores dotScale.
            flashSprite.Draw(spriteBatch, texture, CenterPt, flashSprite.scale, Rotation, true, DrawRect,
                        fFlashAlpha, Color.White, flashSprite.DrawOrigin);

            if(fBlinkElapsed > BLINK_INTERVAL && bToBlink)
                alpha = 1.0f;
            Vector2 vLoc = vLocation;
            // The static offset shifts only the main sprite, not the flash overlay.
            vLoc.Y += SwipeBar.PositionalOffsetY;
            base.Draw(spriteBatch, texture, vLoc, scale * fAdditionalScale, Rotation, true, DrawRect,
                        alpha, cColor, DrawOrigin);
          
        }
   

    }
}
