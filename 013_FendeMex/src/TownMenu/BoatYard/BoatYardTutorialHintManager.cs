/*
 * Places an exclamation mark over a town shop and forwards update and draw to it. By default it
 * sits 20 units left of and 25 above the boat yard. For the recruit or pet store, X moves to that
 * building and Y rises a further 90 from the boat-yard height.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu.World;
using FendeMex.TownMenu.World.MainLayer;
using FendeMex.TownMenu.World.FrontTreeLayer;
using SEngine.Input;
using SEngine.Localization;

namespace FendeMex.TownMenu.BoatYard
{
		class BoatYardTutorialHintManager
		{
		ExclamaitionMark exclamaitionmark;
		
		public BoatYardTutorialHintManager(SHOPTYPE shop = SHOPTYPE.BoatStore)
		{
            exclamaitionmark = new ExclamaitionMark(BoatyardHouse.LocationOfBoatYard + new Vector2(-20, -25));

            if (shop == SHOPTYPE.RecruitStore)
            {
                // Y keeps the boat-yard base, so only X moves to the hut, 100 units right of
                // HutXLoc.
                exclamaitionmark.vLocation.X = RecruitmentAndWeaponHut.HutXLoc + 100;
                exclamaitionmark.vLocation.Y -= 90;
            }
            else if (shop == SHOPTYPE.PetStore)
            {
                exclamaitionmark.vLocation.X = TavernHouse.TavernX;
                exclamaitionmark.vLocation.Y -= 90;
            }
		}
   public void UpdateBoatYardTutorialHintManager(float DeltaTime)
   {
       exclamaitionmark.UpdateExclamaitionMark(DeltaTime);
   }
   
   public void DrawBoatYardTutorialHintManager(SpriteBatch pointspritebatch)
   {
       exclamaitionmark.DrawExclamaitionMark(pointspritebatch);
   }

		}
}
