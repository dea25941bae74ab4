/*
 * Geometry and number helpers for screen-space game code: box point tests, rectangle overlap,
 * segment intersection, an off-screen arrow position and angle, angle conversions, random ranges
 * and the meeting point of two approaching movers. Several point tests multiply heights by ratios
 * read from Sengine and pick between them by Orientation, so their results depend on the current
 * orientation. The off-screen code uses a fixed 1024 by 768 reference screen.
 * LineIntersectsWithGameObject builds box corners into shared static fields and passes them to
 * LineIntersectsWithRectangle, which tests each edge with IntersectLineWithLine. Random helpers
 * work in thousandths through getRandomFloat.
 */
using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    public class MathStuff
    {
        #region reused collision variables
        /// <summary>
        /// Corner scratch space for LineIntersectsWithGameObject; each call overwrites all four
        /// before use.
        /// </summary>
        private static Vector2 _TopLeft = new Vector2();
        private static Vector2 _TopRight = new Vector2();
        private static Vector2 _BottomRight = new Vector2();
        private static Vector2 _BottomLeft = new Vector2();
        #endregion

        #region drawing collisions as draw specific locations (not scale specific since scale would need to be applied and constant offsets and works inefficiently when actually being used in the sim)

        #region point collision
        /// <summary>
        /// DrawOrigin is measured from the image's top-left, so half the size minus the origin is
        /// the shift from the draw point to the box centre. Example: 100 by 50 with origin (0,0),
        /// scale 1, drawn at (10,10) gives centre (60,35).
        /// </summary>
        public static bool CheckPointCollisionFromDrawOrigin(Vector2 DrawOrigin, Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint, bool UseAspecInPortrait = false)
        {       
            Vector2 WidthAndHeight = new Vector2(Width, Height);
            WidthAndHeight *= 0.5f; //since this is from center not top left

            DrawOrigin = WidthAndHeight - DrawOrigin;

            // Only in portrait with the flag set are the origin's Y and the height scaled by
            // ScreenRationReductionMultiplier.Y; otherwise the origin is used as is and the height
            // takes Portrait_ScreenRatioUpwardsMultiplier.Y.
            if (UseAspecInPortrait && !Orientation.IsLandscape)
            {
                DrawOrigin.Y *= Sengine.ScreenRationReductionMultiplier.Y;

                Location = Location + (DrawOrigin * scale); //adjusts for the difference

                return CheckPointCollision(true, Location, scale, Width, (Height * Sengine.ScreenRationReductionMultiplier.Y), TouchPoint);
            }

            Location = Location + (DrawOrigin * scale); //adjusts for the difference

            return CheckPointCollision(true, Location, scale, Width, (Height * Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y), TouchPoint);
        }

        /// <summary>
        /// Same box test as CheckPointCollision with scale fixed at 1, so Width and Height are
        /// taken as unscaled sizes.
        /// </summary>
        public static bool CheckPointCollision_vScale_Pixel(bool CollisionFromCentre, Vector2 Location, float Width, float Height, Vector2 TouchPoint)
        {
            float scale = 1;

            bool Collided = true;

            //converts from drawing location lokup to i guess xna drawing? 
            if (CollisionFromCentre == false)
            {
                // When not from centre, Location is the top-left corner and is moved to the centre
                // so the checks below can use half sizes.
                Location.X += Width * scale * 0.5f;
                Location.Y += Height * scale * 0.5f;
            }

            // Edges are exclusive: a touch exactly on a border counts as a miss.
            if (TouchPoint.X <= Location.X - (Width * scale / 2) ||
                TouchPoint.X >= Location.X + (Width * scale / 2))
            {
                Collided = false;
            }
            else if (TouchPoint.Y <= Location.Y - (Height * scale / 2) ||
                     TouchPoint.Y >= Location.Y + (Height * scale / 2))
            {
                Collided = false;
            }

            return Collided;
        }
        #endregion

        #endregion

        public static float GetCircleCircumnference(float Radius)
        {
            float Circumference = (float)(2F * Radius * Math.PI); //2*pi*rof circle

            return Circumference;
        }

        /// <summary>sees if a gameobject effectively has aspect ratio maintained and sees if you collided with its point based on from center as representation vector</summary>
        public static bool CheckPointCollisionAspectCorrect(bool CollisionFromCentre, Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint)
        {
            // Width is left as is; only the height is multiplied, by one of two Sengine ratios
            // picked by the current orientation.
            if (Orientation.IsLandscape)
            {
                //the scale doesnt get increased when going higher in resolution since it would just appear the same
                return CheckPointCollision(CollisionFromCentre, Location, scale, Width, (Height * Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y), TouchPoint);
            }
            else
            {
                return CheckPointCollision(CollisionFromCentre, Location, scale, Width, (Height * Sengine.ScreenRationReductionMultiplier.Y), TouchPoint);
            }
        }



        /// <summary>bool means out of view. the returned point is at the screen edge maybe buffer to edge 
        /// for arrow pointing towards this object</summary>
        public static void GetPointingOffScreen(Vector2 Position, out bool WasOffScreen, out Vector2 ScreenEdge, out float Rotation, float BufferForDraingArrow, bool PointCardinal = false, bool OffScreenToScreen_SmoothTransition = false)
        {
            // Rotation and ScreenEdge stay zero whenever WasOffScreen comes back false.
            Rotation = 0; //not set if boolean is false
            ScreenEdge = Vector2.Zero;
            WasOffScreen = false;

            bool xEdge = false;

            // With the smooth transition on, every bound moves inward by the buffer, so a position
            // within the buffer of an edge already counts as off screen.
            float SubtractionToPointInsteadOfBufferMakingItGoAgain = 0;
            if (OffScreenToScreen_SmoothTransition)
            {
                SubtractionToPointInsteadOfBufferMakingItGoAgain = BufferForDraingArrow;
            }

            // X bounds are tested before Y, so a position beyond a corner is reported on the left
            // or right edge with xEdge set; the edge point keeps the position's other coordinate.
            if (Position.X > 1024f - SubtractionToPointInsteadOfBufferMakingItGoAgain)
            {
                ScreenEdge = new Vector2(1024f - SubtractionToPointInsteadOfBufferMakingItGoAgain, Position.Y);
                WasOffScreen = true;
                xEdge = true;
            }
            else if (Position.X < 0 + SubtractionToPointInsteadOfBufferMakingItGoAgain)
            {
                ScreenEdge = new Vector2(0 + SubtractionToPointInsteadOfBufferMakingItGoAgain, Position.Y);
                WasOffScreen = true;
                xEdge = true;
            }
            else if (Position.Y > 768f - SubtractionToPointInsteadOfBufferMakingItGoAgain)
            {
                WasOffScreen = true;
                ScreenEdge = new Vector2(Position.X, 768f - SubtractionToPointInsteadOfBufferMakingItGoAgain);
            }
            else if (Position.Y < 0 + SubtractionToPointInsteadOfBufferMakingItGoAgain)
            {
                WasOffScreen = true;
                ScreenEdge = new Vector2(Position.X, 0 + SubtractionToPointInsteadOfBufferMakingItGoAgain);
            }

            if (WasOffScreen)
            {
                // Clamped so a far-off position still gives a point on the 1024 by 768 reference
                // screen.
                ScreenEdge.X = MathHelper.Clamp(ScreenEdge.X, 0, 1024f);
                ScreenEdge.Y = MathHelper.Clamp(ScreenEdge.Y, 0, 768f);

                // v runs from the edge point to the screen centre; it sets the free rotation and
                // later the inward push.
                Vector2 v = (Sengine.ReferenceScreenRes * 0.5f) - ScreenEdge;

                if (PointCardinal)
                {
                    // On a side edge with Y on screen the arrow points straight right (0) or left
                    // (Pi); beyond a corner it takes the angle from that screen corner to the
                    // position instead.
                    if (xEdge) //on Left or right edge
                    {
                        if (Position.Y >= 0 && Position.Y <= 768f) // vertical ok here now so now determines if above or below
                        {
                            // ScreenEdge.X past the screen middle means the right edge, because the
                            // left edge clamps to 0 or to the buffer.
                            if (ScreenEdge.X > 1024f * 0.5f) //middle of the reference width, independent of the buffer
                            {
                                //right edge
                                Rotation = 0;
                            }
                            else
                            {
                                Rotation = MathHelper.Pi;
                            }

                        }
                        else if (Position.Y < 10) //on top edge 
                        {
                            // Position.Y is already outside 0..768 here, so below 10 means above
                            // the top; the angle comes from the offset between the top corner on
                            // that side and the position.
                            if (ScreenEdge.X > 1024f * 0.5f) //middle of the reference width, independent of the buffer
                            {
                                //right top
                                Rotation = GetVectorToRadians(new Vector2(Position.X - 1024f, Position.Y)) - MathHelper.PiOver2;
                            }
                            else
                            {
                                //left top
                                Rotation = GetVectorToRadians(new Vector2(Position.X * -1, Position.Y * -1)) + MathHelper.PiOver2;
                            }
                        }
                        else //on bot edge 
                        {
                            if (ScreenEdge.X > 1024f * 0.5f) //middle of the reference width, independent of the buffer
                            {
                                //right bot

                                Rotation = GetVectorToRadians(new Vector2(Position.X - 1024f, Position.Y - 768f)) - MathHelper.PiOver2;
                            }
                            else
                            {
                                //left bot
                                Rotation = GetVectorToRadians(new Vector2(Position.X * -1, (Position.Y - 768f) * -1)) + MathHelper.PiOver2;
                            }
                        }

                    }
                    else //on top or bottom edge
                    {
                        // Top and bottom use -Pi/2 and Pi/2, matching the free rotation below:
                        // GetVectorToRadians gives 0 for up, so adding Pi/2 makes 0 point right.
                        if (Position.X >= 0 && Position.X <= 1024f) // horizontal ok here
                        {
                            if (Position.Y < 0)
                            {
                                //top edge
                                Rotation = -MathHelper.PiOver2;
                            }
                            else
                            {
                                //bot edge
                                Rotation = MathHelper.PiOver2;
                            }

                        }
                    }

                }
                else
                {
                    // Example: a point on the right edge gives v pointing left, GetVectorToRadians
                    // returns -Pi/2, and the added Pi/2 gives 0, the same as the cardinal right
                    // edge.
                    Rotation = GetVectorToRadians(v);
                    Rotation = Rotation + MathHelper.PiOver2;
                }

                // Normalized only after the angle is taken, so the push below is exactly
                // BufferForDraingArrow long, toward the centre.
                v.Normalize();

                // Without the smooth transition the point slides inward by the buffer; with it,
                // only Y is held inside the buffer band, since the X bounds already sat the buffer
                // in from the sides.
                if (!OffScreenToScreen_SmoothTransition)
                {
                    ScreenEdge = ScreenEdge + (v * BufferForDraingArrow);
                }
                else
                {
                    //since horizontal points off screen on bot/top should be able to match with the buffer (moving with the vertical slowly on screen)

                    if (ScreenEdge.Y < BufferForDraingArrow)
                    {
                        ScreenEdge.Y = BufferForDraingArrow;
                    }
                    else if (ScreenEdge.Y > 768f - BufferForDraingArrow)
                    {
                        ScreenEdge.Y = 768f - BufferForDraingArrow;
                    }
                }

            }
        }

        /// <summary>
        /// Box test around a centre with half sizes Width*scale/2 and Height*scale/2; all four
        /// edges are exclusive. Example: centre (100,100), Width 20, scale 2 accepts X strictly
        /// between 80 and 120.
        /// </summary>
        public static bool CheckPointCollision(bool CollisionFromCentre, Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint)
        {
            bool Collided = true;
            Vector2 TopLeft;
            Vector2 BottomRight;

            //converts from drawing location lokup to i guess xna drawing? 
            if (CollisionFromCentre == false)
            {
                Location.X += Width * scale * 0.5f;
                Location.Y += Height * scale * 0.5f;
            }


            TopLeft.X = Location.X - (Width * scale / 2);
            BottomRight.X = Location.X + (Width * scale / 2);

            TopLeft.Y = Location.Y - (Height * scale / 2);
            BottomRight.Y = Location.Y + (Height * scale / 2);

            if (TouchPoint.X <= TopLeft.X || TouchPoint.X >= BottomRight.X)
            {
                Collided = false;
            }
            else if (TouchPoint.Y <= TopLeft.Y || TouchPoint.Y >= BottomRight.Y)
            {
                Collided = false;
            }

            return Collided;
        }

        public static Vector3 GetRandomVector3(Vector3 vector_Min, Vector3 vector_Max, Random Random)
        {
            Vector3 returnvalue = vector_Min;

            // Equal min and max return min without drawing from Random; otherwise each axis is
            // drawn on its own through getRandomFloat, in steps of 0.001.
            if (vector_Min != vector_Max)
            {
                returnvalue = new Vector3(getRandomFloat(vector_Min.X, vector_Max.X, Random), getRandomFloat(vector_Min.Y, vector_Max.Y, Random), getRandomFloat(vector_Min.Z, vector_Max.Z, Random));
            }
            return returnvalue;
        }

        public static Vector2 GetRandomVector2(Vector2 vector_Min, Vector2 vector_Max, Random Random)
        {
            Vector2 returnvalue = vector_Min;

            if (vector_Min != vector_Max)
            {
                returnvalue = new Vector2(getRandomFloat(vector_Min.X, vector_Max.X, Random), getRandomFloat(vector_Min.Y, vector_Max.Y, Random));
            }
            return returnvalue;
        }


        #region RADIANS ETC
        /// <summary>
        /// Outside 0..TwoPi the angle is cut to ten-thousandths and reduced by 62831, a full turn
        /// at that scale. Example: 7 gives 70000 % 62831 = 7169, so 0.7169. C# remainder keeps the
        /// dividend's sign, so a negative input comes back negative.
        /// </summary>
        public static float ClampRadians_WillLosePrecision(float Radians)
        {
            //converter to blender sorry
            if (Radians < 0 || Radians > MathHelper.TwoPi)
            {
                int convertedto1000 = (int)(Radians * 10000);

                int temporarycompare = 62831;

                convertedto1000 = convertedto1000 % temporarycompare;

                Radians = convertedto1000 * 0.0001f;

                return Radians;
            }
            return Radians;
        }


        /// <summary>
        /// Percent is not clamped: 0 gives Source, 1 gives Target, and values outside that range
        /// extrapolate.
        /// </summary>
        public static Vector3 BlendVector3(Vector3 Source, Vector3 Target, float Percent)
        {
            return Source + ((Target - Source) * Percent);
        }

        #region alot of funcitonality used for purpose here since is in SDK for PC
        public static float getRandomFloat(float Min, float Max)
        {
           // Draws from the shared Game1.Rnd generator.
           return getRandomFloat(Min, Max, Game1.Rnd);
        }

        public static float getRandomFloat(float Min, float Max, Random Rnd)
        {
            // Bounds are scaled by 1000 and truncated to int, and Random.Next excludes its upper
            // bound, so results are multiples of 0.001 in [Min, Max). Example: 0.5 to 2 draws
            // 500..1999 and returns 0.5..1.999. Min above Max makes Random.Next throw.
            Min *= 1000;
            Max *= 1000; //make integer dumbo

            float returnvalue = Rnd.Next((int)Min, (int)Max); //like a hundred percent cropped off so accurate enough

            returnvalue *= 0.001f;

            return returnvalue;
        }


        public static float GetRandomRadian_From360Degrees(Random Rnd)
        {
            // Thousandths from 0 to 6.282, just under a full turn of 2π.
            float returnvalue = Rnd.Next(0, 6283); //6283

            returnvalue *= 0.001f;

            return returnvalue;
        }

        public static Vector2 GetPointOffsetFromAngle(float AngleInRadians, float LengthAwayForPoint)
        {
            Vector2 StartPoint = new Vector2(0, 0);

            Vector2 TargetPoint = new Vector2(0, 0);

            // Cosine goes to X and sine to Y, so angle 0 points along +X and, with Y growing
            // downward on screen, positive angles turn clockwise.
            TargetPoint.Y += (float)(LengthAwayForPoint * (Math.Sin((double)AngleInRadians)));
            TargetPoint.X += (float)(LengthAwayForPoint * (Math.Cos((double)AngleInRadians)));

            return TargetPoint;
        }
        public static int ClampInt(int Value, int Min, int Max)
        {
            // Min is checked first, so if Min exceeds Max a value below Min returns Min.
            if (Value < Min)
            {
                Value = Min;
            }
            else if (Value > Max)
            {
                Value = Max;
            }
            return Value;
        }
        public static int MaxInt(int Valuea, int Valueb)
        {
            if (Valuea > Valueb)
            {
                return Valuea;
            }
            else
            {
                return Valueb;
            }
        }
        public static int MinInt(int Valuea, int Valueb)
        {
            if (Valuea < Valueb)
            {
                return Valuea;
            }
            else
            {
                return Valueb;
            }
        }
        #endregion


        #endregion RADIANS ETC


        #region RECTANGLE COLLISION
        public static bool CheckRectangleCollision(Vector2 TopLeftRect1, Vector2 BottomRightRect1, Vector2 TopLeftRec2, Vector2 BottomRightRec2)
        {
            bool Collided = true;

            // Two boxes miss only if one lies wholly past the other on some axis. The tests are
            // strict, so boxes that merely share an edge count as colliding. Each box needs
            // top-left X and Y no larger than its bottom-right.
            if (TopLeftRec2.X > BottomRightRect1.X)
            {
                Collided = false;
            }
            else if (TopLeftRec2.Y > BottomRightRect1.Y)
            {
                Collided = false;
            }
            else if (BottomRightRec2.X < TopLeftRect1.X)
            {
                Collided = false;
            }
            else if (BottomRightRec2.Y < TopLeftRect1.Y)
            {
                Collided = false;
            }

            return Collided;
        }
        #endregion
        #region real maths functions VECTORMATHS

        public static Vector2 GetRadianToVector(float AngleInRadians) //http://www.katsbits.com/tutorials/core-ios/angles-and-vector-math-explained.php
        {

            //USING https://stackoverflow.com/questions/28036652/finding-the-shortest-distance-between-two-angles

            Vector2 ReturnVector = new Vector2((float)Math.Cos(AngleInRadians), (float)Math.Sin(AngleInRadians));

            return ReturnVector;
        }
        public static float GetVectorToRadiansRightIsZero(Vector2 DirectionalVector)
        {
            // GetVectorToRadians puts 0 at up; taking off about Pi/2 moves 0 to the right, so
            // (1,0) gives roughly 0.
            float RetVal = GetVectorToRadians(DirectionalVector) - 1.5708f;

            return RetVal;
        }
        public static float GetVectorToRadians(Vector2 DirectionalVector)
        {
            // Atan2(X, -Y) measures clockwise from up in Y-down screen space: (0,-1) gives 0,
            // (1,0) Pi/2, (0,1) Pi and (-1,0) -Pi/2. Results lie in -Pi..Pi.
            float RetVal = (float)Math.Atan2(DirectionalVector.X, -DirectionalVector.Y);

            //USING VECTOR VERSION FROM XCEL FWIW
            //not exact but when is it? https://stackoverflow.com/questions/420441/how-do-i-calculate-whether-an-angle-of-rotation-goes-clockwise-or-counter-clock


            return RetVal;
        }
        public static float GetDegreesToRadians(float Angle)
        {
            return (float)(Math.PI * Angle / 180f);
        }
        public static float GetRadiansToDegrees(float Angle, bool ZeroToThreeSixty = false)
        {
            // 57.29578 is 180/Pi. Example: -90 degrees becomes -90 % 360 = -90, then 270; above
            // 360 the remainder is returned; exactly 360 stays 360.
            if (ZeroToThreeSixty)
            {
                Angle *= 57.29578f;

                if (Angle > 360)
                {
                    return Angle % 360;
                }
                else if (Angle < 0)
                {
                    Angle = Angle % 360;
                    Angle = 360 + Angle;
                }

                return Angle;
            }

            return Angle * 57.29578f;
        }
        public static float GetCollisionPointBetweenTwoApproachingTrains(float PositionOfObjectOnLeft, float PositionOfObjectOnRight, float LeftSpeed, float RightSpeed)
        {
            //VELOCITY "Calculations" 
            /*

            length of track connecting collision points 500 distance between them
            LeftSpeed  10
            RightSpeed 20 (total of 30)

            1/30 (and times by respective object velocity) is length per frame collided

            500 / 30 = 16.66666



            so 16.666* 10 then off the left value
            */
            float trackLength = PositionOfObjectOnRight - PositionOfObjectOnLeft;

            // Gap divided by the combined closing speed is the time until they meet; times
            // LeftSpeed it becomes how far the left one travels. Example: left at 0, right at 90,
            // speeds 1 and 2 meet at 30. A combined speed of 0 yields infinity or NaN.
            float CollisionPoint = trackLength / (LeftSpeed + RightSpeed);

            CollisionPoint = CollisionPoint * LeftSpeed;

            return CollisionPoint + PositionOfObjectOnLeft; //make sure this is referenced through the collision buffer part of left train setting the max allowed point since this could be based on a locked off value of something being within the unlocked area

        }
        public static int GetCollisionPointBetweenTwoApproachingTrains_int(int PositionOfObjectOnLeft, int PositionOfObjectOnRight, int LeftSpeed, int RightSpeed)
        {
            //VELOCITY "Calculations" 
            /*

            length of track connecting collision points 500 distance between them
            LeftSpeed  10
            RightSpeed 20 (total of 30)

            1/30 (and times by respective object velocity) is length per frame collided

            500 / 30 = 16.66666



            so 16.666* 10 then off the left value
            */
            int trackLength = PositionOfObjectOnRight - PositionOfObjectOnLeft;

            // The sum is cast to float before dividing so the ratio is not cut by integer
            // division; the distance is rounded with Math.Round, which sends halves to the even
            // integer.
            float CollisionPoint = trackLength / (float)(LeftSpeed + RightSpeed);

            CollisionPoint = CollisionPoint * LeftSpeed;

            return (int)Math.Round(CollisionPoint) + PositionOfObjectOnLeft; //make sure this is referenced through the collision buffer part of left train setting the max allowed point since this could be based on a locked off value of something being within the unlocked area
        }

        /// <summary>
        /// X and Y of topleft = 0, 0 and the other obiously is like hwidth and hheight the drawn (for imagecaching) its from center yes
        /// </summary>
        public static bool LineIntersectsWithGameObject(Vector2 LineStartPoint, Vector2 LineEndPoint, GameObject gamobject, out Vector2 IntersectionPoint, bool UseUpwardsRatioMultiplier = true)
        {
            //similar functions for rect etc

            _BottomRight.X = gamobject.vLocation.X + ((gamobject.DrawRect.Width - gamobject.DrawOrigin.X) * gamobject.scale);

            // Corners come from the draw origin and draw size. Example: location (100,100),
            // DrawRect 40 by 20, origin (20,10), scale 1 gives top-left (80,90) and bottom-right
            // (120,110).
            _TopLeft.X = gamobject.vLocation.X - (gamobject.DrawOrigin.X * gamobject.scale);
            _BottomRight.Y = gamobject.vLocation.Y + ((gamobject.DrawRect.Height - gamobject.DrawOrigin.Y) * gamobject.scale);
            _TopLeft.Y = gamobject.vLocation.Y - (gamobject.DrawOrigin.Y * gamobject.scale);

            _BottomLeft.X = _TopLeft.X;
            _BottomLeft.Y = _BottomRight.Y;

            _TopRight.Y = _TopLeft.Y;
            _TopRight.X = _BottomRight.X;

            return LineIntersectsWithRectangle(LineStartPoint, LineEndPoint, _TopLeft, _TopRight, _BottomLeft, _BottomRight, out IntersectionPoint);
        }

       

        /// <summary>
        /// X and Y of topleft = 0, 0 and the other obiously is like hwidth and hheight the drawn (for imagecaching) its from center yes
        /// </summary>
        public static bool LineIntersectsWithRectangle(Vector2 LineStartPoint, Vector2 LineEndPoint, Vector2 TopLeft, Vector2 TopRight, Vector2 BottomLeft, Vector2 BottomRight, out Vector2 IntersectionPoint)
        {

            // IntersectionPoint stays Vector2.Zero whenever false is returned.
            IntersectionPoint = Vector2.Zero;

            // A segment wholly inside never crosses an edge, so it is caught here and reported at
            // its start point. Bounds are strict, so a segment lying on an edge is left to the
            // edge tests.
            if (LineStartPoint.X > TopLeft.X && LineStartPoint.X < TopRight.X && LineStartPoint.Y < BottomLeft.Y && LineStartPoint.Y > TopLeft.Y &&
                LineEndPoint.X > TopLeft.X && LineEndPoint.X < TopRight.X && LineEndPoint.Y < BottomLeft.Y && LineEndPoint.Y > TopLeft.Y) //whole line inside the rectangle
            {
                IntersectionPoint = LineStartPoint;
                return true; //this is available if using CheckCollisoin functions etc
            }

            Vector2 TopRectangle;
            bool TopIntersect = IntersectLineWithLine(LineStartPoint, LineEndPoint, TopLeft, TopRight, out TopRectangle);

            Vector2 LeftRectangle;
            bool LeftIntersect = IntersectLineWithLine(LineStartPoint, LineEndPoint, TopLeft, BottomLeft, out LeftRectangle);

            Vector2 RightRectangle;
            bool RightIntersect = IntersectLineWithLine(LineStartPoint, LineEndPoint, TopRight, BottomRight, out RightRectangle);

            Vector2 BotRectangle;
            bool BotIntersect = IntersectLineWithLine(LineStartPoint, LineEndPoint, BottomLeft, BottomRight, out BotRectangle);


            // -1 marks no distance yet, since real lengths are never negative.
            float TopDistance = -1;
            float LeftDistance = -1;
            float RightDistance = -1;
            float BotDistance = -1;

            // Of all edges hit, the one nearest LineStartPoint wins, which is the first entry
            // point along the segment. Comparisons are strict, so on a tie, such as a corner hit,
            // the earlier edge in top, left, right, bottom order is kept.
            if (TopIntersect || LeftIntersect || RightIntersect || BotIntersect)
            {
                //link and get distance
                //COMPARE LAST
                int UseResult = -1;

                float UseThisValue = -1;

                if (TopIntersect)
                {
                    TopDistance = Math.Abs((LineStartPoint - TopRectangle).Length()); //this is accurate!
                    UseResult = 1;
                    UseThisValue = TopDistance;
                }


                if (LeftIntersect)
                {
                    LeftDistance = Math.Abs((LineStartPoint - LeftRectangle).Length());

                    if (UseThisValue >= 0)
                    {
                        if (LeftDistance < UseThisValue)
                        {
                            UseResult = 2;
                            UseThisValue = LeftDistance;
                        }
                    }
                    else
                    {
                        UseResult = 2;
                        UseThisValue = LeftDistance;
                    }
                }

                if (RightIntersect)
                {
                    RightDistance = Math.Abs((LineStartPoint - RightRectangle).Length());

                    if (UseThisValue >= 0)
                    {
                        if (RightDistance < UseThisValue)
                        {
                            UseResult = 3;
                            UseThisValue = RightDistance;
                        }
                    }
                    else
                    {
                        UseResult = 3;
                        UseThisValue = RightDistance;
                    }

                }


                if (BotIntersect)
                {
                    BotDistance = Math.Abs((LineStartPoint - BotRectangle).Length());

                    if (UseThisValue >= 0)
                    {
                        if (BotDistance < UseThisValue)
                        {
                            UseResult = 4;
                            UseThisValue = BotDistance;
                        }
                    }
                    else
                    {
                        UseResult = 4;
                        UseThisValue = BotDistance;
                    }
                }

                if (UseResult == 1)
                {
                    IntersectionPoint = TopRectangle;
                    return true;
                }
                else if (UseResult == 2)
                {
                    IntersectionPoint = LeftRectangle;
                    return true;
                }
                else if (UseResult == 3)
                {
                    IntersectionPoint = RightRectangle;
                    return true;
                }
                else if (UseResult == 4)
                {
                    IntersectionPoint = BotRectangle;
                    return true;
                }

            }

            return false;

        }



        public static bool IntersectLineWithRectangle(Vector2 LineStartPoint, Vector2 LineEnd, Vector2 Line2Start, Vector2 Line2End, out Vector2 intersection)
        {
            // Same segment-against-segment calculation as IntersectLineWithLine; both segments are
            // given by their end points.
            intersection = Vector2.Zero;

            Vector2 shift_l1 = LineEnd - LineStartPoint;
            Vector2 shift_l2 = Line2End - Line2Start;
            float denominator = shift_l1.X * shift_l2.Y - shift_l1.Y * shift_l2.X;

            if (denominator == 0f)
            {
                //collinear or parallel
                return false;
            }

            Vector2 shift_12 = Line2Start - LineStartPoint;
            float r = (shift_12.X * shift_l2.Y - shift_12.Y * shift_l2.X) / denominator;

            //If r is not between 0 and 1, the lines are parallel or skew.
            if (r < 0f || r > 1f)
            {
                return false;
            }

            float s = (shift_12.X * shift_l1.Y - shift_12.Y * shift_l1.X) / denominator;

            if (s < 0f || s > 1f)
            {
                return false;
            }

            intersection = LineStartPoint + (r * shift_l1);
            return true;
        }
        /// <summary>
        /// X and Y of topleft = 0, 0 and the other obiously is like hwidth and hheight the drawn (for imagecaching) its from center yes
        /// </summary>
        public static bool IntersectLineWithLine(Vector2 LineStartPoint, Vector2 LineEnd, Vector2 Line2Start, Vector2 Line2End, out Vector2 intersection)
        {
            intersection = Vector2.Zero;

            // Each segment is written as start plus a fraction of its direction. The denominator
            // is the 2D cross product of the directions, zero when they are parallel, so collinear
            // overlapping segments also return false.
            Vector2 shift_l1 = LineEnd - LineStartPoint;
            Vector2 shift_l2 = Line2End - Line2Start;
            float denominator = shift_l1.X * shift_l2.Y - shift_l1.Y * shift_l2.X;

            if (denominator == 0f)
            {
                //collinear or parallel
                return false;
            }

            Vector2 shift_12 = Line2Start - LineStartPoint;
            float r = (shift_12.X * shift_l2.Y - shift_12.Y * shift_l2.X) / denominator;

            //If r is not between 0 and 1, the lines are parallel or skew.
            if (r < 0f || r > 1f)
            {
                return false;
            }

            // s is the fraction along the second segment; both fractions must lie in 0..1, ends
            // included. Example: (0,0)-(10,0) against (5,-5)-(5,5) gives denominator 100, r 0.5, s
            // 0.5 and intersection (5,0).
            float s = (shift_12.X * shift_l1.Y - shift_12.Y * shift_l1.X) / denominator;

            if (s < 0f || s > 1f)
            {
                return false;
            }

            intersection =LineStartPoint + (r * shift_l1);
            return true;
        }


        public static Vector2 LineToSurfaceCollision(Vector2 point, Vector2 dir,float coordinate, out bool DidIntersect, bool IsGroundNotWall = true)
        {
            // Intersects the infinite line through point along dir, not a segment, with the
            // horizontal line Y = coordinate (ground) or the vertical line X = coordinate (wall),
            // so the hit can lie behind point. A dir with zero in the needed component never meets
            // it, so DidIntersect is false and Vector2.Zero is returned.
            DidIntersect = true;

            if (IsGroundNotWall)
            {
                if (dir.Y == 0)
                {
                    DidIntersect = false;
                    return Vector2.Zero;
                }

                // Example: point (0,0), dir (1,2), coordinate 10 gives x = 0 + (10/2)*1 = 5, so
                // (5,10).
                float x = point.X + ((coordinate - point.Y) / dir.Y) * dir.X;
                return new Vector2(x, coordinate);
            }
            else
            {
                if (dir.X == 0)
                {
                    DidIntersect = false;
                    return Vector2.Zero;
                }

                float y = point.Y + ((coordinate - point.X) / dir.X) * dir.Y;
                return new Vector2(coordinate, y);
            }
        }
        #endregion real maths functions

    }
}
