/*
 * Static helpers for angles, random ranges, bit flags, sprite edge boxes, list shuffling, colour
 * packing and substring counts. Angles are radians normalised to 0..2π. Random values come from
 * the shared Game1.Rnd. Edge helpers derive bounds from a GameObject's location, origin, scale and
 * DrawRect, and they scale the vertical extent by Sengine.ScreenRatioUpwardsMultiplier.
 * GetCenterOfGameObject builds on GetTopLeftCorner and GetBottomRightRelative.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.Utility
{
	class UtilityFunction
	{
		public static float GetAngleFromVector2 ( Vector2 direction )
		{
			Vector2 FacingDirectionNormalized = direction;
			FacingDirectionNormalized.Normalize (  );
			Vector2 Vector = new Vector2 ( 1.0f, 0 );
			float angle = (float)Math.Acos ( Vector2.Dot ( Vector, FacingDirectionNormalized ) );

			// Acos against +X gives only 0..π, so a negative Y is mirrored. For (0,-1), acos(0) =
			// π/2 becomes 3π/2.
			if ( FacingDirectionNormalized.Y < 0 )
			{
				angle = MathHelper.TwoPi - angle;
			}
			return angle;
		}

        public static bool CheckWorldSpacePositionWithinScreenSpace (Vector2 position)
        {
            Vector2 v = RenderMath.TranslateWorldSpaceToScreenSpace(position);

            // All four bounds are inclusive, from 0 up to ReferenceScreenRes.
            return v.X <= Sengine.ReferenceScreenRes.X &&  v.X >= 0 && v.Y <= Sengine.ReferenceScreenRes.Y && v.Y >= 0;
        }

		public static Vector2 GetVector2FromAngle ( float angle )
		{
			Vector2 VectorDirectionFromAngle = new Vector2 ( (float)Math.Cos ( angle ), (float)Math.Sin ( angle ) );

			return VectorDirectionFromAngle;
		}

		public static float GetAngleBetweenVectors ( Vector2 lhs, Vector2 rhs )
		{
			return GetAngleBetweenVectors ( new Vector3 ( lhs.X, lhs.Y, 0 ), new Vector3 ( rhs.X, rhs.Y, 0 ) );
		}
		public static float GetAngleBetweenVectors ( Vector3 lhs, Vector3 rhs )
		{
			Vector3 fromtarget = lhs;
			Vector3 totarget = rhs;
			fromtarget.Normalize ( );
			totarget.Normalize ( );

			// Gives the unsigned angle, from 0 to π, with no sign for the direction of rotation.
			float angle = (float)Math.Acos ( Vector3.Dot ( fromtarget, totarget ) );
			return angle;
		}
		public static void RotateAngle ( ref float angleToBeRotated, float rotationAmount )
		{
			angleToBeRotated = angleToBeRotated + rotationAmount;
			NormalizeAngle ( ref angleToBeRotated );
		}
		public static void NormalizeAngle ( ref float angle )
		{
			// C# % keeps the sign of the dividend, so a negative remainder is moved up by 2π; -π/2
			// becomes 3π/2.
			angle = angle % MathHelper.TwoPi;

			if ( angle < 0.0f )
			{
				angle = MathHelper.TwoPi + angle;
			}
		}
		public static float AdjustAngleAccordingToScreenSize ( float angle )
		{
			Vector2 DirectionFromAngle = GetVector2FromAngle ( angle );

			// Only one axis is ever scaled, and Y wins when both multipliers differ from 1.
			if ( Sengine.ScreenRationReductionMultiplier.Y != 1.0f )
			{
				DirectionFromAngle.Y *= Sengine.ScreenRationReductionMultiplier.Y;
			}
			else if ( Sengine.ScreenRationReductionMultiplier.X != 1.0f )
			{
				DirectionFromAngle.X *= Sengine.ScreenRationReductionMultiplier.X;
			}
			return GetAngleFromVector2 ( DirectionFromAngle );
		}
		public static float GetAngleAccordingToScreenSizeFromVector2 ( Vector2 _Direction )
		{
			if ( Sengine.ScreenRationReductionMultiplier.Y != 1.0f )
			{
				_Direction.Y *= Sengine.ScreenRationReductionMultiplier.Y;
			}
			else if ( Sengine.ScreenRationReductionMultiplier.X != 1.0f )
			{
				_Direction.X *= Sengine.ScreenRationReductionMultiplier.X;
			}
			return GetAngleFromVector2 ( _Direction );
		}


		public static void SwapListElements<T> ( IList<T> list, int i, int j )
		{
			var temp = list[i];
			list[i] = list[j];
			list[j] = temp;
		}

		public static void Swap<T> ( ref T lhs, ref T rhs )
		{
			T temp;
			temp = lhs;
			lhs = rhs;
			rhs = temp;
		}

		public static float GetRandomFloatRange ( float min, float max )
		{
			// NextDouble lies in [0,1), so the result runs from min up to, but not including, max.
			return min + (float)Game1.Rnd.NextDouble ( ) * ( max - min );
		}
		public static double GetRandomDoubleRange ( double min, double max )
		{
			return min + ( Game1.Rnd.NextDouble ( ) * ( max - min ) );
		}

		public static void AddFlag ( ref uint currentFlag, uint flagToAdd )
		{
			currentFlag = currentFlag | flagToAdd;
		}
		public static void RemoveFlag ( ref uint currentFlag, uint flagToRemove )
		{
			currentFlag = currentFlag & ~flagToRemove;
		}
		public static bool CheckFlagExist ( uint currentFlag, uint flagToCheck )
		{
			// True when any bit of flagToCheck is set, not all of them. Current 0b0101 checked
			// against 0b0110 gives true.
			return ( ( currentFlag & flagToCheck ) != 0 );
		}

		public static Vector2 WorldOffsetSpaceToScreenSpace ( Vector2 Location )
		{
			return RenderMath.TranslateWorldSpaceCustomeScaleToScreenSpace ( Location, ( Sengine.WorldOriginandScale.Z ) );
		}
		
		//new collision functions
		public static Vector2 GetTopLeftCorner(GameObject _gameObject)
		{
			return new Vector2( GetLeftEdgeOfGameObject( _gameObject ), GetTopEdgeOfGameObject( _gameObject ) );
		}
		
		public static Vector2 GetBottomRightCorner(GameObject _gameObject)
		{
			return new Vector2( GetRightEdgeOfGameObject( _gameObject ), GetBottomEdgeOfGameObject( _gameObject ) );
		}
		
		public static Vector2 GetBottomRightRelative(GameObject _gameObject, float _ratioX, float _ratioY)
		{
			// Adds a fraction of the scaled size to the top-left corner, with only the height
			// scaled by the upward multiplier.
			return GetTopLeftCorner(_gameObject) + new Vector2( _gameObject.DrawRect.Width * _gameObject.scale * _ratioX, _gameObject.DrawRect.Height * _gameObject.scale * _ratioY * Sengine.ScreenRatioUpwardsMultiplier.Y );
		}
		
		public static Vector2 GetCenterOfGameObject(GameObject _gameObject)
		{
			return GetBottomRightRelative(_gameObject, 0.5f, 0.5f);
		}
		
		public static float GetTopEdgeOfGameObject(GameObject _gameObject)
		{
			// With vLocation (100,200), origin (16,16), scale 2, a 32x32 rect and multiplier 1,
			// the edges are top 168, bottom 232, left 68 and right 132, and the centre is
			// (100,200).
			return _gameObject.vLocation.Y - ( _gameObject.scale * _gameObject.DrawOrigin.Y * Sengine.ScreenRatioUpwardsMultiplier.Y );
		}
		public static float GetBottomEdgeOfGameObject(GameObject _gameObject)
		{
			return GetTopEdgeOfGameObject( _gameObject ) + ( _gameObject.scale * _gameObject.DrawRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y );
		}
		public static float GetLeftEdgeOfGameObject(GameObject _gameObject)
		{
			return _gameObject.vLocation.X - ( _gameObject.scale * _gameObject.DrawOrigin.X );
		}
		public static float GetRightEdgeOfGameObject(GameObject _gameObject)
		{
			return GetLeftEdgeOfGameObject( _gameObject ) + ( _gameObject.scale * _gameObject.DrawRect.Width ) ;
		}

		public static Boolean PointVsAABB(Vector2 _p, Vector2 _topLeft, Vector2 _bottomRight)
		{
			// Edges count as inside. The test assumes Y grows downward, so topLeft.Y is the
			// smaller value.
			if (_p.Y < _topLeft.Y)
				return false;

			if (_p.Y > _bottomRight.Y)
				return false;

			if (_p.X < _topLeft.X)
				return false;

			if (_p.X > _bottomRight.X)
				return false;
			return true;
		}

		public static void Shuffle<T> ( IList<T> list )
		{
			int n = list.Count;
			while ( n > 1 )
			{
				n--;
				// This is a Fisher–Yates shuffle from the end. k may equal n, so an element can
				// stay where it is.
				int k = Game1.Rnd.Next ( n + 1 );
				var temp = list[k];
				list[k] = list[n];
				list[n] = temp;
			}
		}
		
		public static Color ConvertFromRGB( uint rgb )
		{
			// Each left shift drops the higher bytes of the uint before the right shift. The top
			// byte of 0xRRGGBB reaches the first argument, which is red. For 0xFF8000, the
			// arguments are 255, 128 and 0.
			int B = ( byte ) ( rgb >> 16 );
			int G = ( byte ) ( rgb << 8 >> 16 );
			int R = ( byte ) ( rgb << 16 >> 16 );
			return Color.FromNonPremultiplied(  B, G, R, 255 );}
		
		public static int CountStringOccurrences(string text, string pattern)
		{
			int count = 0;
			int i = 0;
			while ( ( i = text.IndexOf( pattern, i ) ) != -1 )
			{
				// The search skips past each match, so occurrences never overlap; "aaaa" holds
				// "aa" twice.
				i += pattern.Length;
				count++;
			}
			return count;
		}
	}
}
