/*
 * Draws one row of the pre-battle status list: a black rectangle cut from the white pixel, with
 * upper-cased text on top. The constructor places the row by its index and delays its colour and
 * alpha animation by 0.2 per index. Updates run that animation once the delay is spent. Draw
 * combines the bar's alpha with a selection glow, and the text's alpha with TextAlphaMod.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.Tutorial;
using FendeMex.GenericUI;

namespace FendeMex.Events.PreBattleDisplay.Status
{
    class StatusEntryBar : GameObject
    {
        Vector2 vScale = new Vector2(500, 50);
        public string Text;

        GameObject TextObject;

        int ListIndex;

        bool IsFadingIn;

        float DelayTime;

        public float TextAlphaMod;

        public bool Selected;


        public StatusEntryBar(int Index, string TextToWrite, bool Heading = false, float StartLocation = 250, float OverrideMiddle = -1, float VerticalGap = 80)
        {
            // Null or empty text becomes a single space.
            if (string.IsNullOrEmpty(TextToWrite) == true)
            {
                TextToWrite = " ";
            }

            ListIndex = Index;

            DelayTime = ListIndex * 0.2f;

            vScale = new Vector2(500, 50);

            SetAllColours(0, 0, 0);

            SetAlpha(false, 0.2f, 0f, 0.4f);
            if (OverrideMiddle == -1)
            {
                // The default centre X is 500 * 0.5 + 50 = 300, so the bar's left edge sits at 50.
                // Y is StartLocation + Index * VerticalGap; for example, index 2 with defaults
                // gives 250 + 160 = 410.
                vLocation.X = vScale.X * 0.5f + 50;
            }
            else
            {
                vLocation.X = OverrideMiddle;
            }
            vLocation.Y = StartLocation + Index * VerticalGap;

            DrawRect = Game1.WHitePixelRect;

           
            SetDrawOriginToCentre();


            TextObject = new GameObject();
            TextObject.SetAllColours(1, 1, 1);
            TextObject.SetAlpha(false, 0.2f, 0f, 1);
            TextObject.scale = AssetContainer.TextScaleFour;

            // Text position relative to the bar centre: 10 in from the left edge, raised by 13
            // scaled by the screen ratio.
            TextObject.vLocation = new Vector2(vScale.X*-0.5f+10,-13* Sengine.ScreenRatioUpwardsMultiplier.Y);



            this.Text = TextToWrite.ToUpper();

            if (Heading == true)
            {
                TextObject.SetAllColours(ColourData.GoldTextColour);
            }
            TextAlphaMod = 1;
        }

        public void UpdateStatusEntryBar(float DeltaTime)
        {


            if (DelayTime > 0)
            {
                DelayTime -= DeltaTime;

            }
            else
            {
                
                    UpdateColours(DeltaTime);
                    TextObject.UpdateColours(DeltaTime);
                
            }


        }

        /// <summary>
        /// Only the first tap slot is checked, and an X of 0 or less counts as no tap.
        /// </summary>
        public bool CheckCollisionOnThisBar(Player player)
        {
            bool ClickedMe = false;
            if (player.player.touchinput.MultiTouchTapArray[0].X > 0)
            {

                ClickedMe = MathStuff.CheckPointCollision(true, vLocation, 1, vScale.X, vScale.Y, player.player.touchinput.MultiTouchTapArray[0]);

            }
            return ClickedMe;
        }

        public void Select(bool Select = true)
        {
            if (Select == true)
            {
                Selected = true;
                SetAllColours(ColourData.BrightGoldTextColour);


            }
            else
            {
                Selected = false;
                SetAllColours(0, 0, 0);
            }
        }





        public void Exit()
        {

            TextObject.SetAlpha(true, 0.1f, 1, 0);
            SetAlpha(true, 0.1f, 1, 0);
        }


        public void DrawStatusEntryBar(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            float Glow = 1;
            if (Selected == true)
            {
                // Selected bars draw at 0.5 plus half of the slow flashing alpha.
                Glow = 0.5f + SEngine.Objects.FlashingAlpha.Slow.fAlpha * (float)0.5;

            }
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Offset + vLocation, vScale, 0, true, DrawRect, fAlpha * Glow, GetColour(), DrawOrigin);
            TextFunctions.DrawTextWithDropShadow(Text, TextObject.scale, vLocation + Offset + TextObject.vLocation, TextObject.GetColour(), TextObject.fAlpha * TextAlphaMod, AssetContainer.RevisedPixelFont, pointspritebatch);
        }
    }
}
