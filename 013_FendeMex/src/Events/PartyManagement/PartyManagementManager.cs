/*
 * Top-level screen for party management. The constructor sets the menu camera, places the member
 * grid at (768, 200) and creates the action panel. Each update runs the world manager, then the
 * grid shifted by the panel's SidewaysOffset; a tapped index activates the panel and raises
 * TransitionToSubScreen. The panel update then reports whether to go back. Draw shows the grid at
 * the same offset, then the panel.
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
using FendeMex.Events.PartyManagement.PartyAction;
using FendeMex.Events.ClanManagement;

namespace FendeMex.Events.PartyManagement
{
    class PartyManagementManager
    {

        /// <summary>
        /// Number of slots the grid fills, with INVITE rows as padding; it is static and writable,
        /// so a change only affects grids built afterwards.
        /// </summary>
        internal static int PartyCapacity = 4;

        public PartyMemberGrid partygrid;

        public PartyActionManager partyactionmanager;

        public PartyManagementManager(Player player)
        {
            FendeMex.TownMenu.MenuCameraManager.SetZoomOriginForMenu();
            FendeMex.TownMenu.MenuCameraManager.SetCameraForLogoScreen();

            partygrid = new PartyMemberGrid(player, new Vector2(768, 200));

            partyactionmanager = new PartyActionManager();
        }


        public void UpdateClanManagementManager(Player player, float DeltaTime, out bool TransitionToSubScreen, out bool TransionBackFromSubScreen)
        {
            TransitionToSubScreen = false;

            MenuManager.worldmanager.UpdateWorldManager(DeltaTime,player);

            // The grid reports taps only while this offset's X is 0, so the panel cannot be
            // activated again while it is out.
            int IndexTapped = partygrid.UpdatePartyMemberGrid(DeltaTime, player,partyactionmanager.SidewaysOffset);

            if(IndexTapped>-1)
            {
                TransitionToSubScreen = true;
                partyactionmanager.ActivatePartyAction(player, IndexTapped);
            }

            // This runs in the same frame as an activation, so a new panel gets its first update
            // at once.
            partyactionmanager.UpdatePartyActionManager(player, DeltaTime, out TransionBackFromSubScreen);

        }

        public void DrawClanManagementManager(SpriteBatch pointspritebatch)
        {
            partygrid.DrawPartyMemberGrid(pointspritebatch, partyactionmanager.SidewaysOffset);

            partyactionmanager.DrawPartyActionManager(pointspritebatch,Vector2.Zero);
        }
    }
}
