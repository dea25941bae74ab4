/*
 * Ends a battle and moves on from it. SetGameOver runs once per game: it loads the localized title
 * lines, records a loss on the single-player route or closes the event run on other routes, and
 * puts the row bar and attack button into game over. While GameOver is set, UpdateGameOverHandler
 * advances the text slide, the colours and a timer. It starts a screen fade to the next state on a
 * tap after half a second, or by itself after six seconds. DrawGaneOverHandler draws the overlay
 * and the two lines only after game over.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.Input;

using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using FendeMex.Weapons;
using FendeMex.BeachBattle;
using FendeMex.Network.Messages.MessageTypes;

namespace FendeMex.Game
{
    class GaneOverHandler : GameObject
    {
        public bool GameOver;

        private float Timer;

        SEngine.LerpHandler_Float lerper;

        /// <summary>
        /// Static, and cleared by each new handler; SetGameOver sets it on every route that reaches
        /// it, not only the single-player one.
        /// </summary>
        internal static bool PlayerLostSinglePlayerGame = false;

        string Text01;
        string Text02;

        public GaneOverHandler()
        {
            this.SetAlpha(false, 0f, 0f, 0f);
            GameOver = false;
            lerper = new SEngine.LerpHandler_Float();
            lerper.SetLerp(true, 1024, 0, 2f, false);

            PlayerLostSinglePlayerGame = false;

            // Placeholders until SetGameOver loads the localized lines.
            Text01 = " ";
            Text02 = " ";
        }


        public void SetGameOver(RowBar.RowBarManager rowbarmanager, AttackButton.AttackButtonManager attackbutton, Player player , bool TimeUpForEvent)
        {
            // The GameOver guard makes repeat calls do nothing, so the loss is counted, or the
            // event run completed, only once per game.
            if (GameOver == false)
            {
                

                if (GameOver == false)
                {
                    FendeMex.Events.CurrentEvent.CurrentEventStaticHolder.RefreshActiveTimings();
                }


                this.Text01 = SEngine.Localization.Localization.GetText(297);
                this.Text02 = SEngine.Localization.Localization.GetText(298);



                if (TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute == 
                                      TownMenu.RoutePicker.Route.SinglePlayerGame)
                {
                    // Checked before the increment below, so the auto-fire hint is queued on the
                    // first and on the fourth single-player loss. It is queued only for a player
                    // who has never used auto fire and is not using it now.
                    if (player.stats.SinglePlayerGamesLost == 0 || player.stats.SinglePlayerGamesLost == 3)
                    {
                        if (player.stats.PlayerHasUsedAutoFire == false)
                        {
                            if (player.stats.IsUsingAutoFire == false)
                            {
                                List<string> strllist = new List<string>();
                                strllist.Add(SEngine.Localization.Localization.GetText(299));
                                strllist.Add(SEngine.Localization.Localization.GetText(300));

                                MessageBase_GeneralAnnouncement msg =
                                 new MessageBase_GeneralAnnouncement(strllist, SEngine.Localization.Localization.GetText(301));

                                MessageDisplaySystem.PendingMessages.AddNewmessage(msg, null);

                                player.livestats.ShowAutoFireHint = true;
                            }
                        }
                    }

                    player.petinventory.BoatJustSank(player);
                    player.stats.SinglePlayerGamesLost += 1;

                    Annalytics.gpgs.Gpgs_Battle.LostASeaBattle(player);
                }
                else
                {
                    

                    // On other routes, running out of time swaps in different title lines; the
                    // event run is then put on hold, scored and completed.
                    if(TimeUpForEvent)
                    {
                        this.Text01 = SEngine.Localization.Localization.GetText(302);
                        this.Text02 = SEngine.Localization.Localization.GetText(303);

                    }



                    player.livestats.IsOnHold = true;
                    player.stats.SetScoreAfterEventRun(player);
                    player.livestats.CompleteEventRun(player);
                }


                PlayerLostSinglePlayerGame = true;
                GameOver = true;
                Timer = 0;
                rowbarmanager.SetGameOver();
                attackbutton.SetGameOver();


                this.SetAlpha(false, 0.4f, 0, 0.3f);
            }
        }

        public void UpdateGameOverHandler(TouchInput touchinput, float DeltaTime , Player player)
        {
            if(GameOver)
            {
                lerper.UpdateLerpHandler(DeltaTime);

                Timer+= DeltaTime;


                // A tap counts when the first tap slot has an X of zero or more. Taps are ignored
                // for the first 0.5 seconds, and after 6 seconds the exit starts without one: a
                // tap at 0.3 s does nothing, a tap at 1.2 s leaves.
                if ((touchinput.MultiTouchTapArray[0].X >= 0 && Timer > 0.5f)
                    || Timer > 6  )

                {
                    // Starts only when no fade is running. The target is MenuSetUp, replaced by
                    // Vallhalla_GameOverSetUp on the single-player route.
                    if (Game1.screenfade.FadeActive == false)
                    {
                     
                        Game1.screenfade.BeginFade(true);
                        Game1.nextgamestate = GameState.MenuSetUp;

                        if (TownMenu.RoutePicker.RouteSelectionManager.currentlyselectedRoute ==
                            TownMenu.RoutePicker.Route.SinglePlayerGame)
                        {
                            Game1.nextgamestate = GameState.Vallhalla_GameOverSetUp;
                        }
                      
                    }

                    
                }

                this.UpdateColours(DeltaTime);

                // Touch input is emptied on every game-over frame; GameManager updates this
                // handler before the attack buttons read the same touch input.
                touchinput.EmptyTouchInput(false);
            }
        }

        
        public void DrawGaneOverHandler(SpriteBatch pointspritebatch)
        {
            if (GameOver == true)
            {
              

                
                // The lerp value moves the red title up from y 300 and the white line down from y
                // 600 by the same amount, both at x 512.
                SEngine.ScreenFade.ForceDrawFade(pointspritebatch, AssetContainer.SpriteSheet, this.fAlpha);

                
                    TextFunctions.DrawJustifiedText(
                                        this.Text01,
                                            15,

                                            new Vector2(512, 300 - lerper.Value),
                                            Color.Red,
                                            1,
                                            AssetContainer.PixelFont,
                                            pointspritebatch, true, true);


                    TextFunctions.DrawJustifiedText(
                                        this.Text02,
                                            3,

                                            new Vector2(512, 600 + lerper.Value),
                                            Color.White,
                                            1,
                                            AssetContainer.PixelFont,
                                            pointspritebatch, true, true);

            }
        }

    
    }
}
