/*
 * Moves a generated crowd of villagers. They first gather near x 300, or 500 when the treasure
 * tracker is active, and after a delay they walk toward x 3000. The update returns true on the
 * frame when every villager has passed BarricadeObject.Xpos.
 */
using PixelCharacter;
using FendeMex.LandBattles.LandBattleCombat;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.BeachBattle.Barricade
{
	class TownsFolk
	{
		
		CharacterMobMovementController mobcontroller;
		float Timer;
		bool AllHavePassedTheGate;
		public TownsFolk(FendeMex.Game.World.Data.TownName town,int Wave,Player player,bool treasuretrackeractive)
		{
			mobcontroller=new CharacterMobMovementController(BeachMobGenerator.GetMobForCurrentTown(town,Wave));
			Vector2 defaultposition=new Vector2(300,0);
			if(treasuretrackeractive)
			{
				defaultposition=new Vector2(500,0);
			}
			mobcontroller.SetMobPositionTarget(defaultposition,300,true);
			mobcontroller.SetFacingDIrection(true);
			AllHavePassedTheGate=false;

		}

		public bool UpdateTownsFolk(float DeltaTime)
		{
			bool gatesopen=false;
			// The delay is 1.7 seconds, or 0.7 when there is no barricade; once Timer crosses it,
			// the crowd is retargeted exactly once.
			float Timerset=1.7f;
			if(!BarricadeRenderManager.BarricadeIsActive)
			{
				Timerset=0.7f;
			}
			if(Timer<Timerset)
			{
				Timer+=DeltaTime;
				if(Timer>=Timerset)
				{
					mobcontroller.SetMobPositionTarget(new Vector2(3000,0),300,false);
				}
			}
			mobcontroller.UpdateCharacterMobMovementController(DeltaTime,null);

			// After the first success AllHavePassedTheGate stays set, so later frames return
			// false. An empty crowd opens the gate on the first frame.
			if(!AllHavePassedTheGate)
			{
				gatesopen=true;
				for(int i=0;i<mobcontroller.MobGuys.Count;i++)
				{
					if(mobcontroller.MobGuys[i].vLocation.X<BarricadeObject.Xpos)
					{
						gatesopen=false;
					}
				}
				if(gatesopen)
				{
					AllHavePassedTheGate=true;
				}

			}
			return gatesopen;

		}

		public void DrawTownsFolk(SpriteBatch pointspritebatch)
		{
			mobcontroller.DrawCharacterMobMovementController(pointspritebatch,null,null);
		}
	}
}
