/*
 * Wraps one StatusEntryBar row for a name choice, passing the row index through and flagging index
 * 0. Updatentry advances the bar and returns the bar's collision check against the player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FendeMex.Events.PreBattleDisplay.Status;
using FendeMex.Game.Tutorial;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.SignInScreen.DisplayName
{
    class NameButton
    {
        public StatusEntryBar entry;

        public NameButton(string Name, int Index)
        {
            entry = new StatusEntryBar(Index, Name,  Index == 0, 100, -1, 60);
        }

        public bool Updatentry(float DeltaTime, Player player)
        {
            entry.UpdateStatusEntryBar(DeltaTime);
            bool res = entry.CheckCollisionOnThisBar(player);
            return res;                       
        }

        public void Select(bool IsSelect)
        {
            entry.Select(IsSelect);
        }

        public void Drawentry(SpriteBatch pointspritebatch, Vector2 Offset)
        {
            entry.DrawStatusEntryBar(pointspritebatch, Offset);
        }
    }
}
