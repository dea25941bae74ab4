/*
 * Draws one AchievementIcon for the chosen achievement at a fixed (200, 200) added to the caller's
 * offset. DisableClaim switches off the icon's flashing marker after a claim, and the update
 * method does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay.AchievementsSubSCreen
{
    class CheeveconDisplay
    {

        AchievementIcon icon;
        Vector2 Position;
        public CheeveconDisplay(int CheveIndex,Player player)
        {
            icon = new AchievementIcon(0, 0, player.achievements.achievemnts_Statuses[CheveIndex], CheveIndex);

            Position = new Vector2(200, 200);
        }

        public void DisableClaim()
        {
            icon.DectivateFlshingExclaim();
        }
        public void UpdateCheeveconDisplay()
        {

        }
    
        public void DrawCheeveconDisplay(SpriteBatch pointspritebatch,Vector2 Offset)
        {
            icon.DrawAchievementIcon(pointspritebatch, Offset + Position);
        }
    }
}
