/*
 * Runs the edit-name sub screen: a table of candidate names, a back button, the cycle and use
 * buttons, and the current name display. Each update lets the table report a pick, which reveals
 * the use button. The use button writes the picked name to the player's social data, and the cycle
 * button regenerates the table. UpdateDisplayNameManager returns true only on the first frame the
 * back button reports an exit, when the buttons also start sliding away.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.DisplayName
{
    class DisplayNameManager
    {
        bool Exiting;

        SubScreenTitle subscreenheading;
        NewNameTable newnametable;
        public backButtonHandler backbuttonhandler;
        DisplayNameBTNS displaynamebuttons;
        CurrentDisplayName displayname;

        /// <summary>
        /// Static, and set to true whenever a picked name is applied; nothing in this class clears
        /// it.
        /// </summary>
        internal static bool NameWasChanged = false;

        public DisplayNameManager(Player player)
        {
            subscreenheading = new SubScreenTitle(SignInSCreenState.EditName);
            newnametable = new NewNameTable(true, true, player);

            backbuttonhandler = new backButtonHandler();

            displaynamebuttons = new DisplayNameBTNS();

            displayname = new CurrentDisplayName(player);

            
        }

        public bool UpdateDisplayNameManager(float DeltaTime,Player player, Vector2 Offset)
        {
            bool selectednewname = newnametable.UpdateNewNameTable(DeltaTime, player);
            if(selectednewname)
            {
                displaynamebuttons.NameSelected();
            }

            bool exitnow = backbuttonhandler.UpdatebackButtonHandler(DeltaTime, player, Offset);
            // After the first exit, Exiting forces exitnow to false, so a held or repeated back
            // signal is returned only once.
            if (!Exiting && exitnow)
            {
                Exiting = true;
                displaynamebuttons.Exit();
            }
            else
            {
                exitnow = false;                
            }
            bool Switchtrying;
            bool UsethisNameTrying;
            displaynamebuttons.UpdateDisplayNameBTNS(DeltaTime,out Switchtrying, player, out UsethisNameTrying, Offset);
            if (UsethisNameTrying)
            {
                // An empty SelectedString, as right after the table is rebuilt, leaves the name
                // unchanged.
                if (!string.IsNullOrEmpty(newnametable.SelectedString))
                {
                    player.socialData.SetDisplayNameFromOutSide(newnametable.SelectedString);
                    NameWasChanged = true;
                    displayname.SwitchDisplayName(player);
                }
            }
            if (Switchtrying)
            {
                // Both must switch together: the table regenerates its names and clears the
                // selection, and the buttons hide the use button to match.
                newnametable.Switch();
                displaynamebuttons.Switch();
            }
            
            displayname.UpdateCurrentDisplayName(DeltaTime);

            return exitnow;
        }

        public void DrawDisplayNameManager(Vector2 LateralOffset, SpriteBatch pointspritebatch)
        {
            subscreenheading.DrawSubScreenTitle(LateralOffset, pointspritebatch);
            backbuttonhandler.DrawbackButtonHandler(pointspritebatch);
            newnametable.DrawNewNameTable(pointspritebatch,LateralOffset);
            displayname.DrawCurrentDisplayName(pointspritebatch, LateralOffset);
            displaynamebuttons.DrawDisplayNameBTNS(pointspritebatch);
        }        



    }
}
