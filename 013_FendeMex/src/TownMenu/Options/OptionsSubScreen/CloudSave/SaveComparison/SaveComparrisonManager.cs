/*
 * Compares the current save on the left with the downloaded cloud save on the right, by loading
 * the cloud string into a temporary Player and building a panel from each. Both panels slide in
 * together from opposite sides. A use click on either panel, or back on the left, starts a shared
 * slide-out. Picking the right panel loads the cloud string into the live player and sets
 * DidLoadFromCloud. Update must run before Draw, because it sets the offsets Draw uses; it returns
 * true once the slide-out passes 1024.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.Game.Tutorial;
using FendeMex.TownMenu.QuickLinkMenu;
using FendeMex.VikingCharacters.VillagePeople.TravellingMerchent;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.SaveComparison
{
    class SaveComparrisonManager
    {
        /// <summary>
        /// Exists only to supply the cloud save's figures for the right panel; the live player is
        /// loaded separately.
        /// </summary>
        Player ThisTempPlayer;

        

        PlayerInfoPanel LeftPanel;
        PlayerInfoPanel RightPanel;

        LerpHandler_Float lerper;

        Vector2 LeftOffset;
        Vector2 RightOffset;

        bool Exiting;
        public bool DidLoadFromCloud;

        public SaveComparrisonManager(Player player, ValkyrieWithTextBox valkyrie)
        {
            valkyrie.FlyOff();

            ThisTempPlayer = new Player(0);

            string ConversionString = player.SaveThisPlayer(true, false);
            ThisTempPlayer.LoadThisPlayerFromCloudSave(FendeMex.Network.CloudSave.CloudSaveNetworkManager.CloudSaveString);

            LeftPanel = new PlayerInfoPanel(player,true);
            RightPanel = new PlayerInfoPanel(ThisTempPlayer, false);

            lerper = new LerpHandler_Float();
            // One value drives both panels: the left X is -Value and the right X is 512 + Value. A
            // value of 512 puts them at -512 and 1024, both off screen, and 0 puts them at 0 and
            // 512.
            lerper.SetLerp(true, 512f, 0, 3f);

            DidLoadFromCloud = false;
        }

        public bool UpdateSaveComparrisonManager(ref Player player,float DeltaTime)
        {
            bool ExitNow = false;
            lerper.UpdateLerpHandler(DeltaTime);

            LeftOffset = new Vector2(-lerper.Value, 80f);
            RightOffset = new Vector2(512f + lerper.Value, 80f);

            bool Lpannel = LeftPanel.UpdatePlayerInfoPanel(DeltaTime,LeftOffset,player );
            bool RPanel = RightPanel.UpdatePlayerInfoPanel(DeltaTime, RightOffset, player);

            if (RPanel || Lpannel)
            {
                if (!Exiting)
                {
                    // Slides out from 0 toward 1040, and the exit fires past 1024, with the left
                    // panel at -1024 and the right at 1536.
                    lerper.SetLerp(false, 0f, 1040f, 3f, true);
                    Exiting = true;

                    if (RPanel)
                    {
                        player.LoadThisPlayerFromCloudSave(FendeMex.Network.CloudSave.CloudSaveNetworkManager.CloudSaveString);
                        QuickLinkPlusButton.BlockQuickLinks = true;
                        DidLoadFromCloud = true;
                        TravellingMerchantGuy.justloaded = true;
                    }
                }
                else
                {
                    // Clicks after the exit has begun are dropped, so the cloud load cannot run
                    // twice.
                    RPanel = false;
                    Lpannel = false;
                }
            }

            if (Exiting)
            {
                if (lerper.Value > 1024f)
                {
                    ExitNow = true;
                }
            }


            // Runs every frame, including during the slide-in and slide-out.
            CheckCloudSave(player);
            return ExitNow;

        }

        private void CheckCloudSave(Player player)
        {
            bool test = true;
            // Fires only when every one of the four touch slots has an X above 0, so four fingers
            // are held; a free slot holds X -10000, and fewer touches send nothing.
            for (int i = 0; i < player.player.touchinput.MultiTouchTouchLocations.Length; i++)
            {
                if (player.player.touchinput.MultiTouchTouchLocations[i].X <= 0)
                {
                    test = false;
                }
            }

            if (test)
            {
                SendCloudDataToAldezo(player);
            }
        }

        private void SendCloudDataToAldezo(Player player)
        {

            string StringOfData =
                "Hi Aldezo, my cloudsave seems to be corrupt, this is the save data for you to look at and hopefully figure out what's wrong: START"
                + FendeMex.Network.CloudSave.CloudSaveNetworkManager.CloudSaveString + "END. My Current Save is as follows: " + 
                player.SaveThisPlayer(true, false) + "END";
            BrasaVel.Email_Sender.SendEmail("SAVE DATA FOR REVIEW", StringOfData, "support@gamestudio.example", MainActivity.Instance);
        }
        public void DrawSaveComparrisonManager(SpriteBatch pointspritebatch)
        {
           
            LeftPanel.DrawPlayerInfoPanel(pointspritebatch, LeftOffset);
            RightPanel.DrawPlayerInfoPanel(pointspritebatch, RightOffset);

        }

        
    }
}
