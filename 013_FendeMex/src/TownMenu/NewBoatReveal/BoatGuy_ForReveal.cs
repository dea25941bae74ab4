/*
 * Holds the boatyard character for the reveal scene. The line he speaks is chosen once when the
 * object is built; each frame the character is updated and, when told to, starts speaking that
 * line. A tap or the back button skips to the end of the text, and SpeechIsComplete then flips
 * once the paragraph finishes. The reveal manager reads that flag before it lets the player leave.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using PixelCharacter;
using PixelCharacter.Speech;
using FendeMex.Boats;
using FendeMex.GenericUI;
using FendeMex.Economy;
using FendeMex.LandBattles.SiegeTower;
using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView;
using FendeMex.LandBattles;

using FendeMex.VikingCharacters.VillagePeople;
using FendeMex.Audio;



namespace FendeMex.TownMenu.NewBoatReveal
{
    class BoatGuy_ForReveal
    {
        public Character BoatYardmanz;
        float Timer = 0f;
        bool Talking = false;

        string Text;

        public bool SpeechIsComplete = false;

        public BoatGuy_ForReveal(bool IsNewBoat, bool IsLastSeat, Player player)
        {
            SpeechIsComplete = false;

            BoatYardmanz =new Character(VillagePeopleData.GetVillagePeopleRectum(VillagePeoplePerson.BoatYardGuy_M), Game1.Rnd, SceneData.PixelScale, 150, 3, false, 4, 0.08f);
            BoatYardmanz.WillWorldOffsetDraw = true;
            BoatYardmanz.vLocation.X = 3500;
            BoatYardmanz.TargetLocation.X = 3920;
            // The final start X is 300 units short of TargetLocation, 3620 against 3920, and it
            // replaces the 3500 set above.
            BoatYardmanz.vLocation.X = BoatYardmanz.TargetLocation.X - 300;
            BoatYardmanz.WalkSpeed = 400;

            // The text is picked now, so the same line is used whenever talking starts.
            Text = BoatManText.GetTextForBoatBuilder(IsNewBoat, IsLastSeat, player);
        }

        public bool UpdateBoatGuy_ForReveal(float DeltaTime, Player player, bool StartTalkingNow)
        {
            bool StartedTalking = false;

            BoatYardmanz.UpdateCharacter(DeltaTime);

            // Only the caller's StartTalkingNow decides this, and the returned flag is true just
            // on the frame speech was started.
            if (StartTalkingNow && !StartedTalking)
            {
                StartedTalking = true;
                BoatYardmanz.SayThis(AssetContainer.RevisedPixelFont, 0, AssetContainer.TextBoxTextSize, Text, "XXXXXXXXXXXXXXXXXXX", 1f);
                Talking = true;
            }

            // Talking stays latched once set, so completion and skipping are checked on every
            // later frame until the paragraph ends.
            if (Talking && !SpeechIsComplete)
            {
                if (BoatYardmanz.personalTextBox.textbox.paragraph.ParagraphIsComplete)
                {
                    SpeechIsComplete = true;
                }
                else if (player.player.touchinput.MultiTouchTapArray[0].X >= 0 || player.inputmap.BackTapped)
                {
                    player.inputmap.ConsumBackButton();
                    BoatYardmanz.personalTextBox.textbox.paragraph.AutoCompleteParagraph();
                    // Parks the tap far off-screen so the tap that skipped the text is not read
                    // again, for example by the reveal manager's X > 0 exit check.
                    player.player.touchinput.MultiTouchTapArray[0].X = -100000;
                }
            }

            return StartedTalking;
        }

        public void DrawBoatGuy_ForReveal(SpriteBatch pointspritebatch)
        {
            BoatYardmanz.DrawCharacter(pointspritebatch, AssetContainer.PeopleSheet, Vector2.Zero, true, true, false);
        }

    }
}
