/*
 * Slides the friend picker's back and go buttons horizontally, one float lerper each, and reports
 * presses. The back button starts sliding in to 0 and the go button waits at 512; SetGoButtonType
 * and ActivateGoButton move the go button in or out. A button answers only once its lerper sits
 * exactly at 0, and any press sends both off screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using SEngine;
using Localization = SEngine.Localization;
using SEngine.Input;

namespace FendeMex.Network.Social.GameFriendViewer.SelectedFriendNames
{
    class ButtonsForFriendPicker
    {
        UITextButton backbutton;
        UITextButton DoBattleButon;

        LerpHandler_Float backlerper;
        LerpHandler_Float PlayLeprer;

        public ButtonsForFriendPicker(FRIENDSLISTVIEWERTYPE thismode)
        {
            backbutton = ButtonGetter.GetBackButton();
            backbutton.vLocation.Y = 720;
            // Text 1263 is the default label; SelectNemesis mode replaces the button with one
            // labelled 1264.
            DoBattleButon = new UITextButton(Localization.Localization.GetText(1263), 1f);
            if (thismode == FRIENDSLISTVIEWERTYPE.SelectNemesis)
            { DoBattleButon = new UITextButton(Localization.Localization.GetText(1264), 1f); }
            DoBattleButon.vLocation = new Vector2(874, 720);
  
            backlerper = new LerpHandler_Float();
            backlerper.SetLerp(true, -512, 0, 3f);

            PlayLeprer = new LerpHandler_Float();
            PlayLeprer.SetLerp(true, 512, 512, 3f);

        }

        public void SetGoButtonType(string Text)
        {
            DoBattleButon.SetText(Text);
            DoBattleButon = new UITextButton(Text, 1f);
            Vector2 TextSize = SpringFontUtil.MeasureString(Text, AssetContainer.PixelFont);
            DoBattleButon.vLocation = new Vector2(874, 720);
            // Text measured wider than 30 moves the button from X 874 to 784.
            if (TextSize.X > 30) { DoBattleButon.vLocation.X -= 90; }
            // The replacement button slides in from 1024 to 0.
            PlayLeprer.SetLerp(true, 1024, 0, 3f, true);
        }

        public void ActivateGoButton(bool Activate = true)
        {
            if (Activate) { PlayLeprer.SetLerp(false, 512, 0, 3f); }
            else { PlayLeprer.SetLerp(false, 0, 512, 3f); }
        }

        public void UpdateButtonsForFriendPicker (float DeltaTime, Player player, out bool GoBack, out bool GoForwards)
        {
            GoBack = false; GoForwards = false;

            backlerper.UpdateLerpHandler(DeltaTime);
            // While sliding, the back button ignores clicks and back presses; back input is
            // consumed only once it is usable.
            if (backlerper.Value == 0)
            {
                GoBack = backbutton.IsClicked(player.player.touchinput, Vector2.Zero);
                if (player.inputmap.BackTapped) { GoBack = true; player.inputmap.ConsumBackButton(); }
            }

            PlayLeprer.UpdateLerpHandler(DeltaTime);
            if (PlayLeprer.Value == 0)
            {
                GoForwards = DoBattleButon.IsClicked(player.player.touchinput, Vector2.Zero);
            }

            // Either press sends the go button to 1024 and the back button to -1024.
            if (GoBack | GoForwards)
            {
                PlayLeprer.SetLerp(false, 0, 1024, 3f);
                backlerper.SetLerp(false, 0, -1024, 3f);

            }

        }

        public void DrawButtonsForFriendPicker(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // Each button is drawn only while partly on screen: back above -500, go below 512, so
            // a parked go button is hidden.
            if (backlerper.Value > -500) { backbutton.DrawButton(pointspritebatch, Offset + new Vector2(backlerper.Value, 0), 1f); }
            if (PlayLeprer.Value < 512) { DoBattleButon.DrawButton(pointspritebatch, Offset + new Vector2(PlayLeprer.Value, 0), 1f); }
        }
    }
}
