/*
 * Draws a row of up to five star sprites under a town marker, showing the town's replenishment
 * level out of five. The manager builds five stars once, at fixed, evenly spaced slots. SetUp then
 * turns on the first ActiveStars of them and shifts the whole row so the lit stars stay centred.
 * Stars that are off are skipped when drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.World.Data;
using FendeMex.TownMenu;
using FendeMex.TownMenu.RoutePicker;
using FendeMex.Economy;

namespace FendeMex.Game.TownAttackIcon
{
    internal class TownAttackIconStar : GameObject
    {
        /// <summary>
        /// Slot X is -width/2 plus Index whole slots plus half a slot. For width 140 and five stars
        /// that gives -56, -28, 0, 28, 56. Both coordinates are then truncated to whole pixels.
        /// </summary>
        public TownAttackIconStar(int Index, float WithdForFiveStars, int MaximumNumberOfStars)
        {
            
            scale = SceneData.PixelScale;
            DrawRect = new Rectangle(192,51, 7, 6);

            vLocation = new Vector2(-(WithdForFiveStars / 2), -45 * Sengine.ScreenRationReductionMultiplier.Y);
            
            vLocation.X += ((WithdForFiveStars) / MaximumNumberOfStars) * (Index);
            vLocation.X += ((WithdForFiveStars) / (MaximumNumberOfStars * 2));
            

            vLocation = new Vector2((int)vLocation.X, (int)vLocation.Y);

            SetDrawOriginToCentre();
        }
        public  void Activate()
        {
            bActive=true;
        }

        public  void Disable()
        {
            bActive=false;
        }

        

        public  void UpdateTownAttackIconStar(float DeltaTime)
        {

            
        }

        public void DrawTownAttackIconStar(SpriteBatch pointspritebatch, Vector2 CenterOfBox,float BoxAlpha)
        {
            if (bActive)
            {
                
                Draw(pointspritebatch, AssetContainer.UISheet, CenterOfBox );

                
            }
            
        }
    }

    

    internal class TownAttackIconStarManager
    {
        TownAttackIconStar[] TownattackStars;

        static int MaximumNumberOfStars=5;

        

        public int ActiveStars;

        Vector2 UnevenOffset;

        Vector2 ActiveOffset;

        public TownAttackIconStarManager()
        {

            float TotalWith = 140;

            TownattackStars = new TownAttackIconStar[5];

            // Half a slot: 140 / 10 = 14. The assignment after the loop computes the same value.
            UnevenOffset.X = TotalWith / 10;
            for (int i = 0; i < TownattackStars.Length; i++)
            {
                TownattackStars[i] = new TownAttackIconStar(i, TotalWith , MaximumNumberOfStars);
                
            }
            UnevenOffset.X = TotalWith / (MaximumNumberOfStars  *2);
            

        }

        public  void UpdateTownAttackIconStarManager(float DeltaTime)
        {
            
            for(int i=0;i< TownattackStars.Length;i++)
            {
                TownattackStars[i].UpdateTownAttackIconStar( DeltaTime);
               
            }
           
        }

        public   void SetUp(TownName townname, Player player)
        {
            
            

            
               

                
                    // The star count comes from the town's replenishment level out of five.
                    ActiveStars = TownRestock.GetReplenishmentLevelOutOfFive(player, townname, 0);
               

           


            // Stars light from the left, slot 0 first.
            for (int i = 0; i < TownattackStars.Length; i++)
            {
                if (i < ActiveStars)
                {
                    TownattackStars[i].Activate();
                }
                else
                {
                    TownattackStars[i].Disable();
                }
            }

            // Shifts the row by half a slot per unlit star so the lit ones stay centred. For
            // example, 3 stars gives 14 * 2 = 28, which moves -56, -28, 0 to -28, 0, 28.
            ActiveOffset.X = UnevenOffset.X * (MaximumNumberOfStars - ActiveStars);
        }

        public void DrawTownAttackIconStarManager(SpriteBatch pointspritebatch, Vector2 CenterOfBox,float BoxAlpha)
        {
           

            for (int i = 0; i < TownattackStars.Length; i++)
                {
                TownattackStars[i].DrawTownAttackIconStar(pointspritebatch, CenterOfBox + ActiveOffset,BoxAlpha);
                
            }
            
        }
    }
}
