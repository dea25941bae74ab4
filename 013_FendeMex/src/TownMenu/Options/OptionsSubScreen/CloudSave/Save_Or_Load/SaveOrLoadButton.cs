/*
 * Lays out the cloud save menu: save, load and, when the sign-in flag is set, a platform cloud
 * save button, plus a back button. All of them slide in from -1024 on one lerp. Update reports
 * clicks through out parameters, stores the chosen next state on CloudSaveManager, starts the
 * slide-out and sets ExitNow by ref once it passes -600. Its return value is true only for back.
 * Draw uses the same value, so the stacked buttons move along Y while back moves along X.
 */
using Microsoft.Xna.Framework;
using SEngine;
using FendeMex.GenericUI;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.Save_Or_Load
{
    class SaveOrLoadButton
    {
        UITextButton SaveToCloudButton;
        UITextButton LoadFromCloudButton;
        UITextButton GamCentreCloudSave;

        LerpHandler_Float lerper;
        UITextButton BackButton;

        bool Exiting;
        bool UseSpringCenterCLoudSave;
        
        /// <summary>
        /// Returns localized platform text, used here in the platform button label and also by
        /// SC_CloudManager's message.
        /// </summary>
        internal static string GetCloudPlatform()
        {
            string text = SEngine.Localization.Localization.GetText(1742);
            return text;
        }

        public SaveOrLoadButton()
        {
            // With the flag, three buttons sit 110 apart from 320 (320, 430, 540); without it, two
            // sit at 380 and 550.
            float YScroll = 170f;

            float YStart = 380f;
            if (FlagSettings.UseSpringCentreSignIn)
            {
                YScroll = 110f;
                YStart = 320;
            }

            
            

            SaveToCloudButton = new UITextButton("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX",0.6666f);
            SaveToCloudButton.SetText(SEngine.Localization.Localization.GetText(1743));
            LoadFromCloudButton = new UITextButton("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 0.6666f);
            LoadFromCloudButton.SetText(SEngine.Localization.Localization.GetText(1744));

            SaveToCloudButton.vLocation = new Vector2(512, YStart);
            LoadFromCloudButton.vLocation = new Vector2(512, YStart + YScroll);

            GamCentreCloudSave = new UITextButton("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 0.6666f);

            GamCentreCloudSave.vLocation = new Vector2(512, YStart + YScroll + YScroll);
            GamCentreCloudSave.SetText(SEngine.Localization.Localization.GetText(1399)+ GetCloudPlatform());

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, -1024f, 0, 3f);

            BackButton = ButtonGetter.GetBackButton();
            Exiting = false;
        }
        public bool UpdateSaveOrLoadButton(out bool TouchedSave,out bool TouchedLoad,Player player,float DeltaTme, ref bool ExitNow)
        {
          

            bool TouchedbackorHome = false;

            // The slide-in waits until the world origin's Y drops below -1000, but once exiting
            // the lerp advances regardless.
            if(Sengine.WorldOriginandScale.Y < -1000f ||  Exiting)
            {
                lerper.UpdateLerpHandler(DeltaTme);
            }


            // Buttons are hit-tested at the current slide offset, so they can respond before the
            // slide-in finishes.
            TouchedSave = SaveToCloudButton.IsClicked(player.player.touchinput, new Vector2(0, lerper.Value), 0f, 10f, false);

            TouchedLoad = LoadFromCloudButton.IsClicked(player.player.touchinput, new Vector2(0, lerper.Value), 0f, 10f, false);

            bool TouchedGameCentreCloudsave = false;

            if (FlagSettings.UseSpringCentreSignIn)
            {
                TouchedGameCentreCloudsave = GamCentreCloudSave.IsClicked(player.player.touchinput, new Vector2(0, lerper.Value), 0f, 10f, false);
            }

            TouchedbackorHome = BackButton.IsClicked(player.player.touchinput, new Vector2(lerper.Value, 0), 0f, 0f, false);

            if (player.inputmap.BackTapped)
            {
                player.inputmap.ConsumBackButton();
                TouchedbackorHome = true;
            }

            if (TouchedSave || TouchedLoad || TouchedGameCentreCloudsave ||TouchedbackorHome)
            {
                lerper.SetLerp(false, 0f, -1024f, 3f);
                Exiting = true;

                if (TouchedLoad)
                {
                    CloudSaveManager.nextcloudsavestate = CloudSaveState.ConfirmLoad;
                }

                // If several buttons are touched in one frame, the later assignments win: the
                // platform button beats save, and save beats load. Back alone leaves the state
                // unchanged.
                if (TouchedGameCentreCloudsave)
                {
                    CloudSaveManager.nextcloudsavestate = CloudSaveState.GC_CloudsaveSetUp;
                }
                else
                if (TouchedSave)
                {
                    CloudSaveManager.nextcloudsavestate = CloudSaveState.ConfirmSave;
                }
            }

            if (Exiting)
            {
                // -600 is reached before the lerp's end at -1024, so the screen exits while the
                // buttons are still moving.
                if (lerper.Value < -600f)
                {
                    ExitNow = true;
                }
            }

            return TouchedbackorHome;

        }
        
        public void DrawSaveOrLoadButton(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            SaveToCloudButton.DrawButton(pointspritebatch,new Vector2(0f, lerper.Value),1f);
            LoadFromCloudButton.DrawButton(pointspritebatch, new Vector2(0f, lerper.Value), 1f);

            if (FlagSettings.UseSpringCentreSignIn)
            {
                GamCentreCloudSave.DrawButton(pointspritebatch, new Vector2(0f, lerper.Value), 1f);
            }

            BackButton.DrawButton(pointspritebatch, new Vector2(lerper.Value, 0), 1f);
        }


        
    }
}
