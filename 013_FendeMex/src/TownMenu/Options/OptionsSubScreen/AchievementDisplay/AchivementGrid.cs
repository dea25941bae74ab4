/*
 * Builds one AchievementIcon for each achievement status, in status order, and keeps them in a
 * list. Update and draw are forwarded to every icon, with a fixed origin of (100, 100) added to
 * the caller's offset. The list index equals the status index, which ResetStatuses and the
 * selection result both rely on.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay {
    class AchivementGrid {

       /// <summary>
       /// Its indices match the player's status array, because icons are added in status order.
       /// </summary>
       private List<AchievementIcon> achievementicons;

        Vector2 Origin;

        public AchivementGrid(Player player) {

            // The origin is added to every offset passed to the icons, for both hit tests and
            // drawing.
            this.Origin = new Vector2(100, 100); ;

            this.achievementicons = new List<AchievementIcon>();

            int numberofachievemnts = player.achievements.achievemnts_Statuses.Length;

            int index = 0;

                // Row count is ceil(n / 4) and each row holds up to 8 columns. The index check
                // stops making icons once every status has one. Example: 20 statuses gives 5 rows;
                // icons fill rows 0 and 1 and four cells of row 2, and the remaining passes create
                // nothing.
                int yamount = (int)Math.Ceiling(numberofachievemnts / 4f);
            for (int y = 0; y < yamount; ++y) {
                for (int x = 0; x < 8; ++x) {
                    if (index < player.achievements.achievemnts_Statuses.Length) {
                        AchievementIcon tempachievementicon = new AchievementIcon(x, y,player.achievements.achievemnts_Statuses[index],index);
                        this.achievementicons.Add(tempachievementicon);
                        index++;
                    }
                }
            }
            
        }

        /// <summary>
        /// Only turns flashers off. It looks icons up by status index, so the list must be as long
        /// as the status array.
        /// </summary>
        public void ResetStatuses(Player player) {
            for (int index = 0; index < player.achievements.achievemnts_Statuses.Length; index++) {
                if (player.achievements.achievemnts_Statuses[index].rewardclaimed) {
                    this.achievementicons[index].DectivateFlshingExclaim();
                }
            }
        }

        /// <summary>
        /// Returns the index of the last icon hit this frame, or -1 if none. A hit icon clears the
        /// tap, so later icons do not see it.
        /// </summary>
        public int UpdateAchivementGrid(Player player, float DeltaTime, Vector2 Offset) {
            int SelectedIndex = -1;

            for (int i = 0; i < this.achievementicons.Count; ++i) {
                bool Selected = achievementicons[i].UpdateAchievementIcon(Origin + Offset, player);

                if(Selected) {
                    SelectedIndex = i;
                }
            }

            return SelectedIndex;
        }

        public void DrawAchivementGrid(SpriteBatch pointspritebatch, Vector2 Offset) {
            for (int i = 0; i < achievementicons.Count; ++i) {
                this.achievementicons[i].DrawAchievementIcon(pointspritebatch,Origin + Offset);
            }
        }
    }
}
