/*
 * Draws one party member's name as drop-shadow pixel-font text at text scale four. The name sits
 * 150 left of and 16 above the row position, and it is green for the local player.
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
    class PartyMemberName : GameObject
    {
        string Name;

        public PartyMemberName(bool IsPlayer, string _Name, bool IsEmpty)
        {
            Name = _Name;

            if (IsPlayer)
            {
                SetAllColours(ColourData.MainGreen);
            }

            scale = AssetContainer.TextScaleFour;

            // Left-aligned with the crown's X, so a leader's crown sits at the start of the name.
            vLocation.X = -150;
            vLocation.Y = -16;
        }

        public void DrawPartyMemberName(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            TextFunctions.DrawTextWithDropShadow(Name, scale, vLocation + Offset, GetColour(), fAlpha, AssetContainer.PixelFont, pointspritebatch, false, false);
        }



    }
}
