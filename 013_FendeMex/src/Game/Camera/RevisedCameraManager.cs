using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.Game.GameBoat;
using FendeMex.Boats;
using FendeMex.TownMenu.RoutePicker;

namespace FendeMex.Game.Camera
{
//Design Concept: Do Camera manager, sets the initial position down (taking check points and skipping into account). 
//THen update, changes the X value as it goes forward.
	
	
	class RevisedCameraManager
	{
		private bool IsZoomedOutForTownIcon;// we manually tell it when we are zooming in or out

		private bool IsZoomedOutForHeroSpecial;

		private bool IsZoomedOurForBoss;

		LerpHandler_Float LerperForZoom;
		float WorldScaleZ;


		internal static float HopBackDistance = 1000;
		public RevisedCameraManager(Boat boat) //pass the initial boat position
		{
			float InitialCameraPos= 0;
			
			// Town index 0 starts the camera at 0; otherwise it starts 7000 before the target town
			// so the town begins offscreen.
			if(RouteSelectionManager.GetIndexForTown() != 0)
			{
			//logic - get the world position for the float
					int TownThatWeAreMovingTowards = RouteSelectionManager.GetIndexForTown();

					if(FlagSettings.SkipBackToEarlierLevelFromCheckPoint == true)
					{
						TownThatWeAreMovingTowards--;
					}

					int HopIndex = 0;

					if(FlagSettings.UseSlightHopBackToCheckPoint == true)
					{
						if(FlagSettings.SkipBackToEarlierLevelFromCheckPoint == true)
						{
						// Undoes the step back for the town lookup, so the hop back is applied as
						// a fixed distance instead.
						HopIndex = 1;
						}
					}

					  InitialCameraPos =  FendeMex.Game.World.Data.WorldLayoutData.GetTownLocation(TownThatWeAreMovingTowards + HopIndex);
					InitialCameraPos -= 7000; //This is a base increment, in relation to the vBoatPosition, meaning the town is offscreen

					if(FlagSettings.UseSlightHopBackToCheckPoint == true)
					{
						InitialCameraPos -= HopBackDistance;
					}
			}
			
			CameraManager.HardSetCameraPosition(new Vector3(InitialCameraPos, -100, 1), false); //the highest meaning the furthest away, and the lowest meaning the closest
			//we still change the X value in relation to the zoom properties actually, as well as the world boundaries
				
			
			CameraManager.SetZoomOriginToExactLocation(new Vector2(256, 714));
			
			LerperForZoom = new LerpHandler_Float();
			WorldScaleZ = 1;
			
			CameraPositionLastFrame = Sengine.WorldOriginandScale;
			IsZoomedOurForBoss = false;
			
		}


		Vector3 CameraPositionLastFrame;
	
		
/// <summary>
/// Shifts the stored previous position by the scroll, so the next lerp continues from the new
/// wave's coordinates.
/// </summary>
public void DoNewWaveNow(float ScrollDistance)
{
	CameraPositionLastFrame.X -= ScrollDistance;
}


		public void ZoomOutForBoss()
		{
		IsZoomedOurForBoss = true;
		DoZoom(true);
	}
	

		
		/// <summary>
		/// Zooms back in only when no other zoom reason is still set; the three cancel methods
		/// share this rule.
		/// </summary>
		public void CancelZoomOutForBoss()
		{
		//scroll back
		IsZoomedOurForBoss = false;
		if(IsZoomedOutForTownIcon == false)
		{
			if(IsZoomedOutForHeroSpecial == false)
			{
		DoZoom(false);
		}
	}
}
	
		
	public void ZoomOutOfrheroSpcial()
	{
		IsZoomedOutForHeroSpecial = true;
		DoZoom(true);
	}
	
	public void CancelZoomOutOfrheroSpcial()
	{
		//scroll back
		IsZoomedOutForHeroSpecial = false;
		if(IsZoomedOutForTownIcon == false)
		{
			if(IsZoomedOurForBoss == false)
			{
				DoZoom(false);
			}
		}
	}
	
		public void ZoomOutForTownIcon()
		{
			IsZoomedOutForTownIcon = true;
		DoZoom(true);
			}
	
		public void CancelZoomOutForTownIcon()
		{
		//scroll back
		IsZoomedOutForTownIcon = false;
		if(IsZoomedOutForHeroSpecial == false)
		{
			if(IsZoomedOurForBoss == false)
			{
		DoZoom(false);
		}
		}
	}
	
		
		void DoZoom(bool IsZoom = true)//out by default
		{
			if(IsZoom == true)
			{
				// Lerps Value from 0 to 1 when zooming out and from 1 to 0 when zooming in; each
				// call restarts from the end value, not from the current value.
				LerperForZoom.SetLerp(false, 0, 1, 1);
			}
			else
			{
				LerperForZoom.SetLerp(false, 1, 0, 1);
			}
		}
	
		public void UpdateCameraManager(ingame_BoatManager ingame_boatmanager, float DeltaTime)
		{
			LerperForZoom.UpdateLerpHandler(DeltaTime);
			//Position
			
			
			float NewPosition = ingame_boatmanager.ingameboatpositioncontroller.boat.BoatPosition.X;
			
			
			NewPosition += GameBoat.BoatArmy.SubSeatGroupManager_StaticContainer.XOffsetForSuads;
			// Moves 3 times the gap per second toward the boat and squad offset, so the camera
			// eases behind the boat.
			float CameraNewXLocation = CameraPositionLastFrame.X + (((NewPosition) - (Sengine.WorldOriginandScale.X))* DeltaTime * 3);
			
			
			if(CameraNewXLocation < NewPosition - 500)
			{
				CameraNewXLocation = NewPosition - 500; //THis keeps the camera more fuller on screen when low
			}
			
			
			// Full zoom-out lowers the scale by 0.2 times the screen ratio multiplier.
			CameraManager.HardSetCameraPosition(new Vector3(CameraNewXLocation,Sengine.WorldOriginandScale.Y, WorldScaleZ - (LerperForZoom.Value * (0.2f*Sengine.ScreenRatioUpwardsMultiplier.Y))), true);

			
			// Reads back what CameraManager applied, so the next frame lerps from the real
			// position.
			CameraPositionLastFrame = Sengine.WorldOriginandScale;
		}		
	}
}
