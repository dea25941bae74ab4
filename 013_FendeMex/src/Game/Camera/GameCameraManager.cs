using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.Game.GameBoat;
using FendeMex.Game;


namespace FendeMex.Game.Camera
{
	class GameCameraManager
	{
		protected enum CAMERA_STATE
		{
			IDLE,
			CHASE_PLAYER
		}

		private float INITIAL_ZOOM;
		private float SPEED_REF_FOR_ZOOMING_OUT = 200.0f;
		private float ZOOMED_OUT_VALUE;
		private float fRightBound;

		private CAMERA_STATE eState;
		private GameBoatMovementController oFollowTarget;

		private Vector3 vCamPosZoom;

		private bool IsZoomedOutForTownIcon; //we manually tell it when we are zooming in or out

		private bool IsZoomedOutForHeroSpecial;

		public GameCameraManager(GameBoatMovementController target)
		{

			// Overwritten by Init, which sets the origin to the boat location.
			CameraManager.SetZoomOriginToExactLocation(new Vector2(512, 714));
			Init(target);
			vCamPosZoom = new Vector3(0, 0, INITIAL_ZOOM);
			fRightBound = 0.75f*Sengine.ReferenceScreenRes.X;

			eState = CAMERA_STATE.CHASE_PLAYER;
			UpdateCameraPosition();
		}

		public void Init(GameBoatMovementController target)
		{
			oFollowTarget = target;
			// estimate what the zoom value should be based on the total length of the boat instead of a const val
			float boatLength = 246f;
			float actualBoatLength = System.Math.Max(oFollowTarget.BoatObject.FullBoatLength, boatLength);

			// Longer boats zoom out more, with the length floored at 246: a 288 long boat gives 1
			// - 0.14 = 0.86.
			INITIAL_ZOOM = 1 - ( (actualBoatLength / 288f) * 0.14f);
			ZOOMED_OUT_VALUE = 0.9f * INITIAL_ZOOM;
			CameraManager.SetZoomOriginToExactLocation(new Vector2(target.Location.X, target.Location.Y));
		}


		public void ZoomOutForTownIcon()
		{

			IsZoomedOutForTownIcon = true;
		}


		public void CancelZoomOutForTownIcon()
		{
			IsZoomedOutForTownIcon = false;
		}




		private void UpdateCameraPosition()
		{
			// update the zoom origin
			Vector2 vBoatOnScreen = RenderMath.TranslateWorldSpaceToScreenSpace(oFollowTarget.Location);
			CameraManager.SetZoomOriginToExactLocation(vBoatOnScreen);

			float FinalZoom = vCamPosZoom.Z;

			if (IsZoomedOutForTownIcon == true)
			{
				// Caps the zoom at 0.5 at most, and recentres the origin, while the town icon is
				// shown.
				FinalZoom = System.Math.Min(0.5f, vCamPosZoom.Z);

				CameraManager.SetZoomOriginToExactLocation(new Vector2(512, 600));
			}

			// now actually update the camera position - factoring in zoom since
			// we dont no actually move the camera
			CameraManager.HardSetCameraPosition(new Vector3(vCamPosZoom.X, vCamPosZoom.Y, FinalZoom), true);
		}

		public void Update( float dt)
		{

			if (eState == CAMERA_STATE.CHASE_PLAYER && oFollowTarget != null)
			{
				Vector2 vBoatOnScreen = RenderMath.TranslateWorldSpaceToScreenSpace(oFollowTarget.Location);

				// zoom intepolation, see how zoomed out we need to be based on speed
				float fTargetZoom = INITIAL_ZOOM + ((oFollowTarget.Speed / SPEED_REF_FOR_ZOOMING_OUT) * ( ZOOMED_OUT_VALUE - INITIAL_ZOOM ));
				float fLerpRate = oFollowTarget.Acceleration > 0 ? 2f  : 1;
				vCamPosZoom.Z += fLerpRate * dt * (fTargetZoom - vCamPosZoom.Z);

				// lerp so we get a bit of a smoother position update - shouldnt need y space though
				vCamPosZoom.X += dt *2* (oFollowTarget.Location.X - vCamPosZoom.X);
				// Hard pushes the camera so the boat never sits past 75% of the screen width.
				if ( vBoatOnScreen.X > fRightBound) vCamPosZoom.X += ( vBoatOnScreen.X - fRightBound );

				UpdateCameraPosition();
			}
		}




	}
}
