/*
 * Shows a question-mark button that, once it has slid into place, opens a fade overlay with a
 * typed-out explanation paragraph. While the paragraph is still typing, a tap or back press
 * finishes it. The next press slides the paragraph off upward and fades the overlay out, and
 * Active returns to false when the fade alpha reaches zero. Advert_CustomManager stops updating
 * the rest of the screen while Active is true.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework;



namespace FendeMex.Adverts_Custom
{
    class InformationOverlay
    {
        SEngine.ScreenFade screenfade;

        /// <summary>
        /// True from the click that opens the panel until its fade-out alpha reaches 0.
        /// </summary>
        public bool Active;
        FendeMex.TownMenu.Recruitment.Heroes.HeroDetailView.QuestionMarkButton questionmarkbutton;
        public InformationOverlay()
        {
            screenfade = new SEngine.ScreenFade(Game1.WHitePixelRect,false);

            questionmarkbutton = new TownMenu.Recruitment.Heroes.HeroDetailView.QuestionMarkButton();
            questionmarkbutton.vLocation = new Vector2(950, 80);
            questionmarkbutton.scale = 3;

            lerper = new SEngine.LerpHandler_Float();
            // Drives the question mark's horizontal draw offset; the button is only clickable once
            // this value is 0.
            lerper.SetLerp(true, 300, 0, 2);

            Exitlerper = new SEngine.LerpHandler_Float();
        }

        SEngine.LerpHandler_Float lerper;

        SEngine.Text.ParagraphTeletext paragraph;

            SEngine.LerpHandler_Float Exitlerper;

        /// <summary>
        /// The panel's own closing flag. It is separate from the _Exiting argument, which reports
        /// that the whole advert screen is leaving.
        /// </summary>
        bool Exiting;

        public void UpdateInformationOverlay(bool _Exiting, Player player, float DeltaTime)
        {
            Exitlerper.UpdateLerpHandler(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);

            if (!Active)
            {
                if (lerper.Value == 0)
                {
                    bool clicked = questionmarkbutton.UpdateQuestionMarkButton(player, Vector2.Zero);
                    if (clicked && !_Exiting)
                    {
                        // The touch input is emptied because the Active block below runs in this
                        // same call and would otherwise read the opening tap as a tap on the
                        // paragraph.
                        player.player.touchinput.EmptyTouchInput(false);
                        Active = true;
                      
                        screenfade.BeginCustomFade(true, 0.8f);

                        paragraph = new SEngine.Text.ParagraphTeletext(false);
                        paragraph.SetUpParagraph(new Vector2(512, 150), 0, AssetContainer.RevisedPixelFont, AssetContainer.TextScaleFour, "ABOUT THIS SCREEN:~~WHEN THERE ARE NO ADVERTS AVIALABLE FROM OUR PARTNERS, WE SHOW OUR OWN.~~THESE ADVERTS ARE EITHER For THINGS RELATING TO ALDEZO AND OUR GAMES, THINGS WE LOVE, OR CAUSES WE THINK ARE WORTHWHILE.~~ALDEZO ARE NOT AFFILIATED WITH ANY OF THE CHARITIES WE LINK TO, AND DO NOT BENEFIT FROM DOING THIS".ToUpper(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", false, false, 2, 1, false);
                        paragraph.linemaker.SetAllColours(1, 1, 1);
                        paragraph.linemaker.SetAlpha(0.7f);

                        // A fresh lerper held at 0 keeps the paragraph at its normal position
                        // until closing starts.
                        Exitlerper = new SEngine.LerpHandler_Float();
                        Exitlerper.SetLerp(true, 0, 0, 3);

                        Exiting = false;


                    }
                }
            }

            if (Active)
            {

                screenfade.UpdateScreenFade(DeltaTime);
                Exitlerper.UpdateLerpHandler(DeltaTime);

                paragraph.UpdateParagraphTeleText(DeltaTime);
                if (!Exiting)
                {
                    // A tap (X of 0 or more) or a back press first completes the paragraph if it
                    // is still typing; only a press after it is complete starts closing.
                    if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.BackTapped)
                    {

                        if (!paragraph.ParagraphIsComplete)
                        {
                            paragraph.AutoCompleteParagraph();

                        }
                        else
                        {
                            Exiting = true;
                            // Moves the paragraph's Y offset towards -1024, sliding it up while
                            // the panel fades back to transparent.
                            Exitlerper.SetLerp(true, 0, -1024, 3);
                          screenfade.BeginCustomFade(false, 0);
                        }
                    }
                }
                else
                {
                    if (screenfade.fAlpha == 0)
                    {
                        Active = false;
                    }
                }
            }
        }

        public void DrawInformationOverlay(SpriteBatch pointspritebatch)
        {
            questionmarkbutton.DrawQuestionMarkButton(pointspritebatch, new Vector2(lerper.Value, 0));

            if (Active)
            {
                screenfade.DrawFade(pointspritebatch, AssetContainer.SpriteSheet);
              paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, new Vector2(0, Exitlerper.Value), true);
            }

        }
    }
}
