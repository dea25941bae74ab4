/*
 * Wraps one "OK" text button for the mission details frame. It places the button near the frame's
 * bottom, reports clicks from the player's touch input and draws it, using the same Offset in
 * update and draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Objects;
using FendeMex.GenericUI;

namespace FendeMex.TownMenu.MissionDeatils
{
    class MissionDetailsButtonManager
    {
        UITextButton GoButton;

        public MissionDetailsButtonManager(float FillFrameHeight)
        {
            GoButton = new UITextButton("OK", 1);
            // Y sits 88 units above the frame height passed in, so a 600-high frame puts the
            // button at 512.
            GoButton.vLocation.Y = FillFrameHeight- 88;
        }

        public bool UpdateMissionDetailsButtonManager(Player player, Vector2 Offset)
        {
            bool Clicked = GoButton.IsClicked(player.player.touchinput, Offset);

            return Clicked;
        }

        public  void DrawMissionDetailsButtonManager(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            GoButton.DrawButton(pointspritebatch, Offset, 1);
        }
    }
}
