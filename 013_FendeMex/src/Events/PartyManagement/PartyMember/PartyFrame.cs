/*
 * The rectangle behind each party row is the white pixel rect stretched to 300 by 80 and centred.
 * It is dark green for the local player and 40% transparent for an empty slot. UpdateClanFrame
 * tests the first tap against that same rectangle at its location plus the given offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using FendeMex.GenericUI;
using FendeMex.TownMenu;

namespace FendeMex.Events.PartyManagement.PartyMember
{
    class PartyFrame : GameObject
    {

        Vector2 vScale;

        public PartyFrame(bool IsLocalPlayer,bool IsEmpty)
        {
            DrawRect = Game1.WHitePixelRect;

            vScale = new Vector2(300, 80);

            SetDrawOriginToCentre();

            if (IsLocalPlayer)
            {
                SetAllColours(ColourData.DarkGreen);
            }

            if(IsEmpty)
            {
                SetAlpha(0.4f);
            }

        }

        public bool UpdateClanFrame(Player player, Vector2 Offset)
        {

            bool IsTapped = false;

            // A negative X is treated as no tap, so no collision test is made then.
            if(player.player.touchinput.MultiTouchTapArray[0].X>=0)
            {
                // Uses the same 300 by 80 size as drawing, so the hit area matches the visible
                // frame.
                IsTapped = MathStuff.CheckPointCollision(true, vLocation + Offset, 1, vScale.X, vScale.Y, player.player.touchinput.MultiTouchTapArray[0]);
            }

            

            return IsTapped;
        }

        public void DrawClanFrame(SpriteBatch pointspritebatch, Vector2 Location)
        {
            Draw(pointspritebatch, AssetContainer.SpriteSheet, Location, vScale);
        }

    }
}
