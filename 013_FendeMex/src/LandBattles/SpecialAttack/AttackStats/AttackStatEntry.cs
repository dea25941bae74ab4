/*
 * Shows one line of special-attack stat text, with the skill's icon to its left and a black
 * backing block behind both. The text, colour and icon source rectangle come from the power-up
 * data for the skill and hero level, and the line is right-aligned so its measured width ends at x
 * 980. Each entry sits in a vertical slot below y 200, and the owner passes its current list index
 * on every update, so a change slides the entry to the new slot. After 2 seconds the entry slides
 * up to 500 pixels to the right and goes inactive once past 450. SetUpNewEntry rewinds that exit
 * so the entry can be reused.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.HeroInfo;
using HeroSpecials = FendeMex.HeroInfo.HeroSpecials;



namespace FendeMex.LandBattles.SpecialAttack.AttackStats
{
    class AttackStatEntry:GameObject
    {
        LerpHandler_Float ExitLerper;
        Vector2 VerticalLocation;
        int CurrentListIndex;


        float HeightPosition;


        string ThisText;
        GameObject Block;
        Vector2 BlockScale;

        LerpHandler_Float VerticalLerper;
        float Timer;
        GameObject Icon;

       
        public AttackStatEntry(HeroInfo.HEROSKILL skilltoattackwith, int HeroLevel, int HeightIndex)
        {
            ExitLerper = new LerpHandler_Float();
           
            
            this.CurrentListIndex = HeightIndex;
            Vector3 StatColour = Vector3.Zero;
            Icon = new GameObject();
            // Icon.DrawRect is filled in through ref by this lookup, so the icon's source
            // rectangle is known before its width is used below.
            ThisText=HeroSpecials.landBattlePowerUpData.GetDescriptorForThisPowerUp(skilltoattackwith, HeroLevel, ref StatColour,ref Icon.DrawRect);
            this.scale = AssetContainer.TextScaleFour;
            VerticalLerper= new LerpHandler_Float();
            
            // Start and end are the same slot height, so a new entry appears in place, and only a
            // later index change makes it slide.
            VerticalLerper.SetLerp(true,GetVerticalHeight(HeightIndex),GetVerticalHeight(HeightIndex),3f,false);

            this.vLocation.X = 980;
            // Right-aligns the text: x = 980 - width * scale, so a measured width of 60 at scale 2
            // gives 860.
            this.vLocation.X -= SpringFontUtil.MeasureString(this.ThisText, AssetContainer.RevisedPixelFont).X * this.scale;
            this.vLocation.Y = 200;
            Timer = 2.0f;

            this.SetAllColours(StatColour);

            this.Icon.scale=2.0f;
            // Offsets the icon to the left of the text by its scaled width plus 5; with a
            // 16-pixel-wide rect at scale 2 that is -37.
            Icon.vLocation.X = -Icon.DrawRect.Width * Icon.scale;
            Icon.vLocation.X -= 5;
            Icon.SetDrawOriginToPoint(DrawOriginPosition.CenterRight);


            //Texts block
            Block = new GameObject();
            
            

            Block.SetAllColours(0, 0, 0);
            Block.DrawRect = Game1.WHitePixelRect;


            BlockScale = SpringFontUtil.MeasureString(this.ThisText, AssetContainer.RevisedPixelFont) * this.scale;
            
            //offset to merge with icon block.
            Icon.vLocation.Y += BlockScale.Y*0.5f;
            // Worked example with text of 200x20 after scaling and an icon offset of -37:
            // BlockScale becomes 206x26, then X becomes 206 + 37 + 5 = 248, and the block starts
            // at x -3 - 37 - 5 = -45, so it reaches left past the icon offset and pads the text by
            // 3 pixels.
            BlockScale += new Vector2(6, 6);
            BlockScale.X -= Icon.vLocation.X;
            BlockScale.X += 5;
            Block.vLocation = new Vector2(-3f, -3f);
            Block.vLocation.X += Icon.vLocation.X;
            Block.vLocation.X -= 5;

            Block.SetAlpha(false, 0.3f, 0, 0.2f);



            this.SetAlpha(false, 0.3f, 0, 1);


            
           bActive = true;
        }


        /// <summary>
        /// Used when are previous one is still exiting, so we can cycle it an reuse.
        /// </summary>
        public void SetUpNewEntry()
        {
            // Sets the exit lerp back to 0 so a reused entry is drawn in its slot again, and
            // restarts the timer. bActive is not reset here.
            this.ExitLerper.TargetValue = 0f;
            this.ExitLerper.Value = 0f;
            Timer = 2.0f;
        }


        public void UpdateAttackStatEntry(float DeltaTime, int Index)
        {
            if (this.bActive == true)
            {
                this.UpdateColours(DeltaTime);
                Block.UpdateColours(DeltaTime);
                //move to new index
                if(CurrentListIndex !=Index)
                {
                    this.CurrentListIndex= Index;
                    // Retargets from the old slot height to the new one, for example index 3 to
                    // index 2 moves from 150 to 100.
                    VerticalLerper.SetLerp(false,VerticalLerper.TargetValue,GetVerticalHeight(CurrentListIndex),3f,false);

                }


                //Exit;
               if(Timer>0)
               {
                   Timer-=DeltaTime;
                   if(Timer<=0)
                   {
                       ExitLerper.SetLerp(false,0,500,3f,false);
                   }
               }


               VerticalLerper.UpdateLerpHandler(DeltaTime);
               this.ExitLerper.UpdateLerpHandler(DeltaTime);



               // Deactivates at 450 instead of waiting for the 500 target, so the entry is dropped
               // before the slide fully settles.
               if (this.ExitLerper.Value > 450)
               {
                   this.bActive = false;
               }
            }
        }

        /// <summary>
        /// Slot 0 sits at the base y, and each further index is 50 pixels lower, so index 3 is 150
        /// below.
        /// </summary>
        float GetVerticalHeight(int Index)
        {
            return Index * 50.0f;
        }

        public void DrawAttackStatEntry(SpriteBatch pointspritebatch)
        {


            
            // Block, icon and text all take the entry position plus the exit and slot offsets, so
            // they slide together; the block stretches the white pixel rect to BlockScale.
            Block.Draw(pointspritebatch, AssetContainer.SpriteSheet, this.vLocation+ new Vector2(ExitLerper.Value,VerticalLerper.Value),BlockScale);
            Icon.Draw(pointspritebatch, AssetContainer.UISheetThree, this.vLocation + new Vector2(ExitLerper.Value, VerticalLerper.Value));
            TextFunctions.DrawTextWithDropShadow(ThisText, this.scale, this.vLocation + new Vector2(ExitLerper.Value, VerticalLerper.Value), this.GetColour(), this.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatch);
        }

    }

}
