#region File Description
//-----------------------------------------------------------------------------
// BoatAssignmentManager aka BoatBackAndFrontThings: UP [BoatBackAndFrontThings]
// Description:  contains boat back and front for difrent boats and keys for drag and drop and table for heroes
#endregion

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Boats;
using FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay.AvaliableHerosGrid;
namespace FendeMex.PVPRaid.PVP_ArmyAssignmentScreen.BoatAssignmentDisplay
{
    class BoatAssignmentManager
    {
        Boatback boatback;
        BoatFront boatfront;
        Vector2 PositionOfBoatFront;
        Vector2 DragOffset;
        public BoatAssignerPortraitFrame heroframe;
        public bool CanDragLaterally;
        float DragXMin;
        float DragXMax;
        bool CanDrag;
        public bool IsDraggingHorizontally;
        public bool CanDragHorizontally;

        //drawbg frame
        BoatAssignmentManagerBackFrame bgframe;
        bool IsForBoat;

        public BoatAssignmentManager(Player player, BoatType boattype, int SetaBuilt, int MaxSeats, bool _IsForBoat)
        {
            IsForBoat = _IsForBoat;

            boatfront = new BoatFront(boattype);
            heroframe = new BoatAssignerPortraitFrame(player, SetaBuilt, MaxSeats, _IsForBoat);
            boatback = new Boatback(boattype);
            // Icons extend leftwards from this point, so adding half the row width to 512 centres
            // the row on X 512. For example, a width of 880 puts the point at 952 and the row's
            // left end at 72. Y sits 20 above the reference screen bottom.
            PositionOfBoatFront = new Vector2(512 + heroframe.WidthOfIcons * 0.5f, Sengine.ReferenceScreenRes.Y);
            PositionOfBoatFront.Y -= 20;


            DragOffset = Vector2.Zero;

            DragXMin = 0;
            DragXMax = 0;

            IsDraggingHorizontally = false;
            CanDragHorizontally = false;

            bgframe = new BoatAssignmentManagerBackFrame(heroframe.WidthOfIcons);

            // Sideways dragging is turned on only when the row is wider than 800. For a width of
            // 1100 the offset starts at -150, with limits of -150 and 300.
            if (heroframe.WidthOfIcons > 800)
            {
                CanDragLaterally = true;
                DragOffset.X = -((heroframe.WidthOfIcons - 800.0f) * 0.5f);
                DragXMin = DragOffset.X;
                DragXMax = heroframe.WidthOfIcons - 800.0f;
                CanDrag = true;
                CanDragHorizontally = true;
            }



        }

        public void ResetIcons(Player player, int MaxSeats, int SeatsBuilt)
        {
            heroframe.ResetIcons(player, MaxSeats, SeatsBuilt, IsForBoat);
        }

        public int UpdateBoatAssignmentManager(float DeltaTime, Player player, bool IsDraggingVertically)
        {
            // Icons are hit-tested at the same dragged position they are drawn at, so taps line up
            // with what is shown.
            int payload = heroframe.UpdateBoatAssignerPortraitFrame(PositionOfBoatFront + DragOffset, player, DeltaTime);

            if (CanDrag)
            {
                // A sideways drag starts only when three things hold: the grid is not being
                // dragged vertically, the drag has moved more than 10 in X, and the touch began at
                // Y 500 or more. Once started, the drag continues until the touch ends, even if
                // those tests stop passing.
                if (IsDraggingVertically == false)
                {
                    if (Math.Abs(player.player.touchinput.DragVector.X) > 10)
                    {
                        if (player.player.touchinput.TouchStartLocation.Y >= 500)
                        {
                            IsDraggingHorizontally = true;
                        }
                    }

                }



                if (IsDraggingHorizontally)
                {
                    // SpringDrag returns the change to add to the offset. It works from the drag
                    // state, this frame's X movement, the limits and the current offset.
                    DragOffset.X += SpringDrag.UpdateSpringyDrag(player.player.touchinput.DragActive, player.player.touchinput.DragVectorThisFrame.X, 100,
                       DragXMin, DragXMax, DragOffset.X);
                }


                if (!player.player.touchinput.DragActive)
                {
                    IsDraggingHorizontally = false;
                }
            }

            return payload;
        }

        public void DrawBoatAssignmentManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Draw order is background frame, boat front, seat icons, then boat back. The boat
            // parts are drawn only in boat mode, and the back is placed one row width to the left,
            // at the row's far end.
            bgframe.DrawBoatAssignmentManagerBackFrame(pointspritebatch, PositionOfBoatFront + DragOffset + Offset);

            if (IsForBoat)
            {
                boatfront.DrawBoatFront(pointspritebatch, PositionOfBoatFront + DragOffset + Offset);
            }

            heroframe.DrawBoatAssignerPortraitFrame(PositionOfBoatFront + DragOffset + Offset, pointspritebatch);
            if (IsForBoat)
            {
                boatback.DrawBoatback(pointspritebatch, PositionOfBoatFront + DragOffset + Offset + new Vector2(-heroframe.WidthOfIcons, 0));
            }
        }

    }
}
