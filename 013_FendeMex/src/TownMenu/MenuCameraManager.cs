/*
 * Moves the menu camera to fixed framings for the title, pier, credits, support, vault and raid
 * views. Most methods look up a screen origin per MenuState through ScreenOriginData and hand a
 * Vector3 to CameraManager. HardSetCameraPosition places the camera directly, while
 * SetCameraPositionWithLerp is given a target and a float that differs per call. The Z component
 * of every target is 1.0 for the plain screen framings and below 1.0 in the methods named for
 * zooming out.
 */
using FendeMex.Boats;
using FendeMex.TownMenu.World;
using Microsoft.Xna.Framework;
using SEngine;


namespace FendeMex.TownMenu
{
	class MenuCameraManager
	{
		internal static void SetCameraForLogoScreen ( )
		{
			Vector2 position = ScreenOriginData.GetScreenOriginForThisScreenType( MenuState.Title );
			CameraManager.HardSetCameraPosition ( new Vector3 ( position.X, position.Y, 1.0f ), false );
		}

		/// <summary>
		/// Only Y comes from the pier origin; X is the fixed 7600 and Z is 0.8.
		/// </summary>
		internal static void SetCameraForMercenariesStart ()
		{
			Vector2 position = ScreenOriginData.GetScreenOriginForThisScreenType( MenuState.Pier );
			CameraManager.SetCameraPositionWithLerp ( 
				new Vector3 ( 7600, position.Y, .8f ), 0.5f, true );
		}

		/// <summary>
		/// With true the target sits 768 above the Options origin; with false it is the origin
		/// itself. For an origin Y of 0, the targets are -768 and 0.
		/// </summary>
		internal static void SetCameraForCredits ( bool StartShowingCredits = true )
		{
			Vector2 position = ScreenOriginData.GetScreenOriginForThisScreenType ( MenuState.Options );
			float PositionOffset = 0;
			if ( StartShowingCredits )
			{
				PositionOffset = 768;
			}
			CameraManager.SetCameraPositionWithLerp ( new Vector3 ( position.X, position.Y - PositionOffset, 1.0f ), 1.0f, true );
		}

		internal static void SetCameraForSupport ( bool isEnteringSupportScreen )
		{
			Vector2 position = ScreenOriginData.GetScreenOriginForThisScreenType ( MenuState.Options );
			float PositionOffset = 0;
			if ( isEnteringSupportScreen )
				PositionOffset = 768;

			CameraManager.SetCameraPositionWithLerp ( new Vector3 ( position.X, position.Y - PositionOffset, 1.0f ), 1.0f, true );
		}

		internal static void SetCameraZoomOutForMercenariesGacha ()
		{
			Vector2 position = ScreenOriginData.GetScreenOriginForThisScreenType ( MenuState.Pier );
			CameraManager.SetCameraPositionWithLerp ( new Vector3 ( 8000, position.Y, 0.5f ), 1.0f, true );
		}
		
		internal static void SetCameraForVikingsReturningToPier ()
		{
			Vector2 position = ScreenOriginData.GetScreenOriginForThisScreenType ( MenuState.Pier );
			// The camera is first placed at the pier origin with Z 0.75, then a lerp toward the
			// same X and Y with Z 1.0 is requested, so only Z differs between the two targets.
			CameraManager.HardSetCameraPosition ( new Vector3 ( position.X, position.Y, 0.75f ), false );
			CameraManager.SetCameraPositionWithLerp ( new Vector3 ( position.X, position.Y, 1.0f ), 0.3f, true );
		}

		internal static void ZoomOutForBoatLeavingForRaid ( Boat boat )
		{
			float scale = 0.5f;
			// Half the reference width is divided by scale before 256 is taken off. With a
			// reference width of 1024, 1024 * 0.5 / 0.5 - 256 = 768, so the target X is the boat's
			// X minus 768. Y comes from TargetWorldOriginandScale.
			CameraManager.SetCameraPositionWithLerp( new Vector3( boat.BoatPosition.X - ( SEngine.Sengine.ReferenceScreenRes.X * 0.5f / scale - 256 ), SEngine.Sengine.TargetWorldOriginandScale.Y, 0.5f ), 1.0f, true );
		}
		
		internal static void SetZoomOriginForMenu ()
		{
			// Y is the reference height less the floor height scaled by PixelScale; for a height
			// of 768, a floor of 40 and a scale of 4, that is 768 - 160 = 608.
			CameraManager.SetZoomOriginToExactLocation ( new Vector2 ( 512.0f, SEngine.Sengine.ReferenceScreenRes.Y - SceneData.FloorHeight * SceneData.PixelScale ) );
		}

		internal static void TransirionCameraFromLogoToCampFire ()
		{
			Vector2 position = ScreenOriginData.GetScreenOriginForThisScreenType ( MenuState.CampFire );
			CameraManager.SetCameraPositionWithLerp ( new Vector3 ( position.X, position.Y, 1.0f ), 1.0f, true );
		}

		internal static void GoToState ( MenuState menustate )
		{
			Vector2 position = ScreenOriginData.GetScreenOriginForThisScreenType ( menustate );
			CameraManager.SetCameraPositionWithLerp ( new Vector3 ( position.X, position.Y, 1.0f ), 2.0f, true );
		}
	}
}
