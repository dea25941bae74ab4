/*
 * Builds one upgrade button: a square icon, a wooden board under it, and a purple frame of small
 * bars ("nuggets") that shows how many sub-levels of an upgrade are bought. LandBattleLevelButton
 * owns one of each part and hands them positions derived from one Offset plus its own vLocation:
 * the icon sits at that point, the frame 21 scaled units to its right, and the board halfway
 * between. Its update returns true when the first touch tap of the frame lands on a tappable
 * board. Only the four siege-tower types get a tappable board with text and filled-in nuggets
 * taken from the player's purchases. LevelButtonData maps a button type to its spend location and
 * icon rectangle, and Nugget packs up to 20 bars into at most five columns of four.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.Annalytics.gpgs;
using FendeMex.GenericUI;

namespace FendeMex.LandBattles.LevlledButtons
{
    class LandBattleLevelButton : GameObject
    {
        /// <summary>
        /// Static, so every button shares it, and each constructor overwrites it with 21 times its
        /// own scale; buttons built with different scales all use the value from the last one
        /// built.
        /// </summary>
        internal static Vector2 OffsetForLevelFrame;


        LevelButtonWoodenBG BackGround;

       
        LevelFrame levelframe;
        SquareIconButton squareiconbutton;

        public LevellButtonType levelbuttontype;
        public LandBattleLevelButton(LevellButtonType _levelbuttontype,Player player,int NumberOfNuggets =-1)
        {

            levelbuttontype = _levelbuttontype;


            // The same scale is handed to the icon, the frame and the board, so the three parts
            // stay in proportion.
            scale = 3.00f*Sengine.UltraWideSreenDownardsMultiplier;
            squareiconbutton = new SquareIconButton(scale, levelbuttontype);

            // A count of -1 means none was passed in, so the number of levels comes from
            // SiegeTowerCosts for this type and player.
            if (NumberOfNuggets == -1)
            {
                NumberOfNuggets = FendeMex.Economy.SiegeTowerCosts.GetNumberOfLevelsForThisPurchase(_levelbuttontype, player);
            }
            levelframe = new LevelFrame(NumberOfNuggets,scale);

            int FillInThisManyNuggets = 0;

            // Only siege-tower types read purchased sub-upgrades; every other type keeps zero
            // filled-in nuggets.
            switch (_levelbuttontype)
            {
                case LevellButtonType.SiegeTower_MoreHeroes:
                    FillInThisManyNuggets = player.siegetowerstatus.HeroQuarters_SubUpgradesPurchased;
                    break;
                case LevellButtonType.SiegeTower_MoreRecruits:
                    FillInThisManyNuggets = player.siegetowerstatus.TroopCapacity_SubUpgradesPurchased;
                    break;
                case LevellButtonType.SiegeTower_MoreBarSpeed:
                    FillInThisManyNuggets = player.siegetowerstatus.AttackStratgists_SubUpgradesPurchased;
                    break;
                case LevellButtonType.SiegeTower_TrainTroops:
                    FillInThisManyNuggets = player.siegetowerstatus.TrainingRoom_SubUpgradesPurchased;
                    break;
            }
                levelframe.SetNewFilledIn(FillInThisManyNuggets);







 // 21 matches the width of the 21x21 icon rectangles, so the frame starts one icon width to the
 // right; at scale 3 that is 63 units.
 OffsetForLevelFrame = new Vector2(21f*scale,0);


            BackGround = new LevelButtonWoodenBG(levelbuttontype,scale,player);
        }

        public void DoFlash()
        {
            squareiconbutton.DoFlash();
        }

        /// <summary>
        /// SetNewCount rebuilds every nugget at the dim alpha, so any filled-in state is lost until
        /// FillInThisManyNuggets is called again.
        /// </summary>
        public void setnewnuggetcount(int NewLevelsRequired)
        {
            levelframe.SetNewCount(NewLevelsRequired);
        }


        public void FillInThisManyNuggets(int CurrentSubLevelsEarned)
        {

            levelframe.SetNewFilledIn(CurrentSubLevelsEarned);
        }

        /// <summary>
        /// Advances only the icon's flash; unlike UpdateLandBattleLevelButton it neither checks
        /// taps nor updates the frame.
        /// </summary>
        public void UpdateLandBattleLevelButtonDuringGame(float DeltaTime)
        {

            squareiconbutton.UpdateSquareIconButton(DeltaTime);
        }

        public bool UpdateLandBattleLevelButton(Player player,Vector2 Offset,float DeltaTime)
        {

            bool DidBuyButton=false;
            levelframe.UpdateLevelFrame();

            squareiconbutton.UpdateSquareIconButton(DeltaTime);

            // This position must match the one used for drawing the board, or the tap area and the
            // visible board drift apart.
            DidBuyButton = BackGround.UpdateLevelButtonWoodenBG(player, Offset + vLocation+OffsetForLevelFrame*0.5f);

            return DidBuyButton;
        }

        /// <summary>
        /// Draw order puts the board underneath, then the icon, then the frame and its nuggets on
        /// top.
        /// </summary>
        public void DrawLandBattleLevelButton(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            BackGround.DrawLevelButtonWoodenBG(pointspritebatch,Offset+vLocation + OffsetForLevelFrame*0.5f);

            squareiconbutton.DrawSquareIconButton(pointspritebatch,Offset+vLocation);

            levelframe.DrawLevelFrame(pointspritebatch,Offset + vLocation+LandBattleLevelButton.OffsetForLevelFrame);
        }
    }



    class LevelButtonData
    {

        /// <summary>
        /// Any type without a siege-tower case maps to LocationOfSpend.None.
        /// </summary>
        internal static LocationOfSpend GetLevellButtonTypeToLocationOfSpend(LevellButtonType buttontype)
        {
            LocationOfSpend spendlocation = LocationOfSpend.None;

            switch (buttontype)
            {
                case LevellButtonType.SiegeTower_MoreHeroes:
                    spendlocation = LocationOfSpend.SiegeTower_Herores;
                    break;
                case LevellButtonType.SiegeTower_MoreRecruits:
                    spendlocation = LocationOfSpend.SiegeTower_Barracks;
                    break;
                case LevellButtonType.SiegeTower_MoreBarSpeed:
                    spendlocation = LocationOfSpend.SiegeTower_BarSpeed;
                    break;
                case LevellButtonType.SiegeTower_TrainTroops:
                    spendlocation = LocationOfSpend.SiegeTower_RecruitTraining;
                    break;
            }

            return spendlocation;

        }

        /// <summary>
        /// Rectangles are 21x21 icons on UISheetThree; a type with no case gets a 1x1 rectangle at
        /// the origin. Game_ExtraBarSpeed shares its icon with SiegeTower_MoreBarSpeed, and
        /// Game_ReplenishATroop shares its icon with SiegeTower_MoreRecruits.
        /// </summary>
        internal static Rectangle GetLevelButtonRectangle(LevellButtonType leveltype)
        {

            Rectangle r = new Rectangle(0, 0, 1, 1);
            switch (leveltype)
            {
                case LevellButtonType.SiegeTower_MoreRecruits:
                    r = new Rectangle(193, 326, 21, 21);
                    break;
                case LevellButtonType.SiegeTower_MoreHeroes:
                    r = new Rectangle(215, 282, 21, 21);
                    break;
                case LevellButtonType.SiegeTower_MoreBarSpeed:
                    r = new Rectangle(215, 326, 21, 21);
                    break;
                case LevellButtonType.SiegeTower_TrainTroops:
                    r = new Rectangle(215, 304, 21, 21);
                    break;


                case LevellButtonType.Game_ExtraAttack:
                    r = new Rectangle(193, 260, 21, 21);
                    break;
                case LevellButtonType.Game_ExtraCritical:
                    r = new Rectangle(193, 304 , 21, 21);
                    break;
                case LevellButtonType.Game_ExtraEvade:
                    r = new Rectangle(193, 282, 21, 21);
                    break;
                case LevellButtonType.Game_ExtraBarSpeed:
                    r = new Rectangle(215, 326, 21, 21);
                    break;
                case LevellButtonType.Game_ReplenishATroop:
                    r = new Rectangle(193, 326, 21, 21);
                    break;


                case LevellButtonType.Game_Special:
                    r = new Rectangle(193, 348, 21, 21);
                    break;
            }
            return r;
        }
    }



    class LevelButtonWoodenBG : GameObject
    {
        WoodenTextHandler texthandler;
        /// <summary>
        /// Only siege-tower boards become tappable; others always report no purchase.
        /// </summary>
        bool IsTappable = false;

        /// <summary>
        /// Created once by the first non-siege board and reused by all later ones, keeping the
        /// scale of that first constructor.
        /// </summary>
        static GameObject ExtraBit;
        bool UseExtraBit = false;
        public LevelButtonWoodenBG(LevellButtonType levelbuttontype, float _Scale,Player player)
        {

            UseExtraBit = false;
           
            // Siege-tower types get the tall 46x45 board with text; every other type gets a
            // 23-high strip plus the shared extra piece.
            if (levelbuttontype == LevellButtonType.SiegeTower_MoreHeroes
                || levelbuttontype == LevellButtonType.SiegeTower_MoreRecruits
                || levelbuttontype == LevellButtonType.SiegeTower_MoreBarSpeed
                || levelbuttontype == LevellButtonType.SiegeTower_TrainTroops)
            {
                DrawRect = new Rectangle(193, 416, 46, 45);


                texthandler = new WoodenTextHandler(levelbuttontype, _Scale,player);
                IsTappable = true;
            }
            else {

                UseExtraBit = true;
                DrawRect = new Rectangle(193, 392, 46, 23);

                if (ExtraBit == null)
                {
                    ExtraBit = new GameObject();


                    ExtraBit.DrawRect = new Rectangle(193, 396, 46, 19);
                    ExtraBit.scale = _Scale;

                    ExtraBit.SetDrawOriginToCentre();
                    // After centring, the vertical origin is replaced with -4, so this piece is no
                    // longer vertically centred on the position it is drawn at.
                    ExtraBit.DrawOrigin.Y = -4;

                }
            }
            scale = _Scale;
            SetDrawOriginToCentre();
        }
        
        public bool UpdateLevelButtonWoodenBG(Player player,Vector2 Position)
        {

            bool DidBuyButton = false;
            if (IsTappable)
            {
                // A negative X in the first tap slot means there is no tap this frame, so
                // collision is only tested when a tap exists.
                if  (player.player.touchinput.MultiTouchTapArray[0].X>=0)
                DidBuyButton = MathStuff.CheckPointCollision(true, vLocation + Position, scale, DrawRect.Width, DrawRect.Height, player.player.touchinput.MultiTouchTapArray[0]);
            }

            return DidBuyButton;
        }

        public void DrawLevelButtonWoodenBG(SpriteBatch pointspritebatch,Vector2 Position)
        {
           Draw(pointspritebatch, AssetContainer.UISheetThree, Position);

           if (UseExtraBit)
           {
               ExtraBit.Draw(pointspritebatch, AssetContainer.UISheetThree, Position);
           }
            // Only siege-tower boards have a text handler, so others skip this.
            if (texthandler != null)
                texthandler.DrawWoodenTextHandler(pointspritebatch,Position);
        }
    }

    class LevelFrame : GameObject
    {

        public int CurrentFilledInPieces = 0;
        public int TotaleFiledInPices= 0 ;


        List<Nugget> Nuggets;

        public LevelFrame(int Value,float _Scale)
        {
            // The frame is a single white pixel scaled to a 19-unit square and tinted purple,
            // sitting behind the nuggets.
            DrawRect = Game1.WHitePixelRect;
            scale = 19*_Scale ;
            SetDrawOriginToCentre();

            SetAllColours(ColourData.HeroSpecialPurpleTextColour);


                CurrentFilledInPieces = 0;


            SetNewCount(Value);
        }


        /// <summary>
        /// Fills from the end of the list backwards: with 5 nuggets and NumberFilledIn 2, indices 4
        /// and 3 are filled and 0 to 2 stay dim. A value at or above the count fills all; zero or
        /// less fills none.
        /// </summary>
        public void SetNewFilledIn(int NumberFilledIn)
        {

            int CurrentNumber = 0;

            for (int i = Nuggets.Count-1; i >-1; i--)
            {
                if (CurrentNumber < NumberFilledIn)
                {
                    CurrentNumber++;
                    Nuggets[i].SetFilledIn(true);
                }
                else
                {
                    Nuggets[i].SetFilledIn(false);
                }
            }

        }

        /// <summary>
        /// Each nugget is given the total and its own index, because its size and place depend on
        /// both; zero or a negative value leaves the list empty.
        /// </summary>
        public void SetNewCount(int NewValue)
        {
            TotaleFiledInPices = NewValue;

            Nuggets = new List<Nugget>();

            for (int i = 0; i < NewValue; i++)
            {
                Nugget tempnugget = new Nugget(NewValue, i);
                Nuggets.Add(tempnugget);
            }
        }

        public void UpdateLevelFrame()
        {

        }

        public void DrawLevelFrame(SpriteBatch pointspritebatch, Vector2 Offset)
        {

            Draw(pointspritebatch,AssetContainer.SpriteSheet,Offset);

            // Nuggets get the same offset as the frame; their vLocation is relative to the frame's
            // centre.
            for (int i = 0; i < Nuggets.Count; i++)
            {
                Nuggets[i].DrawNugget(pointspritebatch,Offset);
            }
        }
    }

    class Nugget : GameObject
    {

        /// <summary>
        /// Four rows by five columns caps the layout at 20 nuggets.
        /// </summary>
        internal static int NumberInAColumn = 4;
        internal static int MaxColumns = 5;
        /// <summary>
        /// Per-axis scale, so each bar can be given its own width and height instead of the uniform
        /// scale.
        /// </summary>
        Vector2 vScale;
        public Nugget(int TotalNuggets,int ThisNugget)
        {

            // Only the layout total is capped; the index passed in is not.
            if (TotalNuggets > NumberInAColumn*MaxColumns)
            {
                TotalNuggets = NumberInAColumn * MaxColumns; 
            }
            DrawRect = Game1.WHitePixelRect;
            SetDrawOriginToCentre();


            // The layout is worked out on a 17-unit square and then multiplied by 3, with Y
            // stretched by the screen ratio and then shortened by 2 ratio units, which leaves gaps
            // between rows.
            vScale.Y = GetHeightScale(TotalNuggets);

            SetYPosition(TotalNuggets,ThisNugget);
            SetXScaleAndPosition(TotalNuggets, ThisNugget);

            vScale *= 3;
            this.SetAlpha(0.2f);


            vScale.Y *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            vLocation *= 3;
            vScale.Y -= (2*Sengine.ScreenRatioUpwardsMultiplier.Y);

        }

        /// <summary>
        /// Bar height is 17 divided by the rows in use: a total of 2 gives 8.5, and any total of 4
        /// or more gives 4.25.
        /// </summary>
        float GetHeightScale(int TotalNuggets)
        {
            float DrawScale = TotalNuggets;

            if (TotalNuggets >= NumberInAColumn)
            {
                DrawScale = NumberInAColumn; 
            }
            float SetScale = 17 / DrawScale;
            return SetScale;
        }

        void SetYPosition(int TotalNuggets, int ThisNugget)
        {

           // The row is the index modulo 4. Each row is one bar-height down, plus half a bar,
           // minus 8.5, which centres the column on zero: with 4 nuggets, index 0 gets -6.375 and
           // index 3 gets 6.375, before the ratio.
           float YPos = ThisNugget % NumberInAColumn;

            vLocation.Y = YPos * ((float)17 / Math.Min(TotalNuggets, NumberInAColumn) * Sengine.ScreenRatioUpwardsMultiplier.Y);

            float TheMath = Math.Min(TotalNuggets, (float)NumberInAColumn);

            vLocation.Y += (17 / TheMath * 0.5f)*Sengine.ScreenRatioUpwardsMultiplier.Y;
            vLocation.Y -= (8.5f*Sengine.ScreenRatioUpwardsMultiplier.Y);
        }

        /// <summary>
        /// Width and X offset depend on how many columns the total needs. One column keeps the full
        /// 17 width at X 0; later blocks narrow and shift the bars for more columns.
        /// </summary>
        void SetXScaleAndPosition(int TotalNuggets,int ThisNugget)
        {

            float NewScaleX = 17;


            // TNug is how many nuggets the last column holds (0 when it is full), and TNugThs is
            // this nugget's row.
            int TNug = TotalNuggets % NumberInAColumn;
            int TNugThs = ThisNugget % NumberInAColumn;


            int SubbingDivideThis = 1;

            // Column count by total: 1 to 4 give 1, 5 to 8 give 2, 9 to 12 give 3, and 13 or more
            // give 5.
            if (TotalNuggets > NumberInAColumn)
            {
                SubbingDivideThis = 2;

                if (TotalNuggets > (NumberInAColumn * 2))
                {
                    SubbingDivideThis = 3;
                }

                if (TotalNuggets > (NumberInAColumn * 3))
                {
                    SubbingDivideThis = 4;
                }


                if (TotalNuggets > (NumberInAColumn * 3))
                {
                    SubbingDivideThis = 5;
                }
            }
            
            // With two columns, only rows the partial second column reaches are split: for a total
            // of 6, TNug is 2, so rows 0 and 1 become 8 wide at -4.25 and +4.25, while rows 2 and
            // 3 keep one 17-wide bar. For more columns this block always runs first, and later
            // blocks override only the rows they match.
            if ((SubbingDivideThis == 2 && TNug > TNugThs) || (TNug == 0 && SubbingDivideThis ==2) || SubbingDivideThis > 2)
                {
                    NewScaleX = 8;
                    if (ThisNugget < NumberInAColumn)
                    {
                        vLocation.X -= 4.25f;
                    }
                    else vLocation.X += 4.25f;
                }

            if ((SubbingDivideThis == 3 && TNug > TNugThs) || (TNug == 0 && SubbingDivideThis == 3))
            {
                NewScaleX = 5;
                if (ThisNugget < NumberInAColumn)
                {
                    vLocation.X = -5.6661f;
                }
                else if (ThisNugget < (NumberInAColumn * 2))
                {
                    vLocation.X =0;
                }
                else
                {
                    vLocation.X =5.66661f;
                }
            }

            if ((SubbingDivideThis == 4 && TNug > TNugThs) || (TNug == 0 && SubbingDivideThis == 4))
            {
                NewScaleX = 5;
                if (ThisNugget < NumberInAColumn)
                {
                    vLocation.X = -4.25f;
                }
                else if (ThisNugget < (NumberInAColumn * 2))
                {
                    vLocation.X = 0;
                }
                else
                {
                    vLocation.X = 5.66661f;
                }
            }

            // Width is 15/5, an integer division, so 3; X is the column (index divided by 4)
            // placed at steps of 3.4, from -6.8 to 6.8.
            if ((SubbingDivideThis == 5 && TNug > TNugThs) || (TNug == 0 && SubbingDivideThis == 5))
            {
                NewScaleX =15/SubbingDivideThis;
                if (ThisNugget < NumberInAColumn)
                {
                    vLocation.X = (((float)17 / SubbingDivideThis) * -2);
                }
                else if (ThisNugget < (NumberInAColumn * 2))
                {
                    vLocation.X = (((float)17/SubbingDivideThis)*-1);
                }
                else if (ThisNugget<(NumberInAColumn*3))
                {
                    vLocation.X = 0;
                }
                else if (ThisNugget < (NumberInAColumn * 4))
                {
                    vLocation.X = (((float)17 / SubbingDivideThis) *1);
                }
                else
                {
                    vLocation.X = (((float)17 / SubbingDivideThis) *2);
                }
            }


            vScale.X = NewScaleX;
        }

        /// <summary>
        /// Filled bars draw at alpha 0.5 and empty ones at 0.2, the alpha each nugget starts with.
        /// </summary>
        public void SetFilledIn(bool IsFilledIn)
        {
            if (IsFilledIn)
            {
                this.SetAlpha(0.5f);
            }
            else {
                this.SetAlpha(0.2f);
            }
        }

        public void DrawNugget(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            Draw(pointspritebatch,AssetContainer.SpriteSheet,Offset,vScale);

        }
    }


    class SquareIconButton : GameObject
    {

        /// <summary>
        /// A white square just under the icon's width, starting invisible at alpha 0 until DoFlash.
        /// </summary>
        GameObject WhiteFlasherl;
        public SquareIconButton(float _Scale, LevellButtonType levelbuttontype)
        {
            scale = _Scale;
            DrawRect = LevelButtonData.GetLevelButtonRectangle(levelbuttontype);
            SetDrawOriginToCentre();

            WhiteFlasherl = new GameObject();
            WhiteFlasherl.DrawRect = Game1.WHitePixelRect;
            WhiteFlasherl.scale = scale * (DrawRect.Width - 4);
            WhiteFlasherl.SetDrawOriginToCentre();
            WhiteFlasherl.SetAlpha(0);


        }

        public void DoFlash()
        {

            // Starts the overlay's alpha change; UpdateSquareIconButton has to be called each
            // frame for it to progress through UpdateColours.
            WhiteFlasherl.SetAlpha(false, 0.6f, 1.0f, 0);
        }

        public void UpdateSquareIconButton(float DeltaTime)
        {

            WhiteFlasherl.UpdateColours(DeltaTime);

        }

        public void DrawSquareIconButton(SpriteBatch pointspritebatch, Vector2 Offset)
        {


            Draw(pointspritebatch, AssetContainer.UISheetThree, Offset);



            // The overlay comes from SpriteSheet, where the white pixel lives, while the icon
            // comes from UISheetThree.
            WhiteFlasherl.Draw(pointspritebatch,AssetContainer.SpriteSheet,Offset);

        }
    }
}
