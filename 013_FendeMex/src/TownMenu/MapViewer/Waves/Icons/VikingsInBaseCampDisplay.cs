/*
 * Prepares a text label from a relic status: the barricade health when the player holds the relic,
 * or an x for any other held state. Its tint and its horizontally centred position are set in the
 * constructor; the update and draw methods are empty.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.TownMenu.MapViewer.Waves.Icons
{
    class VikingsInBaseCampDisplay : GameObject
    {
        string Value;
        public VikingsInBaseCampDisplay(int TownIndex, RelicStatus relisstatus, int WaveIndex,  Player player)
        {
            bActive = false;

            // relisstatus must not be null, because its status is read here; a NOTHELD relic
            // leaves the label inactive with no text.
            if (relisstatus.Thisrelicstatus == RELICSTATUS.NOTHELD)
            {
                return;
            }

            Value = relisstatus.BarricadeHealthRemaining.ToString();
            
            bActive = true;
            scale = 3;
            SetAllColours(0.2f, 0.3f, 0.3f);


            if (relisstatus.Thisrelicstatus != RELICSTATUS.HELDBYPLAYER)
            {
                Value = "x";
            }
            else
            {
                //has been taken
                if (relisstatus.BarricadeHealthRemaining > 0)
                {
                    SetAllColours(0.4f, 0.6f, 0.6f);
                }
                
            }


            Vector2 dim = SpringFontUtil.MeasureString(Value, AssetContainer.PixelFont);
            // Subtracting half the scaled width centres the text on X; for example, a 10 pixel
            // string at scale 3 starts at -15.
            vLocation.X = -(dim.X * scale * 0.5f);
            vLocation.Y = 42f * Sengine.ScreenRatioUpwardsMultiplier.Y;
   
    

        }

        public void UpdateVikingsInBaseCampDisplay()
        {

        }

        public void DrawVikingsInBaseCampDisplay(SpriteBatch pointspritebatch, Vector2 PositionOfParent)
        {
        }
    }
}
