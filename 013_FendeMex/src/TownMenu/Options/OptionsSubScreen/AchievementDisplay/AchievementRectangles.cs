/*
 * Maps each achievement type to a 32×32 source rectangle on the icon sprite sheet. Cells sit in
 * two rows, at y = 194 and y = 227, which is 33 pixels lower. Within a row, x steps by 33, a
 * 32-pixel cell plus a 1-pixel gap. Any type without a case gets the 1×1 rectangle at the origin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex.TownMenu.Options.OptionsSubScreen.AchievementDisplay {
    /// <summary>
    /// Holds no state; its only member is the static lookup below.
    /// </summary>
    class AchievementRectangles {

        /// <summary>
        /// Called once for each AchievementIcon as it is built, with the icon's grid index cast to
        /// this enum. The overlay of a locked icon copies the same rectangle.
        /// </summary>
        internal static Rectangle GetDrawRectForAchievement(ACHIEVEMENT_TYPE achievement) {
            // Default for any type without a case below. The tile then draws as a single 1×1 pixel
            // scaled up, rather than failing.
            Rectangle rect = new Rectangle(0, 0, 1, 1);

            switch(achievement) {
                // The first row starts at x = 0. Each next case adds 33, so the third cell,
                // hasBuiltTheFifthBoat, is at 2 × 33 = 66.
                case ACHIEVEMENT_TYPE.hasBuiltTheSecondBoat:
                    rect = new Rectangle(0, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.hasBuiltTheThirdBoat:
                    rect = new Rectangle(33, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.hasBuiltTheFifthBoat:
                    rect = new Rectangle(66, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.hasBuiltTheTenthBoat:
                    rect = new Rectangle(99, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasMetMaria:
                    rect = new Rectangle(132, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasMetMariaFiftyTimes:
                    rect = new Rectangle(165, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasCheckedInOn10DifferentDays:
                    rect = new Rectangle(198, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasCheckedInOn25DifferentDays:
                    rect = new Rectangle(231, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.hasCheckedInOn50DifferentDays:
                    rect = new Rectangle(264, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.hasCheckedInOn100DifferentDays:
                    rect = new Rectangle(297, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.hasBeatenWave5:
                    rect = new Rectangle(330, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.hasBeatenWave15:
                    rect = new Rectangle(363, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasReachedTheSecondJourney:
                    rect = new Rectangle(396, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasReachedTheThrirdJourney:
                    rect = new Rectangle(429, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasReachedBuiltTheTownStatue:
                    rect = new Rectangle(462, 194, 32, 32);
                    break;
                // Row one continues on the same 33-pixel step; this is its sixteenth cell, 15 × 33
                // = 495.
                case ACHIEVEMENT_TYPE.HasUnlocked10Heroes:
                    rect = new Rectangle(495, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasUnlocked40Heroes:
                    rect = new Rectangle(528, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasLevelledUpAHero:
                    rect = new Rectangle(561, 194, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasLevelledUpAHeroToLevel5:
                    rect = new Rectangle(594, 194, 32, 32);
                    break;
                // This is the twentieth and last cell of the first row, at 19 × 33 = 627; it ends
                // at x = 659.
                case ACHIEVEMENT_TYPE.hasCollected10UniqueWeapons:
                    rect = new Rectangle(627, 194, 32, 32);
                    break;
                // The second row starts again at x = 0 on y = 227, which is 194 + 33, keeping the
                // same 1-pixel gap under the first row.
                case ACHIEVEMENT_TYPE.hasCollected50UniqueWeapons:
                    rect = new Rectangle(0, 227, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasForgedAWeapon:
                    rect = new Rectangle(33, 227, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasForgedAweaponToMaximimLevel:
                    rect = new Rectangle(66, 227, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasForgedTenWeapons:
                    rect = new Rectangle(99, 227, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasForgedOneHundredWeapons:
                    rect = new Rectangle(132, 227, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasForgedOneThousandWeapons:
                    rect = new Rectangle(165, 227, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasDestroyedafriendsrelic:
                    rect = new Rectangle(198, 227, 32, 32);
                    break;
                case ACHIEVEMENT_TYPE.HasDestroyedTenfriendsrelics:
                    rect = new Rectangle(231, 227, 32, 32);
                    break;
                // This is the ninth cell of the second row, 8 × 33 = 264, and the last case. Any
                // enum value after it falls back to the default rectangle.
                case ACHIEVEMENT_TYPE.Secret_HasShownMercy:
                    rect = new Rectangle(264, 227, 32, 32);
                    break;
            }

            return rect;
        }
    }
}
