/*
 * Shows a colour-cycling gold prompt at (850, 350). It fades in when activated and fades out after
 * about 1.2 seconds, or at once when the bar is offset vertically, and it deactivates once it has
 * faded.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.Game.RowBar.Balancing;
using FendeMex.HeroInfo;
using SEngine;
using FendeMex.Game.AttackButton;
using FendeMex.TownMenu;
using SEngine.Text;

namespace FendeMex.Game.RowBar.DrawableBar
{
    class BoldHold_Message:GameObject
    {
        float MessageTimer;
       
        /// <summary>
        /// Static and built once, so all instances share one paragraph; each draw copies that
        /// instance's alpha onto it first.
        /// </summary>
        static ParagraphTeletext paragraph;
        public BoldHold_Message()
        {
            if (paragraph == null)
            {
                paragraph = new ParagraphTeletext(false);
                paragraph.SetUpParagraph(new Vector2(0, 0), 0, AssetContainer.PixelFont, 4, "HOLD THE RIGHT OF THE SCREEN TO ROW", "XXXXXXXXXXXXXXXXX", false, false, 2, 1, false, -1);
                // Shows the full text at once instead of typing it out.
                paragraph.AutoCompleteParagraph();
                paragraph.linemaker.SetAllColours(ColourData.GoldTextColour);
            }
            vLocation = new Vector2(850, 350);
            SetAlpha(0);
        }
        public void ActiavteBoldHold()
        {
            bActive = true ;
            MessageTimer = 0;
            SetAlpha(true, 0.1f, 0f, 1f);
        }
        public void UpdateBoldHold_Message(float DeltaTime,float OffsetY)
        {
            GenericUpdate(DeltaTime);
            if(bActive)
            {
                // Any vertical offset forces the message out: the timer jumps to 1 and a short
                // fade starts.
                if(OffsetY !=0)
                {
                    MessageTimer = 1;
                    SetAlpha(false, 0.2f, 1, 0);
                }
                UpdateColours(DeltaTime);
                // The fTargetAlpha check stops the fade from restarting on every frame after 1.2
                // seconds.
                if(MessageTimer>1.2f && fTargetAlpha!=0)
                {
                    SetAlpha(false, .6f, 1, 0);
                }
                // Needs both a zero alpha and a timer past 1, so the zero alpha right after
                // activation does not end the message.
                if(fAlpha==0 && MessageTimer>1 )
                {
                    bActive = false;
                }
                MessageTimer += DeltaTime;
            }
        }
        void GenericUpdate(float DeltaTime)
        {
            paragraph.linemaker.ColourCycle(0.8f, ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z, 1, 1, 1);
            paragraph.linemaker.UpdateColours(DeltaTime);
        }
        public void DrawBoldHold_Message(SpriteBatch pointspritebatch)
        {
            if (bActive==true)
            {
                paragraph.linemaker.fAlpha = fAlpha;
                paragraph.DrawParagraphTeletext(AssetContainer.RevisedPixelFont, pointspritebatch, vLocation, true);
            }
        }
    }
}
