/*
 * Shows the current run distance as gold text with a drop shadow. The update copies the integer
 * from the player's live stats, and the draw renders that stored value at scale 3.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.Game.GameUI.Distance
{
    class PlayerDistanceDisplay:GameObject
    {
        public int Distance;
        public PlayerDistanceDisplay()
        {
            scale = 3;
            vLocation = new Vector2(10,50*Sengine.ScreenRatioUpwardsMultiplier.Y);
            SetAllColours(ColourData.GoldTextColour.X, ColourData.GoldTextColour.Y, ColourData.GoldTextColour.Z);
        }

        public void UpdatePlayerDistanceDisplay(Player player, float DeltaTime)
        {
            // Draw shows only the value from the last update, so it stays stale until this runs
            // again.
            Distance = player.livestats.CurrentDistainceForRun;
        }

        public void DrawPlayerDistanceDisplay(SpriteBatch pointspritebtch, Vector2 Offset)
        {
            // Drawn position is the fixed location plus Offset, e.g. (10, 50×ratio) plus the
            // caller's panel origin.
            TextFunctions.DrawTextWithDropShadow(Distance.ToString(), scale, vLocation+Offset, GetColour(),fAlpha, AssetContainer.PixelFont, pointspritebtch);
        }
    }
}
