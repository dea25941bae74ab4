/*
 * Shows a vertically scrolling grid of hero icons inside a framed panel and returns the hero type
 * picked each frame. A HeroIconManager lays out and hit-tests the icons at Origin plus a drag
 * offset. The manager decides when a touch drag scrolls the grid rather than being left to a
 * horizontal drag handled by the caller. Scrolling is limited by a springy drag between -MaxDrag
 * and 0. Drawing layers the back frame, then the icons, then FrameFront, whose corners, bars, base
 * and title are cut from fixed rectangles on the UI sheet.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input;

using System;


using System.Linq;

using SEngine;

using FendeMex.TownMenu.Recruitment;

using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;



namespace FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay.AvaliableHerosGrid
{
    class AvailableHeroesManager

    {

        HeroIconManager heroiconmanager;

        AvailableHeroesBackFrame frameBG;

        /// <summary>
        /// This is the top-left point of the icon grid before scrolling, with Y scaled by the
        /// screen ratio multiplier.
        /// </summary>
        Vector2 Origin;

        FrameFront framefront;

        

        /// <summary>
        /// Only Y changes, and the spring drag keeps it between -MaxDrag and 0.
        /// </summary>
        Vector2 DragOffset;



        float MaxDrag;

        public bool IsDraggigVerticlaly;





        

        public AvailableHeroesManager(Player player, bool IsForBoat, ref HeroInfo.HSData hsdata , bool IsForLandBattleSiegeTower)

        {

            IsDraggigVerticlaly = false;

            frameBG = new AvailableHeroesBackFrame ();

            Origin = new Vector2(183, 10 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y );

            heroiconmanager = new HeroIconManager(player,3,false, ref hsdata,out _ ,out _,true   , IsForLandBattleSiegeTower);

            framefront = new FrameFront();



            // This is how far the grid can scroll up. For example, icons 800 tall with a
            // multiplier of 1 give 800 - 500 = 300; icons that fit within 500 give 0 through
            // Math.Max, so the grid cannot scroll.
            MaxDrag = Math.Max(0, heroiconmanager.FullheightOfAllIcons - 500 * SEngine.Sengine.ScreenRationReductionMultiplier.Y);





        }

        public void ResetIcons(Player player)

        {

            heroiconmanager.ResetHeroIcons(player, true);

        }

       



        /// <summary>
        /// Returns whatever hero type the icon manager reports as selected this frame.
        /// </summary>
        public HeroInfo.HEROTYPE UpdateAvailableHeroesManager(Player player, float DeltaTime , bool CanDragHorizontally , bool IsDraggingHorizontally, HeroInfo.HSData hsdata)

        {



            HeroInfo.HEROTYPE localheroselected;



            bool CanPickUp = true;

            // A tap released below Y 600 cannot pick up a hero, which keeps taps under the grid
            // area from selecting icons.
            if (player.player.touchinput . ReleaseTapArray[0].Y > 600)

            {

                CanPickUp = false;

            }



            // When the caller disallows horizontal dragging, every drag scrolls the grid.
            if (!CanDragHorizontally )

            {

                IsDraggigVerticlaly = true;

            }

            else if (IsDraggigVerticlaly == false)

            {

                // A vertical scroll locks in only when no horizontal drag is under way, the touch
                // started above Y 600, and the drag has moved more than 5 units vertically. For
                // example, a vertical movement of 4 does not lock, while 6 does.
                if (IsDraggingHorizontally == false)

                {

                    if (player.player.touchinput . DragActive == true)

                    {

                        if (player.player.touchinput . TouchStartLocation.Y < 600 )

                        {

                            if (Math.Abs(player.player.touchinput . DragVector.Y) > 5)

                            {

                                IsDraggigVerticlaly = true;

                            }

                        }

                    }

                }

            }



            // The lock holds until the finger lifts. UpdateSpringyDrag gets this frame's Y
            // movement with bounds -MaxDrag and 0, and returns the change to add to DragOffset.Y.
            if( IsDraggigVerticlaly == true)

            {

                DragOffset.Y += SpringDrag.UpdateSpringyDrag(player.player.touchinput . DragActive, player.player.touchinput . DragVectorThisFrame.Y, 100, -MaxDrag, 0, DragOffset.Y, true);

            }

            // Releasing the touch clears the lock so that the next drag is classified afresh.
            if ((player.player.touchinput . DragActive) == false)

            {

                IsDraggigVerticlaly = false;

            }



            // The icons are hit-tested at the scrolled origin, so selection follows the scroll
            // position.
            heroiconmanager.UpdateHeroIconManager(player.player.touchinput , Origin + DragOffset, DeltaTime, CanPickUp, hsdata , out localheroselected , player);





            return  localheroselected  ;

        }









        public void DrawAvailableHeroesManager(SpriteBatch pointspritebatch, Vector2 Offset)

        {

            frameBG.DrawAvailableHeroesBackFrame(pointspritebatch,Offset);

            // The icons sit between the back frame and the front frame, so the front frame's bars
            // are drawn over any icon scrolled beneath them.
            heroiconmanager.DrawHeroIconManager(pointspritebatch, Origin + DragOffset + Offset);



            framefront.DrawFrameFront(pointspritebatch , Offset);

        }









    }



    /// <summary>
    /// Builds the border around the hero grid from UI-sheet pieces centred on X 512: top corners
    /// and a stretched top bar, stacked side bars, and a base bar with a second strip above it. Its
    /// title text is drawn last.
    /// </summary>
    internal class FrameFront

    {







        SEngine.GameObject TopLeft;

        SEngine.GameObject TopRight;



        SEngine.GameObject Bar;

        Vector2 BarVscale ;

        Vector2 BaseBarVscale;



        SEngine.GameObject LeftSideBar;

        SEngine.GameObject RightSideBar;



        SEngine.GameObject BaseBar;



        SEngine.GameObject BaseTopBar;

        public FrameFront()

        {



            TopLeft = new SEngine.GameObject();

            TopLeft.DrawRect = new Rectangle(  0, 108 , 16 , 18  );

            TopLeft.scale = 3;

            // The top-left corner's origin is at its right edge so that it ends at the frame's
            // left edge; the top-right corner's origin is 0 so that it starts at the right edge.
            TopLeft.DrawOrigin.X = TopLeft.DrawRect.Width;



            TopRight = new SEngine.GameObject();

            TopRight.DrawRect = new Rectangle(87-4, 108, 16, 18);

            TopRight.scale = 3;

            TopRight.DrawOrigin.X = 0;





            Bar = new SEngine.GameObject();

            Bar.DrawRect = new Rectangle(19, 108, 61, 18);

            Bar.SetDrawOriginToCentre();

            Bar.DrawOrigin.Y = 0;



            // Stretches the 61-pixel piece across the frame; for example, 540 / 61 is about 8.85.
            // The height is 3 times the screen ratio multiplier.
            BarVscale = new Vector2( AvailableHeroesBackFrame.FrameWidth / Bar.DrawRect.Width, 3 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y);



            Bar.vLocation = new Vector2(512, 0 );

            // With FrameWidth at 540, the corners land at 512 + 270 = 782 and 512 - 270 = 242.
            TopRight.vLocation = new Vector2(512 + AvailableHeroesBackFrame.FrameWidth * 0.5f, 0);

            TopLeft.vLocation = new Vector2(512 + AvailableHeroesBackFrame.FrameWidth * -0.5f, 0);



            this.LeftSideBar = new SEngine.GameObject();

            this.LeftSideBar.DrawRect = new Rectangle ( 11, 127, 5, 57);

            this.LeftSideBar.scale = 3;

            this.LeftSideBar.DrawOrigin = new Vector2(5, 0);

            this.LeftSideBar.vLocation = TopLeft.vLocation;

            // The side bars start just below the corners: 18 * 3 = 54, times the screen ratio
            // multiplier.
            this.LeftSideBar.vLocation.Y += TopLeft.DrawRect.Height * TopLeft.scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;



            this.RightSideBar = new SEngine.GameObject();

            this.RightSideBar.DrawRect = new Rectangle(87 - 4, 127, 5, 57);

            this.RightSideBar.scale = 3;

            this.RightSideBar.DrawOrigin = new Vector2(0, 0);

            this.RightSideBar.vLocation = TopRight.vLocation;

            this.RightSideBar.vLocation.Y += TopLeft.DrawRect.Height * TopLeft.scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;



            this.BaseBar = new SEngine.GameObject();

            this.BaseBar.DrawRect = new Rectangle(16-4, 186, 75, 23);

            // The base is 30 units wider than the frame (10 times the side bar scale of 3), so
            // (540 + 30) / 75 = 7.6. Its Y scale is (200 / 23) * 0.5, about 4.35, which makes it
            // about 100 units tall.
            BaseBarVscale = new Vector2((AvailableHeroesBackFrame.FrameWidth +10 * RightSideBar.scale)  /  BaseBar.DrawRect.Width , (200f / BaseBar.DrawRect.Height) * 0.5f)  ;





            // The origin is at the bottom centre, so the base sits on the bottom of the reference
            // screen at X 512.
            this.BaseBar.DrawOrigin.Y = BaseBar.DrawRect.Height ;

            this.BaseBar.DrawOrigin.X = BaseBar.DrawRect.Width * 0.5f;



            this.BaseBar.vLocation = new Vector2(512, SEngine.Sengine.ReferenceScreenRes.Y);



            this.BaseTopBar = new SEngine.GameObject();

            this.BaseTopBar.DrawRect = new Rectangle(16-4, 186, 75, 22);



            // The origin uses BaseBar's height of 23 and its width, and the strip is placed 22 * 3
            // = 66 units above the screen bottom.
            this.BaseTopBar.DrawOrigin.Y = BaseBar.DrawRect.Height  ;

            this.BaseTopBar.DrawOrigin.X = BaseBar.DrawRect.Width * 0.5f ;



            this.BaseTopBar.vLocation = new Vector2(512, SEngine.Sengine.ReferenceScreenRes.Y);

            this.BaseTopBar.vLocation.Y -= BaseTopBar.DrawRect.Height * 3 ;

        }







        

        public void DrawFrameFront(SpriteBatch pointspritebatch, Vector2 Offset)

        {



            this.Bar.Draw(pointspritebatch, AssetContainer.UISheet, Offset, BarVscale);



            this.TopRight.Draw(pointspritebatch, AssetContainer.UISheet, Offset);

            this.TopLeft.Draw(pointspritebatch, AssetContainer.UISheet, Offset);



            float YMod = 0;

            // Four side-bar segments are stacked, each 57 * 3 = 171 units times the ratio
            // multiplier, which gives 684 at a multiplier of 1.
            for (int i = 0; i < 4 ; i++)

            {

                LeftSideBar.Draw(pointspritebatch, AssetContainer.UISheet, new Vector2(0, YMod) + Offset);

                RightSideBar.Draw(pointspritebatch, AssetContainer.UISheet, new Vector2(0, YMod) + Offset);



                YMod += this.LeftSideBar.DrawRect.Height * this.LeftSideBar.scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y;

            }



            this.BaseBar.Draw(pointspritebatch, AssetContainer.UISheet, Offset, this.BaseBarVscale);

            // Uses BaseBar's scale with the X component negated.
            this.BaseTopBar.Draw(pointspritebatch, AssetContainer.UISheet, Offset, new Vector2( - BaseBarVscale.X, BaseBarVscale.Y ) );



            // The localized title is drawn at X 512 near the top, at text scale 4 times
            // UltraWideSreenDownardsMultiplier.
            SEngine.TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1415),   4 * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2(512, 25 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y) + Offset, new Color(GenericUI.ColourData.BrownTextColour.X, GenericUI.ColourData.BrownTextColour.Y, GenericUI.ColourData.BrownTextColour.Z), 1, AssetContainer.PixelFont, pointspritebatch);

        }



    }

}
