/*
 * Runs the stamina reward screen: constructing it grants the ad stamina to the player, then builds
 * the background, title, description, stamina bar and OK button from the result. Each update
 * advances one vertical lerp whose value becomes the shared Y offset for every part, so the screen
 * slides as one piece. Once OK is clicked the lerp is set again toward -1000, and the update
 * returns true when the offset passes -800, telling the caller the screen is done.
 */
using SEngine.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.Adverrtising.StaminaRewardScreen
{
    class StaminaRewardScreenManager
    {
        Gashapon.GachaRevealScreen.GachaRevealBG gachaBG;
        SEngine.LerpHandler_Float lerper;
        Vector2 Offset;
        TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic.StaminaBar staminabar;

        //Congratulations bit.
        SEngine.GameObject Textobject;
        string TextToDraw;

        StaminaDescrioptionPargaraph staminadescription;

        OKBtnManger okbutton;

        bool Exiting;

        public StaminaRewardScreenManager(Player player)
        {
            gachaBG = new Gashapon.GachaRevealScreen.GachaRevealBG(Gashapon.BlackHandGachaGenerator.RarityDropType.Rare);

           int AmmountToGoveWithoutCap;
         // Stamina is granted here, so each new instance grants it again; the granted and uncapped
         // amounts drive the paragraph wording and the bar.
         int StaminaGiven = player.stam.AddStaminaFromAd(player, out AmmountToGoveWithoutCap);

            TextToDraw = "STAMINA BONUS!";
            staminadescription = new StaminaDescrioptionPargaraph(StaminaGiven, AmmountToGoveWithoutCap);

            

            lerper = new SEngine.LerpHandler_Float();
            lerper.SetLerp(true, -768, 0, 3);
            // Seeds the offset so a Draw before the first Update already uses the lerper's
            // starting value.
            Offset = new Vector2(0, lerper.Value);

            staminabar = new TownMenu.MapViewer.Waves.Icons.SummaryScreen.Generic.StaminaBar(player, 0);
            staminabar.Location = new Vector2(512f, 400);
            staminabar.SetForStaminaBonusScreen(StaminaGiven);

            Textobject = new SEngine.GameObject();
            Textobject.scale = AssetContainer.TextScaleSix;
            Textobject.SetAllColours(GenericUI.ColourData.GoldTextColour);
            Textobject.vLocation = new Vector2(512f, 100f);

            okbutton = new OKBtnManger();
            Exiting = false;
        }

        public bool UpdateStaminaRewardScreenManager(float DeltaTime, Player player)
        {
            bool Return = false;
            lerper.UpdateLerpHandler(DeltaTime);
            Offset = new Vector2(0, lerper.Value);

            staminabar.UpdateStaminaBar(DeltaTime, player);
            staminadescription.UpdateStaminaDescrioptionPargaraph(DeltaTime);
            // The Exiting check starts the exit lerp only on the first click; later clicks are
            // ignored.
            if (okbutton.UpdateOKBtnManger(DeltaTime, Offset, player) && Exiting == false)
            {
                Exiting = true;
                lerper.SetLerp(false, 0, -1000, 3, true);
            }
            if (Exiting == true)
            {
                // -800 is crossed before the value reaches -1000, so the screen reports done
                // without waiting for the lerp's last stretch.
                if ( lerper.Value < -800)
                {
                    Return = true;
                }
            }

            return Return;
        }

        public void DrawStaminaRewardScreenManager(SpriteBatch pointspritebatch)
        {
            // The background is drawn first and the button last, with the title, paragraph and bar
            // in between.
            gachaBG.DrawGachaRevealBG(pointspritebatch, Offset);
            SEngine.TextFunctions.DrawJustifiedText(
              TextToDraw,
              Textobject.scale,
              Textobject.vLocation + Offset,
              Textobject.GetColour(),
              Textobject.fAlpha,
              AssetContainer.PixelFont, pointspritebatch, true, true);

            staminadescription.DrawStaminaDescrioptionPargaraph(
                pointspritebatch,
                Offset);

            staminabar.DrawStaminaBar(pointspritebatch, Offset, true);
            okbutton.DrawOKBtnManger(pointspritebatch, Offset);
        }
    }
}
