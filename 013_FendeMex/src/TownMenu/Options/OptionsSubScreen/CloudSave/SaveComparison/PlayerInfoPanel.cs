/*
 * Builds one column of the save comparison from a single Player: a background, stat lines, loot
 * counts, hero and weapon totals, and a use button. Drawing runs the pieces in order and passes
 * one Offset by ref, so each piece moves Offset.Y down for the next one; the background and the
 * button reset Y for themselves. Updating returns true when the use button is clicked, or, on the
 * left panel only, when back is tapped.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.GenericUI;
using FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.SaveComparison.PlayerInfoPieces;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.CloudSave.SaveComparison
{
    class PlayerInfoPanel
    {
        DaysCheckedIn dayscheckedin;
        PlayerInfoLoot lootinfo;
        ItemBackground itembg;
        TotalHeroes totalheroes;
        UseButton usebutton;
        public PlayerInfoPanel(Player player,bool _IsLeft)
        {
            IsLeft = _IsLeft;
            itembg = new ItemBackground(IsLeft);

            dayscheckedin = new DaysCheckedIn(player,IsLeft);
            lootinfo = new PlayerInfoLoot(player);
            usebutton = new UseButton(IsLeft);
            totalheroes = new TotalHeroes(player);
        }
        bool IsLeft;
        public bool UpdatePlayerInfoPanel(float DeltaTime, Vector2 Offset, Player player)
        {
            lootinfo.UpdatePlayerInfoLoot(DeltaTime);

            bool TouchedBackBTN = usebutton.UpdateUseButton(player, Offset);

            // Only the left panel takes the back input, so one tap is not counted by both panels.
            if (player.inputmap.BackTapped && IsLeft)
            {
                player.inputmap.ConsumBackButton();
                TouchedBackBTN = true;
            }

            return TouchedBackBTN;
        }
        public void DrawPlayerInfoPanel(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            
            itembg.DrawItemBackground(Offset, pointspritebatch);
            dayscheckedin.DrawDaysCheckedIn(ref Offset, pointspritebatch);
            lootinfo.DrawPlayerInfoLoot(pointspritebatch, ref Offset);
            totalheroes.DrawTotalHeroes(ref Offset, pointspritebatch);
            usebutton.DrawUseButton(pointspritebatch,Offset);
        }

        
    }
}
