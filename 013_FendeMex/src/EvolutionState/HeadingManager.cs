/*
 * Shows the "<HERO> EVOLVED!" heading on a translucent black band, plus an OK button. Nothing
 * moves until Start is called. After that, a timer releases the heading slide after 1 second and
 * the button slide after 1.4 seconds. The button only takes clicks once its slide offset is
 * exactly 0. The first click starts a screen fade and sets the next game state to Menu.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using System;
using FendeMex.GenericUI;
using FendeMex.HeroInfo;
using FendeMex.LevelUpView;
using FendeMex.TownMenu;

namespace FendeMex.EvolutionState
{
    class HeadingManager:GameObject
    {
        /// <summary>
        /// Built from the evolving hero's type name and then uppercased.
        /// </summary>
        string TextToWrite;

        /// <summary>
        /// Vertical offset shared by the band and the text; it goes from -200 to 0.
        /// </summary>
        LerpHandler_Float lerper;

        /// <summary>
        /// Set by Start; until then the update does nothing and the heading sits at its starting
        /// offset.
        /// </summary>
        bool Started = false;

        float Timer = 0;


        GameObject BG;
        Vector2 BGVscale;

        GenericUI.UITextButton btn;

        LerpHandler_Float BTNLerper;

        /// <summary>
        /// Makes sure the fade and state change are requested only once, however many clicks
        /// arrive.
        /// </summary>
        bool HasStartedExit = false;
        public HeadingManager()
        {
            TextToWrite = HeroNames.GetHeroTypeToString((HeroInfo.HEROTYPE)LevelUpViewManager.HeroIDForEvolve);
            TextToWrite += " EVOLVED!";

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -200, 0, 3f);


            vLocation = new Vector2(512, 100);
            SetAllColours(ColourData.GoldTextColour);
            scale = AssetContainer.TextScaleSix;

            // Uppercases after the suffix is added, so the whole string comes out uppercase.
            TextToWrite = TextToWrite.ToUpper();

            BG = new GameObject();
            BG.DrawRect = Game1.WHitePixelRect;
            BG.SetAllColours(0, 0, 0);
            BG.vLocation = new Vector2(512, vLocation.Y);

            // A full-width 1024 by 100 band. With its origin centred, it spans the screen
            // horizontally around X 512.
            BGVscale = new Vector2(1024, 100);

            BG.SetDrawOriginToCentre();


            BG.SetAlpha(0.7f);


            // Moves the band's centre 7 scaled units above the text location.
            BG.vLocation.Y = vLocation.Y - (7f * Sengine.ScreenRatioUpwardsMultiplier.Y);

            btn = ButtonGetter.GetOKButton();

            BTNLerper = new LerpHandler_Float();
            // Horizontal offset for the button; it slides from 250 to 0.
            BTNLerper.SetLerp(true, 250, 0, 3f);

        }


        public void Start()
        {
            this.Started = true;
        }

        public void UpdateHeadingManager(float DeltaTime, Player player)
        {
            if (Started)
            {
                // Timer only advances after Start, so the 1 and 1.4 second thresholds count from
                // that call.
                Timer += DeltaTime;

                if(Timer>1f)
                {
                    lerper.UpdateLerpHandler(DeltaTime);

                    if(Timer>1.4f)
                    {
                        BTNLerper.UpdateLerpHandler(DeltaTime);

                        // Exact equality, so clicks are ignored until the button lerp has landed
                        // exactly on its end value of 0.
                        if(BTNLerper.Value==0)
                        {
                            if(btn.IsClicked(player.player.touchinput, Vector2.Zero, 10, 10, false))
                        {
                                if(HasStartedExit==false)
                            {

                                    HasStartedExit = true;
                                    Game1.screenfade.BeginFade(true);
                                    Game1.nextgamestate = GameState.Menu;
                                }

                        }
                        }
                    }
                }
            }
        }

        public void DrawHeadingManager(SpriteBatch pointspritebatch)
        {

            // The band and the text take the same lerper Y offset, so they slide together.
            BG.Draw(pointspritebatch, AssetContainer.SpriteSheet, new Vector2(0,lerper.Value), BGVscale);

            TextFunctions.DrawJustifiedText(TextToWrite,
                                                  scale,
                                                vLocation + new Vector2(0,lerper.Value),
                                                GetColour(),
                                                fAlpha,
                                                AssetContainer.RevisedPixelFont,
                                                pointspritebatch,
                                                false);

            // The button moves horizontally by BTNLerper.Value, separately from the heading.
            btn.DrawButton(pointspritebatch, new Vector2(BTNLerper.Value, 0), 1);

        }

      
    }
}
