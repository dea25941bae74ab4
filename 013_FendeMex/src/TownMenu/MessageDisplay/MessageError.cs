/*
 * Shows one error string as large red text centred near the top of the screen at (512, 250).
 * UpdateMessageError must run every frame to cycle the alpha and shift the colour between MainRed
 * and DarkRed. DrawMessageError renders the text with the colour and alpha that cycling left,
 * moved by the caller's offset.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Network.Messages.MessageTypes;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.MessageDisplay
{
    internal class MessageError : GameObject
    {
        string TextTowrite;
        public MessageError(string ErrorSTring)
        {
            this.SetAllColours(ColourData.MainRed);
            this.scale = AssetContainer.TextScaleFive;
            this.vLocation = new Vector2(512, 250);
            TextTowrite = ErrorSTring;
        }

        public void UpdateMessageError(float DeltaTime)
        {
            AlphaCycle(1, 1, 0.7F);
            ColourCycle(0.5F, ColourData.MainRed.X, ColourData.MainRed.Y, ColourData.MainRed.Z, ColourData.DarkRed.X, ColourData.DarkRed.Y, ColourData.DarkRed.Z);
            UpdateColours(DeltaTime);
        }
        public void DrawMessageError(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            TextFunctions.DrawJustifiedText(TextTowrite, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.RevisedPixelFont,
                pointspritebatch, false, false);
        }
    }

}
