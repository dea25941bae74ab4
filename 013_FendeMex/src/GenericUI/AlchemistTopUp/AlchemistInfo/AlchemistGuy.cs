/*
 * Runs a walking, talking alchemist character for the info view. It starts off-screen at x = -100,
 * walks to x = 60 and then speaks a randomly chosen line. Taps skip the walk or fast-forward the
 * speech. A tap counts as present while its X is non-negative and is consumed by moving it to
 * (-1000, -1000).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelCharacter.Speech;
using SEngine;
using SEngine.Objects;

namespace FendeMex.GenericUI.AlchemistTopUp.AlchemistInfo
{
    class AlchemistGuy
    {
        PixelCharacter.Character alchemistguy;

        bool isspeaking;

        bool CanAffordToTopUp;

        public AlchemistGuy(bool _CanAffordToTopUp)
        {

            CanAffordToTopUp = _CanAffordToTopUp;

            alchemistguy = new PixelCharacter.Character(new Rectangle(731,73,31,31),Game1.Rnd,3,300,2,false,4,0.08f );
            alchemistguy.SetTextureToUse(AssetContainer.PeopleSheet);
            alchemistguy.vLocation = new Vector2(-100, 700);
            alchemistguy.TargetLocation = new Vector2(60, 700);
            alchemistguy.WalkSpeed = 500;
        }


        public void UpdateAlchemistGuy(float DeltaTime, Player player)
        {
            alchemistguy.UpdateCharacter(DeltaTime);

            // Speech starts once, on the first update where the character stands exactly on its
            // target. The isspeaking flag stops it from restarting.
            if(alchemistguy.vLocation == alchemistguy.TargetLocation && !isspeaking)
            {
                DoSpeech();
            }

            if (player.player.touchinput.MultiTouchTapArray[0].X >= 0)
            {

                // A tap during the walk snaps the character to the target and starts speaking. The
                // tap is not cleared here, so it also reaches the check below in the same update.
                if (alchemistguy.vLocation != alchemistguy.TargetLocation && !isspeaking)
                {
                    alchemistguy.vLocation = alchemistguy.TargetLocation;
                    DoSpeech();
                }
            }


            if(isspeaking && player.player.touchinput.MultiTouchTapArray[0].X >= 0)
            {
                // The tap is consumed only when it fast-forwards an unfinished paragraph. A tap
                // after the text has finished is left for other code.
                if(!alchemistguy.personalTextBox.textbox.paragraph.ParagraphIsComplete)
                {

                    player.player.touchinput.MultiTouchTapArray[0] = new Vector2(-1000, -1000);
                    alchemistguy.personalTextBox.textbox.AutoCompleteParagraph();
                }
            }

        }

        void DoSpeech()
        {
            // Set before SayThis, so the arrival check above cannot trigger a second speech on a
            // later update.
            isspeaking = true;
            alchemistguy.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.TalkRight, AssetContainer.TextBoxTextSize,AlchemistGuyTextGetter.GetAlchemistSTringForInfo(CanAffordToTopUp) , "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1);


        }

        public void StopTalking()
        {
            alchemistguy.StopTalkingAndCloseTextBox(true);
        }


        public void DrawAlchmeistGuy(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            alchemistguy.DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.RevisedPixelFont, Offset, true, true);

        }
    }
}
