using Microsoft.Xna.Framework;
using FendeMex.Game.Tutorial;
using Localization = SEngine.Localization;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.Save_Or_Load
{
    /// <summary>
    /// Thin wrapper that shows the save-or-load prompt and forwards updates to the buttons.
    /// </summary>
    class SaveOfLoadScreenManager
    {
        SaveOrLoadButton savebuttons;
        public bool ExitNow;

        public SaveOfLoadScreenManager(ValkyrieWithTextBox valkyriewithtextbox)
        {
            savebuttons = new SaveOrLoadButton();
            valkyriewithtextbox.SetTargetAndText(SEngine.Localization.Localization.GetText(1745), PixelCharacter.Speech.SpeechDirection.None, new Vector2(100, 0), new Vector2(100, 200));
        }

        public bool UpdateSaveOfLoadScreenManager(Player player, float DeltaTime)
        {
            bool TouchedbackorHome;
            bool test, testload;

            // Which button was touched does not matter here; the next state is set inside the
            // buttons, which read both out values back, so each has its own variable.
            TouchedbackorHome = savebuttons.UpdateSaveOrLoadButton(out test,out testload, player, DeltaTime, ref ExitNow);
            return TouchedbackorHome;
        }
        public void DrawSaveOfLoadScreenManager(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {
            savebuttons.DrawSaveOrLoadButton(pointspritebatch);

        }

        
    }
}
