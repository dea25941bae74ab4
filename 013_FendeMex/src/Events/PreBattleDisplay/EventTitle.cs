/*
 * Shows an event's name in large gold text with a thin horizontal bar just above it, both sliding
 * vertically together on one float lerp. The constructor can start them 700 pixels above their
 * rest point, and Exit either slides them back up or replays the slide down.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.GenericUI;

namespace FendeMex.Events.PreBattleDisplay
{
    class EventTitle : GameObject
    {
        GameObject Frame;
        LerpHandler_Float lerper;
        string eventTitle;
        public EventTitle(string EventName, bool LerpDownFromTop)
        {
            eventTitle = EventName;

            this.vLocation = new Vector2(512, 100); //Origin
            this.scale = 6;
            this.SetAllColours(ColourData.GoldTextColour);


            Frame = new GameObject();
            // A 1x18 slice of the UI sheet, stretched to 1024 by 4 when drawn; an origin X of 0
            // anchors it at the screen's left edge.
            Frame.DrawRect = new Rectangle(292, 24, 1, 18);
            Frame.SetDrawOriginToCentre();
            Frame.DrawOrigin.X = 0;

            lerper = new LerpHandler_Float();
            if (LerpDownFromTop == true) { lerper.SetLerp(true, -700, 0, 3.0f); }
        }

        public void Exit(bool LerpOn = false)
        {
            if (!LerpOn)
            {
                lerper.SetLerp(true, 0, -700, 3.0f);
            }
            else
            {
                lerper.SetLerp(true, -700, 0, 3.0f);
            }
        }

        public void UpdateEventTitle(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
        }

        public void DrawEventTitle(SpriteBatch pointspritebatch)
        {
            // The bar sits 5 pixels above the title's Y, and both add lerper.Value, e.g. -700 at
            // the start of a slide-in.
            Frame.Draw(pointspritebatch, AssetContainer.UISheet,new Vector2(0, lerper.Value + vLocation.Y - 5),new Vector2(1024,4));
            TextFunctions.DrawJustifiedText(eventTitle, scale, vLocation + new Vector2(0, lerper.Value), GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, true);
        }
    }
}
