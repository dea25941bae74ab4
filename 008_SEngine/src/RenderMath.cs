/*
 * Converts positions and sizes between the 1024-wide reference layout, world space and back-buffer
 * pixels. SetUpScreenRatio fills Sengine's ratio and ultrawide multipliers from
 * Game1.ScreenResolution, Sengine.ReferenceScreenRes and Orientation.IsLandscape, so it must rerun
 * whenever the resolution or orientation changes. The world/screen methods all share one camera
 * model: Sengine.WorldOriginandScale holds the camera position in X and Y and the zoom in Z, and
 * zoom scales about Sengine.ZoomOrigin. Depth-aware variants add parallax by scaling an object's
 * offset from the camera. WorldOffsetDistanceTileDraw builds on these to wrap and repeat a
 * background horizontally.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using SEngine.Rendering;

namespace SEngine
{
    public class RenderMath
    {
		public const float PI = MathHelper.Pi;
		/// <summary>
		/// Compared against the back-buffer width/height ratio to detect screens wider than 16:9.
		/// </summary>
		static float SixteenNine = 16f / 9f;
        /// USED TO DO MATHES THAT MATCH REF RESOLUTION TO BE 1024 *
        static float RefXMult = 1f / 1024f;
        static float RefYMult = 0.0013020834F;


		private static Vector2 WorkingVector = new Vector2();
		public static Vector2 tempVector = Vector2.Zero;

        /// <summary>
        /// The upwards and reduction multipliers are always reciprocals of each other, and their X
        /// components are always 1.
        /// </summary>
        public static void SetUpScreenRatio()
        {
			SEngine.Rendering.OrientationMath.CalculatAspectRatios (Game1.ScreenResolution);
			 Sengine.UltraWideSreenUpwardsMultiplier = 1;
			 Sengine.UltraWideSreenDownardsMultiplier = 1;

			float BackBufferAspectRatio = Game1.ScreenResolution.X/Game1.ScreenResolution.Y;
			float AlteredAspectRatioForScaleInMachinesPerspective = Game1.ScreenResolution.Y/Game1.ScreenResolution.X;


			float ReferenceAspectRatio = Sengine.ReferenceScreenRes.X/Sengine.ReferenceScreenRes.Y;
			float AlteredReferenceAspectRatio = Sengine.ReferenceScreenRes.Y/Sengine.ReferenceScreenRes.X;

//correct for landscape and portait!			
			if(ReferenceAspectRatio < BackBufferAspectRatio){

				// Branch taken when the back buffer is wider than the reference. Example: a 4:3
				// reference on a 16:9 buffer gives Upwards.Y = 1.778 / 1.333 ≈ 1.333 and
				// Reduction.Y = 0.75.
				float tempDivision = ReferenceAspectRatio;
				float BackBufferAspectRatio2 = BackBufferAspectRatio;
                
				Sengine.ScreenRatioUpwardsMultiplier.Y = (BackBufferAspectRatio2 / tempDivision);
				Sengine.ScreenRationReductionMultiplier.Y = (tempDivision / BackBufferAspectRatio2);


                Sengine.ScreenRatioUpwardsMultiplier.X = 1.0f;
				Sengine.ScreenRationReductionMultiplier.X = 1.0f;
				

			}else
			{
				
				// Otherwise both sides use height/width. Example: a 4:3 reference on a 768×1024
				// buffer gives 1.333 / 0.75 ≈ 1.778 upwards and 0.5625 reduction.
				float tempDivision = AlteredReferenceAspectRatio;
				float BackBufferAspectRatio2 = AlteredAspectRatioForScaleInMachinesPerspective;
				Sengine.ScreenRatioUpwardsMultiplier.Y = (BackBufferAspectRatio2 / tempDivision);
				Sengine.ScreenRationReductionMultiplier.Y = (tempDivision / BackBufferAspectRatio2);
				Sengine.ScreenRatioUpwardsMultiplier.X = 1.0f;
				Sengine.ScreenRationReductionMultiplier.X = 1.0f;

			}

			// The ultrawide multipliers were already reset to 1 above. They only change when the
			// buffer is wider than 16:9 here, or taller than 16:9 in portrait.
			if (Orientation.IsLandscape) {
				Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant = 1;
				Sengine.UltraWideSreenUpwardsMultiplier = 1;
				Sengine.UltraWideSreenDownardsMultiplier = 1;



				// Example: 2560×1080 has a ratio of about 2.370, giving upwards 2.370 / 1.778 ≈
				// 1.333 and downwards 0.75.
				if (BackBufferAspectRatio > SixteenNine) {
					
				
					Sengine.UltraWideSreenUpwardsMultiplier = (BackBufferAspectRatio)/ SixteenNine;
					Sengine.UltraWideSreenDownardsMultiplier = SixteenNine/ (BackBufferAspectRatio);
				}



			} else {//Portrait settings



				// In portrait the buffer ratio is below 1, and it is compared with the reference's
				// height/width ratio.
				Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant = BackBufferAspectRatio / AlteredReferenceAspectRatio;
				Sengine.DifferenceInXWidthWhenInPortrait_UpwardsMultiplierEquivilant = AlteredReferenceAspectRatio / BackBufferAspectRatio;



				float ReferenceAspectRatio2 = ReferenceAspectRatio;
				// Both portrait branches divide by the reference width/height ratio; they differ
				// in whether the buffer's width/height or height/width goes on top.
				if(AlteredReferenceAspectRatio > BackBufferAspectRatio){

					float tempDivision = BackBufferAspectRatio;
					float BackBufferAspectRatio2 = ReferenceAspectRatio2;

	                Sengine.Portrait_ScreenRationReductionMultiplier.Y = (tempDivision / BackBufferAspectRatio2);
					Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y = (BackBufferAspectRatio2 / tempDivision);

					Sengine.Portrait_ScreenRationReductionMultiplier.X = 1.0f;
					Sengine.Portrait_ScreenRatioUpwardsMultiplier.X = 1.0f;


				}else
				{
					
					float tempDivision = AlteredAspectRatioForScaleInMachinesPerspective;
					float BackBufferAspectRatio2 = ReferenceAspectRatio2;
					
					Sengine.Portrait_ScreenRationReductionMultiplier.Y = (tempDivision / BackBufferAspectRatio2);
					Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y = (BackBufferAspectRatio2 / tempDivision);
					Sengine.Portrait_ScreenRationReductionMultiplier.X = 1.0f;
					Sengine.Portrait_ScreenRatioUpwardsMultiplier.X = 1.0f;

				}

				// Unlike landscape, these multipliers are additive offsets around 1 rather than
				// ratios. Example: 1080×2400 gives 2400/1080 ≈ 2.222, so upwards ≈ 1.444 and
				// downwards ≈ 0.556.
				if (AlteredAspectRatioForScaleInMachinesPerspective > SixteenNine) {


					//not the default sixteen nine, because this is the scaled up version of sixteenx nine to the actual resolution, this can result in decimals


					Sengine.UltraWideSreenUpwardsMultiplier = 1f+ ((AlteredAspectRatioForScaleInMachinesPerspective) - SixteenNine);
					Sengine.UltraWideSreenDownardsMultiplier = 1f+ (SixteenNine - (AlteredAspectRatioForScaleInMachinesPerspective));
				





				}

			}
}

		public static float GetPixelSizeBestMatch(float TargetClamp)
		{
		// Rounds the requested size to a whole number of physical pixel steps, then converts it
		// back to reference units. Example: width 2048 and TargetClamp 1.3 give 2 × 1.3 = 2.6,
		// which rounds to 3, returning 3 × 0.5 = 1.5.
		float ScreenWidthOverOneK = 1024f/Game1.ScreenResolution.X;

		float holder = Game1.ScreenResolution.X/1024;
		holder = (float)Math.Round((holder*TargetClamp));
		// Keeps the result at least one pixel step when rounding reaches 0. Math.Round rounds
		// midpoints to even, so 0.5 becomes 0 and then 1.
		if(holder == 0){holder++;}

		return (holder*ScreenWidthOverOneK);
		}
		public static float GetPixelZoomOneToOne()
		{
			return 1024f/Game1.ScreenResolution.X;
		}

		/// <summary>
		/// The candidate zooms are the one-to-one zoom times powers of two. At or below one-to-one,
		/// the input is returned unchanged, except that 0 becomes one-to-one.
		/// </summary>
		public static float GetNearestPerfectPixelZoom(float CurrentZoom, bool ForceRoundUp = false, bool ForceRoundDown = false)
		{
			float OneToOneZoom = 1024f/Game1.ScreenResolution.X;
			float ZoomHolder = OneToOneZoom;

			if (CurrentZoom > ZoomHolder)
			{
				if (!ForceRoundDown && !ForceRoundUp)
				{
					// Returns the first doubling nearer to CurrentZoom than the next one. Example:
					// width 512 gives one-to-one 2. With CurrentZoom 5, 2 is 3 away versus 1 for
					// 4, so it doubles; 4 is 1 away versus 3 for 8, so it returns 4.
					while (ZoomHolder < CurrentZoom)
					{
						float DistanceToCurrent = CurrentZoom - ZoomHolder;
						if (Math.Abs(DistanceToCurrent) < Math.Abs(CurrentZoom - ZoomHolder * 2f))
						{
							return ZoomHolder;
						}
						ZoomHolder *= 2f;
					}
					return ZoomHolder;
				}
				if (ForceRoundUp)
				{
					while (ZoomHolder < CurrentZoom)
					{
						ZoomHolder *= 2f;
					}
					return ZoomHolder;
				}
				// After doubling to the first value at or above CurrentZoom, it returns half of
				// that, which is the largest doubling below or equal to it.
				if (ForceRoundDown)
				{
					while (ZoomHolder < CurrentZoom)
					{
						ZoomHolder *= 2f;
					}
					return ZoomHolder * .5f;
				}
			}
			else
			{
				if (CurrentZoom == 0)
				{
					return OneToOneZoom;
				}
				return CurrentZoom;
			}
			return CurrentZoom;
		}

		public static Vector2 Reposition(Vector2 Position)
		{
							
			// Scales reference coordinates to back-buffer pixels per axis and then adds the
			// platform screen offset. X uses the 1024-wide factor.
			Position.X = Position.X * RefXMult * Game1.ScreenResolution.X + Flags.ScreenOffset.X ;
			Position.Y = Position.Y * RefYMult * Game1.ScreenResolution.Y+ Flags.ScreenOffset.Y;
			return Position;
		}
		public static void QuickReposition(ref Vector2 Position)
		{
			Position.X = Position.X * RefXMult * Game1.ScreenResolution.X+ Flags.ScreenOffset.X ;
			Position.Y = Position.Y * RefYMult * Game1.ScreenResolution.Y+ Flags.ScreenOffset.Y;
		}

		public static Vector2 Reposition(Vector2 Position, Vector2 Origin, Vector2 scale)
		{
			bool isHalved = false;

			// Origin is only applied in the halved path, which is taken only when Origin is zero.
			// So the subtraction there removes nothing and both paths give the same result as the
			// single-argument overload.
			isHalved = Origin.X ==0 && Origin.Y ==0;

			if(isHalved)
			{
				ThisRePosition.X = Position.X - Origin.X * scale.X * .5f;
				ThisRePosition.Y = Position.Y - Origin.Y * scale.Y * .5f;
			
				ThisRePosition.X = ThisRePosition.X * RefXMult * Game1.ScreenResolution.X;
				ThisRePosition.Y = ThisRePosition.Y * RefYMult * Game1.ScreenResolution.Y;
			
				ThisRePosition.X += Flags.ScreenOffset.X ;
				ThisRePosition.Y += Flags.ScreenOffset.Y;
				return ThisRePosition;
			}else{
			Position.X = Position.X * RefXMult * Game1.ScreenResolution.X + Flags.ScreenOffset.X ;
			Position.Y = Position.Y * RefYMult * Game1.ScreenResolution.Y+ Flags.ScreenOffset.Y;
			return Position;
			}
		}
		static Vector2 ThisRePosition;
		
		/// <summary>
		/// Uses the X factor only, so a size scales with screen width whatever the height is.
		/// </summary>
		public static float Rescale(float scale)
		{
			scale = scale * RefXMult * Game1.ScreenResolution.X;
			
			return scale;
		}
		public static float GetThisObjectWidthAsZDepth(float ObjectScaleTimesRectWidth, float ZDepth)
		{
			// Depth 1 would divide by zero, so it returns a fixed large width. Example: width 100
			// at depth 0.5 gives 200.
			if (ZDepth != 1)
				return ObjectScaleTimesRectWidth / (1 - ZDepth);
			else
				return 1000000;
		}

		///Used to translate a PreCalculated Position of a GameObject into screen space,
		public static Vector2 TranslateWorldSpaceToScreenSpace(Vector2 Location)
		{

			// First the camera position is made relative to the centre of the reference screen,
			// then the offset from ZoomOrigin is multiplied by the zoom. With the origin at the
			// centre and zoom 2, a point 10 right of centre lands 20 right.
			Location.X = Location.X - Sengine.WorldOriginandScale.X + Sengine.HalfReferenceScreenRes.X;
			Location.Y = Location.Y - Sengine.WorldOriginandScale.Y + Sengine.HalfReferenceScreenRes.Y;

			//custom zoom origin based on screen resolution
		   Location.X = Sengine.ZoomOrigin.X + (Location.X - Sengine.ZoomOrigin.X ) * Sengine.WorldOriginandScale.Z;
		   Location.Y = Sengine.ZoomOrigin.Y + (Location.Y - Sengine.ZoomOrigin.Y) * Sengine.WorldOriginandScale.Z;
		  

			return Location;
		}
		public static void QuickTranslateWorldSpaceToScreenSpace(ref Vector2 Location)
		{
			
			Location.X = Location.X - Sengine.WorldOriginandScale.X + Sengine.HalfReferenceScreenRes.X;
			Location.Y = Location.Y - Sengine.WorldOriginandScale.Y + Sengine.HalfReferenceScreenRes.Y;
			
			//custom zoom origin based on screen resolution
		
			Location.X = Sengine.ZoomOrigin.X + (Location.X - Sengine.ZoomOrigin.X ) * Sengine.WorldOriginandScale.Z;
			Location.Y = Sengine.ZoomOrigin.Y + (Location.Y - Sengine.ZoomOrigin.Y) * Sengine.WorldOriginandScale.Z;
			
		
		}

        /// <summary>
        /// Same mapping as TranslateWorldSpaceToScreenSpace, but the zoom comes from Wscale instead
        /// of the camera's Z.
        /// </summary>
        public static Vector2 TranslateWorldSpaceCustomeScaleToScreenSpace(Vector2 Location, float Wscale)
        {
			
			Location -= new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);


			Location += Sengine.ReferenceScreenRes * .5f;//sengine referenceresolution
		

			//custom zoom origin based on screen resolution
			Location = Sengine.ZoomOrigin + (Location-Sengine.ZoomOrigin) * Wscale;		
		

			return Location;
		}

		public static Vector2 GetScreenSizeInWorldSpaceAtSpecificDepth(float ZDepthInverted)
		{

			// Example: zoom 1 at depth 0.5 gives twice the reference size.
			Vector2 holder = new Vector2(  Sengine.ReferenceScreenRes.X,   Sengine.ReferenceScreenRes.Y) ;
			holder *= Sengine.WorldOriginandScale.Z/ZDepthInverted;
			return holder;
		}
		
		///used if you are drawing images in world space, check if the camera wil notice and can be culled
	public static bool CheckGameObjectOnScreenWInWorldSpaceWithDepth(GameObject gameobjectToCheck, bool CheckX = true, bool CheckY = true, bool UsesZdepthForScale_HASNOTBEENCODED = false)
		{
			bool Xresult = false;
			bool Yresult =false;

			//take one gameobject, and check if it falls on the screen there, sort of check synamic sprite, but no physcis rect



			Vector2 holder = TranslateWorldOffsetDistanceToScreenSpace(gameobjectToCheck);

			if (CheckX)
			{
                // DrawRect.Width minus (Width − Origin.X) reduces to DrawOrigin.X. The test is
                // left edge < reference width and right edge > 0, with widths stretched by
                // ScreenRatioUpwardsMultiplier.Y. The vertical test uses no multiplier.
                if (holder.X - (gameobjectToCheck.DrawRect.Width - (gameobjectToCheck.DrawRect.Width - gameobjectToCheck.DrawOrigin.X)) * gameobjectToCheck.scale * Sengine.ScreenRatioUpwardsMultiplier.Y < Sengine.ReferenceScreenRes.X && holder.X + (gameobjectToCheck.DrawRect.Width - gameobjectToCheck.DrawOrigin.X) * gameobjectToCheck.scale * Sengine.ScreenRatioUpwardsMultiplier.Y > 0)
				{
					Xresult = true;
				}
			}
			if (CheckY)
			{
                if (holder.Y - (gameobjectToCheck.DrawRect.Height - (gameobjectToCheck.DrawRect.Height - gameobjectToCheck.DrawOrigin.Y)) * gameobjectToCheck.scale < Sengine.ReferenceScreenRes.Y && holder.Y + (gameobjectToCheck.DrawRect.Height - gameobjectToCheck.DrawOrigin.Y) * gameobjectToCheck.scale > 0)
				{
					Yresult = true;
				}
			}


			// If both flags are false, neither result is set and false is returned.
			if (CheckX && !CheckY)
			{

				return Xresult;
			}
			else if (!CheckX && CheckY)
			{
				return Yresult;
			}
			else
				return Yresult && Xresult;

		}
	

		/// <summary>
		/// //WILL NOT CORRECT THE RATIO OFFSET YET C/ORRECT ONLY ON CENTER
		/// </summary>



		public static void SetToHorizonRelativeForOffsetZoomOrigin(ref Vector2 vlocation, float ZDepth)
		{
			if (ZDepth != 0)
			{
				// The shift is zero when ZoomOrigin sits at the screen centre. The factor
				// ZDepth/(1−ZDepth) is 1 at depth 0.5, and depth 0 skips the shift entirely.
				Vector2 holder = Sengine.ZoomOrigin - (Sengine.ReferenceScreenRes * .5f);
			 
				 holder *= ZDepth / (1 - ZDepth);
				vlocation = vlocation + holder;
			}
		}

		 public static Vector2 GetScreenSpaceToWorldSpaceWithDepth(Vector2 Position, float Depth)
		{


			Vector2 holder = new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);
			float holderDepth = 1;
			// Depth 1 collapses every position to the camera point. Any other depth scales the
			// unzoomed offset by 1/(1−Depth), so depth 0.5 doubles it.
			if (Depth != 1)
			{
				holderDepth = 1 / (1 - Depth);
			}
			else
			{
				holderDepth = 0;
			}

			Vector2 ReturnVector = holder + (((Position -  new Vector2(Sengine.ZoomOrigin.X,Sengine.ZoomOrigin.Y))* (1 / Sengine.WorldOriginandScale.Z)) * holderDepth);
			return ReturnVector;
		}

		 public static Vector2 TranslateScreenSpaceToWorldOffsetDistanceSpace(Vector2 Position, float ZDepth, bool Xonly = false, bool YOnlyNotCoded = false)
		{
			Vector2 TranslateWorldSpace = TranslateScreenSpaceToWorldSpace(Position);

			Vector2 holder = Position - Sengine.ZoomOrigin;

			// Depth 1 is treated as 0 to avoid dividing by zero, which gives the undistorted
			// mapping.
			if (ZDepth == 1)
				ZDepth = 0;
			holder *= (1 / (1 - ZDepth)) / Sengine.WorldOriginandScale.Z;
			holder.X += Sengine.WorldOriginandScale.X;
			holder.Y += Sengine.WorldOriginandScale.Y;

			// With Xonly, Y comes from the plain screen-to-world result. With only the second flag
			// set, X comes from it instead.
			if (Xonly || YOnlyNotCoded)
			{

				if (Xonly)
				{
					holder.Y = TranslateWorldSpace.Y;
				}
				else
				{
					holder.X = TranslateWorldSpace.X;
				}
			}
		
			return holder;
		}


		public static void TranslateWorldOffsetDistanceToScreenSpace(GameObject gameobject, out Vector2 TopLeft, out Vector2 BottomRight, bool XOnly = false, bool YOnly = false)
		{
		

             // TopLeft subtracts the scaled draw origin, and BottomRight adds the scaled remainder
             // of DrawRect. No screen-ratio multiplier is applied here.
             Vector2 ThisVectorAdd = TranslateWorldOffsetDistanceToScreenSpace(gameobject.vLocation, gameobject.ZDepth_Inverted, XOnly, YOnly);
               
            TopLeft = ThisVectorAdd -  (gameobject.DrawOrigin*gameobject.scale);
			BottomRight = ThisVectorAdd + new Vector2(gameobject.DrawRect.Width - gameobject.DrawOrigin.X, gameobject.DrawRect.Height - gameobject.DrawOrigin.Y) * gameobject.scale;

		}

        
        public static Vector2 TranslateWorldOffsetDistanceToScreenSpace(GameObject gameobject, bool XOnly = false, bool YOnly = false, float OffsetInWorldSpaceX = 0, float OffsetInWorldSpaceY = 0)
        {
            //not being used for gameobject draw, they use custom functions
            return TranslateWorldOffsetDistanceToScreenSpace(gameobject.vLocation, gameobject.ZDepth_Inverted, XOnly, YOnly, OffsetInWorldSpaceX, OffsetInWorldSpaceY);
        }


        public static Vector2 TranslateWorldOffsetDistanceToScreenSpace(Vector2 vLocation, float ZDepth_Inverted, bool XOnly = false, bool YOnly = false,float OffsetInWorldSpaceX = 0, float OffsetInWorldSpaceY = 0)
        {

			vLocation.X +=OffsetInWorldSpaceX;
			vLocation.Y +=OffsetInWorldSpaceY;


            // Parallax: the offset from the camera is scaled by ZDepth_Inverted. Example: camera X
            // 100, object X 300, factor 0.5 gives 100 + 200 × 0.5 = 200, so the object moves half
            // as fast.
            Vector2 Holder = vLocation - new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);
            Holder *= ZDepth_Inverted;
           
            Vector2 ReturnHolder = Holder + new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);
            
            // XOnly keeps the unscaled Y, and YOnly keeps the unscaled X, so parallax applies on
            // one axis only.
            if (XOnly)
            {
                ReturnHolder.Y = vLocation.Y;
            }
            if (YOnly)
            {
                ReturnHolder.X = vLocation.X;
            }
            
            ReturnHolder = TranslateWorldSpaceToScreenSpace(ReturnHolder);
            return ReturnHolder;

        }
        public static Vector2 TranslateScreenSpaceToWorldSpace(Vector2 TouchLocation)
        {
			TouchLocation = TranslateScreenSpaceToWorldSpaceCustomScale( TouchLocation,Sengine.WorldOriginandScale.Z);
			return TouchLocation;
        }
        public static Vector2 TranslateScreenSpaceToWorldSpaceCustomScale(Vector2 TouchLocation, float wscale)
		{

			Vector2 posholder = new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);




			Vector2 tempvector3;
			//custom zoom origin based on screen resolution
			 tempvector3 =  Sengine.ZoomOrigin - (Sengine.ReferenceScreenRes * .5f);
		
			// This is the exact inverse of TranslateWorldSpaceCustomeScaleToScreenSpace: world =
			// camera + (ZoomOrigin − half reference) − (ZoomOrigin − screen) / wscale.
			Vector2 tempvector2 = Sengine.ZoomOrigin - TouchLocation;
			posholder -= (tempvector2 * (1 / wscale));
			posholder += tempvector3;

			return posholder;
		}

		
        /// <summary>
        /// You must account for the world offset first! and translate the worldspace first
        /// </summary>
        public static Vector2 TranslateScreenSpaceToWorldSpaceAtDepth(Vector2 TouchLocation, float Depth)
        {
            TouchLocation = TranslateScreenSpaceToWorldSpaceCustomScale(TouchLocation, Sengine.WorldOriginandScale.Z);

            return TranslateWorldPositionToWorldPositionAtDepth(TouchLocation, Depth);
        }
        public static Vector2 TranslateWorldPositionToWorldPositionAtDepth(Vector2 Position, float Depth)
        {
            // Depth 0 returns the position unchanged instead of dividing by zero.
            if (Depth == 0)
            { return Position; }
            Position *= (1 / Depth);
            return Position;
        }
    }

	/// <summary>
	/// Keeps one horizontally tiled background in range and draws enough copies to span the screen.
	/// Update must run before Draw, because Draw steps each copy by WidthForCalculation, which is 0
	/// until the first Update.
	/// </summary>
	public class WorldOffsetDistanceTileDraw
	{
		private float WidthForCalculation;
		private GameObject ScreenResolutionGameObject;
		public WorldOffsetDistanceTileDraw()
		{
			ScreenResolutionGameObject = new GameObject();
			ScreenResolutionGameObject.DrawRect = new Rectangle(0,0,(int)Sengine.ReferenceScreenRes.X,(int)Sengine.ReferenceScreenRes.Y);
		}
		public void UpdatePositionForWorldOffsetDistanceTileDraw(GameObject gameobject, bool ScrollOnXOnly = false, bool ScrollOnYOnly = false, bool TileOnX = true, bool TileOnYISNOTCODED = false)
		{

			Vector2 TopLeft, BottomRight;
			RenderMath.TranslateWorldOffsetDistanceToScreenSpace(gameobject, out TopLeft, out BottomRight, ScrollOnXOnly, ScrollOnYOnly);
			// The scaled tile width divided by ZDepth_Inverted is the world step whose
			// parallax-scaled size is one tile width.
			WidthForCalculation = gameobject.DrawRect.Width * gameobject.scale;
			WidthForCalculation *= (1 / gameobject.ZDepth_Inverted);
			int fail = 0;
			// If the left edge is on screen, the tile steps left until the edge is at or beyond
			// one width off-screen. That loop stops after 201 steps. If the edge is more than two
			// widths left, the tile steps right instead.
			if (TopLeft.X > 0)
			{
				while (TopLeft.X > -WidthForCalculation)
				{
					fail++;
					gameobject.vLocation.X -= WidthForCalculation;
					TopLeft.X -= WidthForCalculation;

					if (fail > 200)
						break;
				}



			}else
			if(TopLeft.X < -(WidthForCalculation*2))
			{
				while(TopLeft.X < -(WidthForCalculation*2))
				{
					gameobject.vLocation.X += WidthForCalculation;
					TopLeft.X += WidthForCalculation;

					
					
				}
			}
		}


		public void DrawPositionForWorldOffsetDistanceTileDraw(SpriteBatch pointspritebatch, Texture2D SpriteSheet, GameObject gameobject, bool ScrollOnXOnly = false, bool ScrollOnYOnly = false, float ScaleMultiplier = 1)
		{



			Vector2 TopLeft, BottomRight;
			RenderMath.TranslateWorldOffsetDistanceToScreenSpace(gameobject, out TopLeft, out BottomRight, ScrollOnXOnly, ScrollOnYOnly);
		
			float Actualsize = gameobject.DrawRect.Width * (gameobject.scale);
			Actualsize *= (1/gameobject.ZDepth_Inverted);
			float CustomDrawX = 0;
			int breakOut = 0;

            // The on-screen width of one copy at the current zoom; the loop below uses it to
            // decide how many copies to draw.
            float ScreenResCameraZoomSize = (gameobject.DrawRect.Width * (gameobject.scale)) * Sengine.WorldOriginandScale.Z;

            float formulaFirst = TopLeft.X;

            // Example: TopLeft.X −300, width 200, scale 1, zoom 1 and a 1024 reference width. It
            // draws at −300, −100, 100, 300, 500, 700 and 900, which is 7 copies, and stops at
            // 1100.
            while (formulaFirst < Sengine.ReferenceScreenRes.X)
			{
				gameobject.WorldOffsetDistanceDraw(pointspritebatch, SpriteSheet, false, false, ScrollOnXOnly, ScrollOnYOnly, ScaleMultiplier, CustomDrawX, 0);



				breakOut++;

				CustomDrawX += WidthForCalculation;
				TopLeft.X += Actualsize;
                formulaFirst +=   ScreenResCameraZoomSize;
            }
		}

    }
}
