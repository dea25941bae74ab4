/*
 * Opens a cloud save dialogue through GPGS_CloudSave at construction, passing a descriptor of
 * raids, PVP battles and hack silver and a time-based file name. It then polls the dialogue on
 * each update. When the dialogue reports done, it copies whether a save loaded, and the returned
 * string, into public fields for the caller, and sets success or failure text on the Valkyrie. The
 * back button slides in from the right and takes input only at rest. Leaving flies the Valkyrie
 * off and returns true once the slide passes 1024.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.Game.Tutorial;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.Save_Or_Load;
using FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.SpringCenterCloudSave
{
    class SC_CloudManager
    {
        Vector2 LetOffset;

        LerpHandler_Float lerper;
        MessageOnlySubScreen messagescreen;

        public bool DidLoadFromCloud;
        public string NewCloudSaveString;

        public SC_CloudManager(Player player, ValkyrieWithTextBox valkyrie)
        {
            valkyrie.SetNewText(string.Format(SEngine.Localization.Localization.GetText(1725), SaveOrLoadButton.GetCloudPlatform()), PixelCharacter.Speech.SpeechDirection.None);

            lerper = new LerpHandler_Float();
            // Starts at X 1024, off the right edge, and slides to 0.
            lerper.SetLerp(true, 1024, 0f, 3f);

            GCxloudsave = new GPGS_CloudSave();
            GCxloudsave.OpenCloudSaveDialogue(player, GetSaveDescriptor(player), GetSaveFileName());

            backbrn = ButtonGetter.GetBackButton();

            ManageBTN = new UITextButton(SEngine.Localization.Localization.GetText(738), 1f);
            ManageBTN.vLocation = new Vector2(900f, ManageBTN.vLocation.Y);

            Exiting = false;
        }

        /// <summary>
        /// Joins day, month, year, hour and second after "SAVE" with underscores. Minutes are left
        /// out and numbers are not zero-padded.
        /// </summary>
        private static string GetSaveFileName()
        {
            string NewID = "SAVE" + System.DateTime.Now.Day.ToString() + "_" + System.DateTime.Now.Month.ToString() + "_" + System.DateTime.Now.Year.ToString()+"_"+System.DateTime.Now.Hour.ToString()+"_"+System.DateTime.Now.Second.ToString()   ;
            return NewID;
        }

        private static string GetSaveDescriptor(Player player)
        {
            string text = player.stats.TotalRaidsAttempted.ToString()+
                " RAIDS, "+
                player.stats.PVPBattlesTotal.ToString()+
                " PVP BATTLES "+
                player.inventory.Gipc(true).ToString()+
                " HACK SILVER";

            return text;
        }

        GPGS_CloudSave GCxloudsave;

        UITextButton backbrn;
        UITextButton ManageBTN;
        bool Exiting;
        public bool UpdateSC_CloudManager(float DeltaTime, Player player, ValkyrieWithTextBox valkyrie)
        {
            bool ExitNow = false;

            lerper.UpdateLerpHandler(DeltaTime);
            LetOffset = new Vector2(lerper.Value, 0f);
            bool NewText = false;
           

            {
                // Polled every frame, even during the slide-out; the fields are overwritten
                // whenever the check returns true.
                bool Has = GCxloudsave.CheckCloudSaveDislogueStatus(DeltaTime);

                if (Has)
                {
                    DidLoadFromCloud = GCxloudsave.HasLoadedSave;
                    NewCloudSaveString = GCxloudsave.SaveStringReturned;
                    if (DidLoadFromCloud)
                    {
                        valkyrie.SetNewText(SEngine.Localization.Localization.GetText(1727), PixelCharacter.Speech.SpeechDirection.None);
                    }
                    else
                    {
                        // A zero-length download gets a fixed English message, while other
                        // failures use localized text.
                        if (GCxloudsave.LoadError_StringLengthZero)
                        {
                            valkyrie.SetNewText("DOWNLOAD FAILED...DUE TO MYSTERY", PixelCharacter.Speech.SpeechDirection.None);
                        }
                        else
                        {
                            valkyrie.SetNewText(SEngine.Localization.Localization.GetText(1728), PixelCharacter.Speech.SpeechDirection.None);
                        }
                    }
                }
            }

            bool TouchedBackBTN = false;

            if (lerper.Value == 0f)
            {
                TouchedBackBTN = backbrn.IsClicked(player.player.touchinput, Vector2.Zero, 0, 0, false);

                if (player.inputmap.BackTapped)
                {
                    TouchedBackBTN = true;
                }

                // While the button is at rest, BackTapped is cleared every frame, so a back tap is
                // used up here and not seen by anything else.
                player.inputmap.BackTapped = false;
            }

            // Exiting keeps the slide from restarting; it runs from 0 toward 1040, and the exit
            // fires past 1024.
            if (TouchedBackBTN && !Exiting)
            {
                
                Exiting = true;
                lerper.SetLerp(false, 0f, 1040f, 3f);
                valkyrie.FlyOff();
            }

            if (Exiting)
            {
                if (lerper.Value > 1024f)
                {
                    ExitNow = true;
                }
            }

            return ExitNow;
        }
         
        public void DrawSC_CloudManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            backbrn.DrawButton(pointspritebatch, new Vector2(lerper.Value, 0), 1f);
        }
        
    }
}
