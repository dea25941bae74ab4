/*
 * Draws the framed panel of a chest's purchase button and turns a release-tap on its lower strip
 * into a press. Its VomitButtonTextManager shows the cost and reports a separate info press.
 * Presses are accepted only while the frame is fully opaque, no other button has claimed the
 * shared SomethingHasBeenPressed flag and the panel has finished sliding in. A press claims that
 * flag only when the gacha is affordable. An unaffordable press is still returned, so the caller
 * can offer currency.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Gashapon.BlackHandGachaGenerator;

namespace FendeMex.TownMenu.MercenaryGacha.NewBlackHand.VomitBalls.VomitBallButtons
{
    class VomitBallButtonFrame : GameObject
    {
        VomitButtonTextManager vomittextmanager;

        public VomitBallButtonFrame(GachaPair gacha, Player player)
        {
            DrawRect = new Rectangle(600, 0, 81, 106);
            SetDrawOriginToCentre();
            scale = SceneData.PixelScale * Sengine.UltraWideSreenDownardsMultiplier;
            vomittextmanager = new VomitButtonTextManager(gacha,player);
            
        }

        public void CheckCost(GachaPair gacha, Player player)
        {
            vomittextmanager.CheckCost(gacha,player);
        }

        public bool updateVomitBallButtonFrame(Vector2 BoxPosition, Player player, float DeltaTime, ref bool SomethingHasBeenPressed, bool LerperIsAtTarget, bool BlockTapAndMainDisplay, out bool GoToInfoScreen)
        {
            bool pressed = false;

            GoToInfoScreen = false;

            if (!BlockTapAndMainDisplay)
            {
                // Requires full opacity and an unclaimed shared flag. The flag is passed by ref
                // through every chest, so once one press claims it, all later buttons ignore taps.
                if (fAlpha == 1 && !SomethingHasBeenPressed)
                {
                    if(vomittextmanager.UpdateVomitButtonTextManager(DeltaTime, player, vLocation + BoxPosition))
                    {
                        GoToInfoScreen = true;
                    }

                    // A positive X in the first release slot is taken as a tap released this
                    // frame.
                    if (player.player.touchinput.ReleaseTapArray[0].X > 0)
                    {
                        // A drag longer than 50 units is treated as a scroll and never as a press.
                        if (player.player.touchinput.DragActive && Math.Abs(player.player.touchinput.DragVector.Length()) > 50F)
                        {
                            // Scrolling, not a tap
                        }
                        else
                        {
                            // The hit box is moved 67 units down, scaled for screen ratio and
                            // ultra-wide, and is 23 units tall. It covers a strip near the bottom
                            // of the 106-pixel frame rather than the whole panel.
                            Vector2 ytemp = new Vector2(0, (67) * Sengine.ScreenRatioUpwardsMultiplier.Y * Sengine.UltraWideSreenDownardsMultiplier);
                            pressed = MathStuff.CheckPointCollision(true, vLocation + BoxPosition + ytemp, scale, DrawRect.Width, 23 * Sengine.ScreenRatioUpwardsMultiplier.Y , player.player.touchinput.ReleaseTapArray[0]);
                        }
                    }

                    // An affordable press on a settled panel claims the shared flag. A press while
                    // still sliding is dropped. An unaffordable press stays true without claiming
                    // the flag.
                    if (pressed && LerperIsAtTarget && vomittextmanager.CanAffordThisGacha) { SomethingHasBeenPressed = true; }
                    else if(pressed && !LerperIsAtTarget) { pressed = false; }
                    
                    
                }
            }
            return pressed;
        }

        public void DrawVomitBallButtonFrame(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            Draw(pointspritebatch,AssetContainer.UISheet,Offset);
            // The text is placed relative to the frame's own position plus the offset, so it moves
            // with the frame.
            vomittextmanager.DrawVomitButtonTextManager(pointspritebatch,vLocation + Offset);
        }
    }
}
