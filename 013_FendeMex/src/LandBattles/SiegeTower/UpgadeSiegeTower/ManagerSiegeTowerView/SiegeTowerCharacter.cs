/*
 * Walks a random viking in from off screen to a fixed spot on the siege tower floor and makes it
 * say a given line once it arrives. The update moves the character and triggers the speech; the
 * draw layers the interior floor and then the character.
 */
using SEngine;
using PixelCharacter;
using FendeMex.VikingCharacters;
using PixelCharacter.Speech;

using FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView.SalesMan;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.LandBattles.SiegeTower.UpgadeSiegeTower.ManagerSiegeTowerView
{
    class SiegeTowerCharacter
    {
        Character siegedude;
        SiegeTowerInteriorFloor interioirfloor;
        string TextToSay;
        bool WaitingToSpeak = false;

        /// <summary>
        /// Shared target Y for the walk; the start Y is fixed at 720, so the walk stays level only
        /// while this value is 720.
        /// </summary>
        internal static float SirgeTowerFloorHeight = 720;

        public SiegeTowerCharacter(SiegeTowerPage viewtype,string TextToSayWhenReacingTarget)
        {
            siegedude = GetViking.GetRandomViking(3, false);
            siegedude.SetTextureToUse(AssetContainer.PeopleSheet);
            siegedude.vLocation = new Vector2(-100, 720);
            siegedude.TargetLocation = new Vector2(250, SirgeTowerFloorHeight);
            siegedude.WalkSpeed = 800;
            

            interioirfloor = new SiegeTowerInteriorFloor();

            TextToSay = TextToSayWhenReacingTarget;
            WaitingToSpeak = true;
        }
        public void SetText(string Text)
        {
            siegedude.SayThis(AssetContainer.RevisedPixelFont, SpeechDirection.Down, AssetContainer.TextBoxTextSize, Text, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 1f);
        }
        public void UpdateSiegeTowerCharacter(float DeltaTime)
        {
            siegedude.UpdateCharacter(DeltaTime);

            if (WaitingToSpeak)
            {
                // Exact vector equality, so speech starts only once UpdateCharacter has placed the
                // character exactly on its target; clearing WaitingToSpeak limits it to a single
                // call.
                if (siegedude.vLocation == siegedude.TargetLocation)
                {
                    SetText(TextToSay);
                    WaitingToSpeak = false;
                }
            }
        }
        public void DrawSiegeTowerCharacter(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            // The floor is drawn first so the character is drawn over it.
            interioirfloor.DrawSiegeTowerInteriorFloor(pointspritebatch, Offset);

            siegedude.DrawCharacterWithInternalTexturePointer(pointspritebatch, AssetContainer.RevisedPixelFont, Offset, true, true);
        }
    }
}
