/*
 * One row of the party grid: a frame, a name and, for the party leader, a crown. All rows share a
 * single static Crown, created by the first row built. A static flag lets only the first row
 * updated in a frame update the crown, and each draw clears the flag. The crown therefore updates
 * once per frame only if updates and draws alternate.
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
    class PartyMemberDisplay
    {
        public string NameOfPlayer;

        bool IsClanMaster;
        /// <summary>
        /// Shared by every row and created only once, then drawn at each leader row's position.
        /// </summary>
        static Crown crown;

        /// <summary>
        /// Set by the first update in a frame and cleared by every draw.
        /// </summary>
        static bool UpdatedCrownThisFrame;

        bool IsLocalPlayer;

        PartyFrame clanframe;

        /// <summary>
        /// Set by PartyMemberGrid to the row's position, index * 100 in Y, and added to the
        /// caller's offset for hit-testing and drawing.
        /// </summary>
        public Vector2 Location;

        public bool IsEmptySlot;

        PartyMemberName partymembername;


        public PartyMemberDisplay(string Name, bool _IsLocalPlayer, bool _IsClanMaster, bool _IsEmptySlot)
        {
            IsEmptySlot = _IsEmptySlot;

            clanframe = new PartyFrame(_IsLocalPlayer, _IsEmptySlot);

            if (crown == null)
            {
                crown = new Crown();
            }


            IsLocalPlayer = _IsLocalPlayer;

            IsClanMaster = _IsClanMaster;

            NameOfPlayer = Name;

            partymembername = new PartyMemberName(_IsLocalPlayer, NameOfPlayer,_IsEmptySlot);
        }

        public bool UpdateClanMemberDisplay(Vector2 Offset, float DeltaTime, Player player)
        {
            bool ClanFrameTapped;

            // Hit-tests the frame at the grid offset plus this row's position.
            ClanFrameTapped =  clanframe.UpdateClanFrame(player, Offset + Location);

            if (!UpdatedCrownThisFrame)
            {
                UpdatedCrownThisFrame = true;
                crown.UpdateCrown();
            }

            return ClanFrameTapped;
        }

        public void DrawClanMemberDisplay(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            clanframe.DrawClanFrame(pointspritebatch,Offset+ Location);
            partymembername.DrawPartyMemberName(pointspritebatch, Offset + Location);

            // Cleared on every draw, so the first row updated in the next frame updates the crown
            // again.
            UpdatedCrownThisFrame = false;

            if(IsClanMaster)
            {
                crown.DrawCrown(pointspritebatch,Offset + Location);
            }
        }
    }
}
