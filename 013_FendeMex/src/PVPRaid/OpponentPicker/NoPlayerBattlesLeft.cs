/*
 * Draws a gold notice stacked over the friend-battle panel when the player has no friend battles
 * left. The panel overlay creates it only in that case and passes in the friend button's position
 * plus the slide offset on each draw.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;







namespace FendeMex.PVPRaid.OpponentPicker
{
    class NoPlayerBattlesLeft : SEngine.GameObject

    {

        string TextToDraw;

        public NoPlayerBattlesLeft()

        {

            SetAllColours(GenericUI.ColourData.GoldTextColour);

            TextToDraw = "ONLY ONE FRIEND BATTLE PER CHARGE";

        }

        public void DrawNoPlayerTunrms( Vector2 Position , SpriteBatch pointspritebatrch)

        {

            // Each of the three lines is placed at Position plus this object's own vLocation,
            // offset vertically by -40, 0 and +40, so changing either value moves the whole block
            // together.
            SEngine.TextFunctions.DrawJustifiedText("ONLY ONE",  AssetContainer.TextScaleFour, Position + this.vLocation + new Vector2( 0 , -40 ) , this.GetColour(), this.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatrch);

            SEngine.TextFunctions.DrawJustifiedText("FRIEND BATTLE", AssetContainer.TextScaleFour, Position + this.vLocation, this.GetColour(), this.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatrch);

            SEngine.TextFunctions.DrawJustifiedText("PER SESSION" , AssetContainer.TextScaleFour, Position + this.vLocation + new Vector2(0, 40), this.GetColour(), this.fAlpha, AssetContainer.RevisedPixelFont, pointspritebatrch);

        }

    }

}
