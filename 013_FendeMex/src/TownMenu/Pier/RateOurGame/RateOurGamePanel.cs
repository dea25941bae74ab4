/*
 * A framed rating prompt with No and OK buttons that slides in from the right, waits for a choice,
 * then slides back out. The horizontal offset comes from a float lerp running from 1024 to 0. It
 * is applied to the frame, text and buttons when drawn, and to the button hit tests. Buttons and
 * the back key respond only when the offset is exactly 0. OK also opens the store page, and either
 * choice reverses the lerp. The update returns true once the exit slide passes 900, which
 * RateOurGameManager uses to close the panel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input;
using SEngine.Text;
using FendeMex.GenericUI;
using SEngine.Localization;


namespace FendeMex.TownMenu.Pier.RateOurGame
{
    class RateOurGamePanel
    {
        GenericFrame_Revised genericframe;
      
        ParagraphTeletext paragraph;

        Vector2 Offset;

        LerpHandler_Float lerper;
        float XPos;

        UITextButton OKbtn;
        UITextButton Backbtn;
        UITextButton Nobtn;
        bool Exiting;

        public RateOurGamePanel()
        {
            Exiting = false;
            // The panel's resting X. The buttons are placed 100 to either side of it.
            XPos = 750;
            float YPos = 100;

            genericframe = new GenericUI.GenericFrame_Revised(500, 450, new Vector2(XPos, YPos),0, 0 , false,false);

            genericframe.SetHeading(Localization.GetText(1611));


            paragraph = new ParagraphTeletext(false);
            paragraph.SetUpParagraph(new Vector2(0,YPos+140*Sengine.ScreenRatioUpwardsMultiplier.Y ), 0, AssetContainer.RevisedPixelFont, AssetContainer.TextScaleFour, "MIGHTY WARRIOR OF THE VIKING REALM, WOULD YOU LIKE TO RATE THE LAST VIKINGS?", "XXXXXXXXXXXXXXXXXX", false);
            // Completed at once, so the prompt appears in full instead of typing out.
            paragraph.AutoCompleteParagraph();

            paragraph.linemaker.SetAllColours(ColourData.GoldTextColour);
            
            lerper = new LerpHandler_Float();
            // Starts the slide-in from an offset of 1024 down to 0.
            lerper.SetLerp(true, 1024, 0, 3, false);

            OKbtn = new UITextButton(Localization.GetText(1612), 0.6666f);
            Nobtn = new UITextButton(Localization.GetText(1613), 0.6666f);
            // Buttons sit 440 below the panel's Y of 100, at Y 540. No is at X 650 and OK at X
            // 850.
            float yy = 440;
            Nobtn.vLocation = new Vector2(XPos - 100, YPos + yy);
            OKbtn.vLocation = new Vector2(XPos + 100, YPos + yy);
        }
        public bool UpdateRateOurGamePanel(float DeltaTime, Player player)
        {
            bool ExitPanel = false;

            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(lerper.Value, 0);


            genericframe.UpdateGenericFrame_Revised(DeltaTime);

           

           

            // Input is read only once the slide-in has ended exactly at 0, so taps while the panel
            // is moving are ignored.
            if (Offset.X == 0)
            {
                bool Backing = Nobtn.IsClicked(player.player.touchinput, Offset, 10, 20,false);
                bool yes = OKbtn.IsClicked(player.player.touchinput, Offset, 10, 20,false);

                // The back button acts like No and is consumed, so nothing else reacts to it.
                if (player.inputmap.BackTapped)
                {
                    Backing = true;
                    player.inputmap.ConsumBackButton();
                }

                if (Backing || yes)
                {
                    Exiting = true;

                    // Reversing the lerp moves the offset away from 0, which stops any further
                    // button checks.
                    lerper.SetLerp(false, 0, 1024, 3, false);

                    if (yes)
                    {
                        AppStoreLinker.OpenAppStore(ExternalLinks.TheLastVikings, false);
                    }
                }
            }
            // Reports completion once the offset passes 900, before the slide reaches 1024.
            if (Exiting && lerper.Value > 900)
            {
                ExitPanel = true;
            }

            return ExitPanel;
        }
        public void DrawRateOurGamePanel(SpriteBatch pointspritebatch)
        {
            genericframe.DrawGenericFrame_Revised(pointspritebatch, Offset);

            // The text is placed at the panel's X and lifted by 20 scaled by the ultra-wide
            // multiplier, moving with the same offset as the frame.
            paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, Offset + new Vector2(XPos,-20 * Sengine.UltraWideSreenUpwardsMultiplier), true);

            Nobtn.DrawButton(pointspritebatch, Offset, 1);
            OKbtn.DrawButton(pointspritebatch, Offset, 1);
        }


    }
}
