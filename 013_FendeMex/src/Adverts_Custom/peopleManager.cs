/*
 * Walks one character from x -100 to x 240 on the advert floor and has it speak the advert's lines
 * one by one. The first line starts by itself on arrival. After that, each tap or back press
 * either finishes the line being typed or moves to the next one. UpdatepeopleManager returns true
 * only on the call that shows the last line, which tells Advert_CustomManager to reveal the
 * buttons.
 */
using System;
using PixelCharacter;
using FendeMex.Adverts_Custom.AdData;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;



namespace FendeMex.Adverts_Custom
{
    class peopleManager
    {
        Character character;
        Texture2D texture;
        int SpeechIndex;

        public bool AllTextOut;


          Texture2D texturetodrawherowith;
        public peopleManager( AdInfo adinfo)
        {
            // -1 means nothing has been said yet; it becomes 0 when the character first arrives.
            SpeechIndex = -1;
            // The first entry's speaker picks the portrait, so adinfo.Text needs at least one
            // entry. texturetodrawherowith is filled through ref and later passed to
            // DrawCharacter.
            character = new Character(HeroInfo.HeroData.GetHeroPortraitRectangle( adinfo.Text[0].GuyToSpeak, ref texturetodrawherowith, false),  Game1.Rnd, Advert_CustomManager.AdverScale, 180, 1);
            character.vLocation = new Vector2(-100, Advert_CustomManager.FloorHeightForAdvertWorld);

            character.TargetLocation = new Vector2(240, Advert_CustomManager.FloorHeightForAdvertWorld);

            AllTextOut = false;
        }

        public bool UpdatepeopleManager(float DeltaTime,  Player player, AdInfo adinfo)
        {
            character.UpdateCharacter(DeltaTime);

            bool TalkNext = false;

            if (character.vLocation == character.TargetLocation)
            {

                if (SpeechIndex == -1)
                {
                    TalkNext = true;
                }
                else
                {
                    if (player.inputmap.BackTapped || (player.player.touchinput.MultiTouchTapArray[0].X > 0 && SpeechIndex < adinfo.Text.Count))
                    {
                        if (!character.personalTextBox.textbox.paragraph.ParagraphIsComplete)
                        {
                            character.personalTextBox.textbox.AutoCompleteParagraph();
                        }
                        else
                        {
                            TalkNext = true;
                        }

                        // The press is consumed by clearing BackTapped and moving the tap X below
                        // 0, so it does not pass this test again.
                        player.inputmap.BackTapped = false;

                        player.player.touchinput.MultiTouchTapArray[0].X = -10000;
                    }
                }
            }

            bool ShowBackButtons = false;
           
            if (TalkNext)
            {
                SpeechIndex++;

                if (SpeechIndex < adinfo.Text.Count)
                {
                   
                    character.SayThis(AssetContainer.RevisedPixelFont, PixelCharacter.Speech.SpeechDirection.LoweRight, AssetContainer.TextBoxTextSize, adinfo.Text[SpeechIndex].Text, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");

                    // With three lines, arrival shows index 0, and two presses after completion
                    // show 1 and then 2, which returns true. A single-line advert returns true on
                    // arrival.
                    if (SpeechIndex == adinfo.Text.Count-1)
                    {
                        AllTextOut = true;
                        ShowBackButtons = true;
                    }
                }
            }

            return ShowBackButtons;
        }

        public void DrawpeopleManager(SpriteBatch pointspritebatch)
        {
            character.DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, texturetodrawherowith);
        }
    }
}
