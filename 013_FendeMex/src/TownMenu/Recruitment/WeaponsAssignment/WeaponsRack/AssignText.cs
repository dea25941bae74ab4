/*
 * Draws one localized line of text (entry 1566) whose alpha pulses. All state is static, so every
 * AssignText shares one GameObject and one string, created only by the first construction.
 * HasBeenUpdated lets the pulse advance once between draws however many instances call
 * UpdateAssignText, and DrawAssignText clears it so the next update goes through.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;
using FendeMex.TownMenu.Recruitment.Heroes.HeroIcons;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Recruitment.WeaponsAssignment.WeaponsRack
{
    class AssignText
    {
        static GameObject TextCLR;
        static bool HasBeenUpdated;

        static string TextToDraw;

        public AssignText()
        {
            if (TextCLR==null)
            {
                TextCLR = new GameObject();
                TextCLR.scale = 3f;
                

                TextToDraw = SEngine.Localization.Localization.GetText(1566);
            }
        }

        public void UpdateAssignText(float DeltaTime)
        {
            if (!HasBeenUpdated)
            {
                TextCLR.AlphaCycle(0.25f, 1f, 0.5f);
                TextCLR.UpdateColours(DeltaTime);

                HasBeenUpdated = true;
            }
        }

        public void DrawAssignText(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            HasBeenUpdated = false;


            TextFunctions.DrawJustifiedText(TextToDraw, TextCLR.scale, TextCLR.vLocation + Offset, TextCLR.GetColour(), TextCLR.fAlpha, AssetContainer.PixelFont, pointspritebatch);
        }

    }
}
