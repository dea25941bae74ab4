/*
 * Builds the "<<" and ">>" paging buttons for the event page at PageIndex -1, 0 or 1, using
 * CurrentEventStaticHolder to decide which directions exist. A direction that does not exist stays
 * in the list but greyed out, so both buttons are always present. The list order carries meaning:
 * index 0 is the left button when one exists and the right button otherwise, and update maps taps
 * by that order. A page -1 that starts with no events can later re-enable its right button and
 * show a "new" badge on it.
 */
using System.Collections.Generic;
using SEngine;
using Microsoft.Xna.Framework;
using FendeMex.GenericUI;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Events.CurrentEvent;

namespace FendeMex.Events.PreBattleDisplay.MainPage
{
    class MainPageHeadingButtons
    {
        /// <summary>
        /// Shared Y position for both buttons.
        /// </summary>
        internal static float YHeightForButtons = 180;

        public List<UITextButton> buttons;

        private bool HasLeftButton;
        private bool HasRightButton;

        /// <summary>
        /// Set when page -1 has a future event but no active one, or page 1 has a past event but no
        /// active one; the caller reads it.
        /// </summary>
        public bool BlockZeroPage;

        /// <summary>
        /// True only for page -1 with no active or future event; it makes update watch for an event
        /// to appear.
        /// </summary>
        bool IsPreviousEventPAGE_ANDnEXTpAGEbUTTONdISABLED;

        bool DrawNewOnRightButton;

        HeadingButtonNew newheader;

        public MainPageHeadingButtons(int PageIndex)
        {
            DrawNewOnRightButton = false;

            buttons = new List<UITextButton>();

            HasLeftButton = false;
            HasRightButton = false;

            // Page 0 can go left to a past event and right to a future one.
            if (PageIndex == 0)
            {
                if (CurrentEventStaticHolder.HasEventInThePast)
                {
                    HasLeftButton = true;
                }
                if (CurrentEventStaticHolder.HasEventInTheFuture)
                {
                    HasRightButton = true;
                }
            }
            else if (PageIndex == -1)
            {
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
                {
                    HasRightButton = true;
                }
                else if (CurrentEventStaticHolder.HasEventInTheFuture)
                {
                    HasRightButton = true;
                    BlockZeroPage = true;
                }
                else
                {
                    IsPreviousEventPAGE_ANDnEXTpAGEbUTTONdISABLED = true;
                    newheader = new HeadingButtonNew();
                }
            }
            else if (PageIndex == 1)
            {
                if (CurrentEventStaticHolder.HasCurrentlyActiveEvent)
                {
                    HasLeftButton = true;
                }
                else if (CurrentEventStaticHolder.HasEventInThePast)
                {
                    HasLeftButton = true;
                    BlockZeroPage = true;
                }
            }

            UITextButton leftbutton = new UITextButton("<<", 0.6666f);
            leftbutton.vLocation = new Vector2(100, YHeightForButtons);

            // With a left button, the list becomes [left, right]; otherwise the greyed left is
            // appended after right, giving [right, left].
            if (HasLeftButton)
            {
                buttons.Add(leftbutton);
            }

            UITextButton rightbutton = new UITextButton(">>", 0.6666f);
            rightbutton.vLocation = new Vector2(924, YHeightForButtons);

            if (HasRightButton)
            {
                
            }
            else
            {
                rightbutton.SetToGreyedOut();
            }

            buttons.Add(rightbutton);

            if (HasLeftButton)
            {

            }
            else
            {
                leftbutton.SetToGreyedOut();
                buttons.Add(leftbutton);
            }
        }

        public void UpdateMainPageHeadingButtons(Vector2 Offset, Player player, out bool GoToNextPage,out bool GoToPreviousPage, float DeltaTime)
        {
            GoToNextPage = false;
            GoToPreviousPage = false;

            // Taps and re-enabling only happen while the page is not sliding.
            if (Offset.X == 0)
            {
                if (IsPreviousEventPAGE_ANDnEXTpAGEbUTTONdISABLED)
                {
                    if (CurrentEventStaticHolder.HasCurrentlyActiveEvent || CurrentEventStaticHolder.HasEventInTheFuture)
                    {
                        // Here buttons[0] is the greyed right button, because this page has no
                        // left button. Re-enabling it also turns on the badge, and newheader
                        // exists because the same state built it.
                        buttons[0].bActive = true;
                        IsPreviousEventPAGE_ANDnEXTpAGEbUTTONdISABLED = false;

                        DrawNewOnRightButton = true;
                    }
                }

                for(int i = 0; i < buttons.Count; i ++)
                {
                    if(buttons[i].IsClicked(player.player.touchinput,Vector2.Zero,10,10,false))
                    {
                        // Index 0 means previous when a left button exists and next otherwise,
                        // which matches the list order built in the constructor.
                        if(i == 0)
                        {
                            if(HasLeftButton)
                            {
                                GoToPreviousPage = true;
                            }
                            else
                            {
                                GoToNextPage = true;
                            }
                           
                        }
                        else
                        {
                            GoToNextPage = true;
                        }
                    }   
                }
            }

            // Set only in the re-enable branch above, where newheader was built, so it is never
            // null here.
            if(DrawNewOnRightButton)
            {
                newheader.UpdateHeadingButtonNew(DeltaTime);
            }
        }

        public void DrawPageHeadingButtons(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].DrawButton(pointspritebatch, Offset,1);
            }

            if(DrawNewOnRightButton)
            {
                if (buttons.Count > 0)
                {
                    // The badge follows buttons[0], which is the right button in this case.
                    newheader.DrawHeadingButtonNew(pointspritebatch, buttons[0].vLocation + Offset);
                }
                
            }
        }
    }
}
