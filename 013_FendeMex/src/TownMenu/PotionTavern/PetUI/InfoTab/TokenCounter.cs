/*
 * Draws the selected pet's token sprite with an "x N" count beside it in the info panel. It is
 * shown only for a real pet type that is not at max level. The panel manager reads its bActive
 * flag to place the paragraph below it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Spring.Comms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using FendeMex;

namespace FendeMex.TownMenu.PotionTavern.PetUI.InfoTab
{
    class TokenCounter : SEngine.GameObject
    {
        SEngine.GameObject TextClrItem;
        int Tokens;
        string StringToDraw;

        Pets.InGame.PETTYPE pettype;
        public TokenCounter(Pets.InGame.PETTYPE _pettype, Player player)
        {
            TextClrItem = new SEngine.GameObject();
            pettype = _pettype;
            bActive = false;
            if (pettype != Pets.InGame.PETTYPE.None)
            {
                DrawRect = Pets.InGame.PetDataStuff.PetData.GetPetTokenRectangle(pettype);
                scale = 2;
                SetDrawOriginToPoint(DrawOriginPosition.CenterRight);
                TextClrItem = new GameObject();
                bActive = true;
                SetTokenText(player);
                // Pets at max level hide the counter, even though its text and colour were already
                // set.
                if (player.petinventory.petstatuses[(int)pettype].IsAtMaxLevel())
                {
                    bActive = false;
                }
            }
            // The position is set for every pet type, None included, and the count text sits at X
            // 100 on the same line.
            vLocation = new Vector2(15, 130 * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y+40);
            DrawOrigin.Y -= 5;

            TextClrItem.vLocation = new Vector2(100, vLocation.Y);
        }

        void SetTokenText(Player player)
        {
            Tokens = player.petinventory.petstatuses[(int)pettype].GetTokens(true);
            StringToDraw = "x " + Tokens.ToString();

            // A held count of 0 shows in red; any positive count shows in grey-brown.
            if (Tokens > 0)
            {
                TextClrItem.SetAllColours(GenericUI.ColourData.GreyBrownTextColour);
            }else
            {
                TextClrItem.SetAllColours(GenericUI.ColourData.MainRed);
            }
        }

        public void DrawTokenCounter(Vector2 Offset, SpriteBatch poinstpspritebatch)
        {
            if (bActive)
            {
                Draw(poinstpspritebatch, AssetContainer.UISheet, Offset);
                SEngine.TextFunctions.DrawTextWithDropShadow(StringToDraw, AssetContainer.TextScaleFour, TextClrItem.vLocation + Offset, TextClrItem.GetColour(), 1,
                    AssetContainer.RevisedPixelFont, poinstpspritebatch);
            }
        }

    }
}
