/*
 * Fills static tables of pixel rectangles and Vector2 values for a whale enemy's attack. Each part
 * (body, mouth, armor, harness) has a start and a finish list. Every table is static, so
 * constructing the first WhaleData fills them and later instances share the same lists. Each list
 * is filled in frame order. The rectangles follow grids where each cell begins one pixel past the
 * end of the previous cell, both across a row and down to the next row.
 */
namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Whale
{
    using Microsoft.Xna.Framework;

    using System.Collections.Generic;

    /// <summary>
    /// Holds no instance state. The constructor only makes sure the shared static lists exist, so
    /// the object exists just to trigger that setup.
    /// </summary>
    class WhaleData
    {
        /// <summary>
        /// Body frames for the start phase: two rows of four 240x174 cells.
        /// </summary>
        public static List<Rectangle> m_AttackAnimation;
        /// <summary>
        /// Body frames for the finish phase: three rows of 276x172 cells, with only two cells in
        /// the last row.
        /// </summary>
        public static List<Rectangle> m_AttackAnimationFinish;

        /// <summary>
        /// Mouth rectangles for the start phase. Positions with no mouth piece hold
        /// Rectangle.Empty, so the list still has one entry per frame.
        /// </summary>
        public static List<Rectangle> WhaleAttackMouthRectsStart;
        public static List<Rectangle> WhaleAttackMouthRectsFinish;

        /// <summary>
        /// Armor rectangles. Later positions repeat the last real cell, so the armor holds its
        /// final pose while the body keeps animating.
        /// </summary>
        public static List<Rectangle> WhaleArmorRectsStart;
        public static List<Rectangle> WhaleArmorRectsFinish;

        /// <summary>
        /// Harness rectangles, filled in the same frame order as the other lists.
        /// </summary>
        public static List<Rectangle> WhaleHarnessRectsStart;
        public static List<Rectangle> WhaleHarnessRectsFinish;

        //AYYY DRAW ORGSSSSSS

        public static List<Vector2> WhaleAttackMouthDrawOrgStart;
        /// <summary>
        /// Vector2 values for the mouth, one per position in the mouth lists, with Vector2.Zero
        /// wherever the mouth rectangle is empty.
        /// </summary>
        public static List<Vector2> WhaleAttackMouthDrawOrgFinish;

        public static List<Vector2> WhaleArmorDrawOrgStart;
        public static List<Vector2> WhaleArmorDrawOrgFinish;

        public static List<Vector2> WhaleHarnessDrawOrgStart;
        public static List<Vector2> WhaleHarnessDrawOrgFinish;

        /// <summary>
        /// Each block runs only while its field is still null. Repeated construction leaves
        /// already-filled lists as they are instead of appending duplicates. Any caller that
        /// changes a list changes it for every whale, because the lists are shared.
        /// </summary>
        public WhaleData()
        {
            // Static fields start as null, so only the first construction takes this branch.
            if (m_AttackAnimation == null)
            {
                m_AttackAnimation = new List<Rectangle>();
                m_AttackAnimation.Add(new Rectangle(0, 0, 240, 174));
                // The x values step by 241, which is the 240 width plus a one-pixel gap: 0, 241,
                // 482, 723.
                m_AttackAnimation.Add(new Rectangle(241, 0, 240, 174));
                m_AttackAnimation.Add(new Rectangle(482, 0, 240, 174));
                m_AttackAnimation.Add(new Rectangle(723, 0, 240, 174));
                // The second row starts at y 175, which is the 174 height plus a one-pixel gap.
                m_AttackAnimation.Add(new Rectangle(0, 175, 240, 174));
                m_AttackAnimation.Add(new Rectangle(241, 175, 240, 174));
                m_AttackAnimation.Add(new Rectangle(482, 175, 240, 174));
                m_AttackAnimation.Add(new Rectangle(723, 175, 240, 174));
            }

            if (m_AttackAnimationFinish == null)
            {
                m_AttackAnimationFinish = new List<Rectangle>();
                // The finish frames begin at y 350, one pixel below the start grid's last row (175
                // + 174 = 349). The x values step by 277 (276 + 1).
                m_AttackAnimationFinish.Add(new Rectangle(0, 350, 276, 172));
                m_AttackAnimationFinish.Add(new Rectangle(277, 350, 276, 172));
                m_AttackAnimationFinish.Add(new Rectangle(554, 350, 276, 172));
                // The rows step by 173 (172 + 1): 350, 523, 696.
                m_AttackAnimationFinish.Add(new Rectangle(0, 523, 276, 172));
                m_AttackAnimationFinish.Add(new Rectangle(277, 523, 276, 172));
                m_AttackAnimationFinish.Add(new Rectangle(554, 523, 276, 172));
                m_AttackAnimationFinish.Add(new Rectangle(0, 696, 276, 172));
                m_AttackAnimationFinish.Add(new Rectangle(277, 696, 276, 172));
            }

            if (WhaleAttackMouthRectsStart == null)
            {
                WhaleAttackMouthRectsStart = new List<Rectangle>();
                WhaleAttackMouthRectsStart.Add(Rectangle.Empty);
                WhaleAttackMouthRectsStart.Add(Rectangle.Empty);
                WhaleAttackMouthRectsStart.Add(Rectangle.Empty);
                WhaleAttackMouthRectsStart.Add(Rectangle.Empty);
                WhaleAttackMouthRectsStart.Add(Rectangle.Empty);
                WhaleAttackMouthRectsStart.Add(Rectangle.Empty);
                WhaleAttackMouthRectsStart.Add(Rectangle.Empty);
                // Only the eighth start frame has a mouth cell. Its x of 831 lies one pixel past
                // the finish grid's right edge (554 + 276 = 830).
                WhaleAttackMouthRectsStart.Add(new Rectangle(831, 350, 102, 103));
            }

            if(WhaleAttackMouthDrawOrgStart == null)
            {
                WhaleAttackMouthDrawOrgStart = new List<Vector2>();
                WhaleAttackMouthDrawOrgStart.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgStart.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgStart.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgStart.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgStart.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgStart.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgStart.Add(Vector2.Zero);
                // Pairs with the eighth start mouth rectangle; the earlier positions stay at
                // Vector2.Zero.
                WhaleAttackMouthDrawOrgStart.Add(new Vector2(81, 105));
            }

            if (WhaleAttackMouthRectsFinish == null)
            {
                WhaleAttackMouthRectsFinish = new List<Rectangle>();
                // The first finish mouth cell repeats the start mouth's (81, 105) value beside it.
                // Its y of 454 is 350 + 103 + 1, directly under the start mouth cell.
                WhaleAttackMouthRectsFinish.Add(new Rectangle(831, 454, 101, 103));
                // The y of 558 follows the same rule (454 + 103 + 1). This cell is shorter, at 66
                // pixels.
                WhaleAttackMouthRectsFinish.Add(new Rectangle(831, 558, 114, 66));
                WhaleAttackMouthRectsFinish.Add(Rectangle.Empty);
                WhaleAttackMouthRectsFinish.Add(Rectangle.Empty);
                WhaleAttackMouthRectsFinish.Add(Rectangle.Empty);
                WhaleAttackMouthRectsFinish.Add(Rectangle.Empty);
                WhaleAttackMouthRectsFinish.Add(Rectangle.Empty);
                WhaleAttackMouthRectsFinish.Add(Rectangle.Empty);
            }

            if(WhaleAttackMouthDrawOrgFinish == null)
            {
                WhaleAttackMouthDrawOrgFinish = new List<Vector2>();
                WhaleAttackMouthDrawOrgFinish.Add(new Vector2(81, 105));
                WhaleAttackMouthDrawOrgFinish.Add(new Vector2(101, 68));
                WhaleAttackMouthDrawOrgFinish.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgFinish.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgFinish.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgFinish.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgFinish.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgFinish.Add(Vector2.Zero);
                WhaleAttackMouthDrawOrgFinish.Add(Vector2.Zero);
            }

            if (WhaleArmorRectsStart == null)
            {
                WhaleArmorRectsStart = new List<Rectangle>();
                // The armor cells step by 229 (228 + 1). These coordinates start again at 0, so
                // the armor grid is measured from its own origin rather than the body's.
                WhaleArmorRectsStart.Add(new Rectangle(0, 0, 228, 173));
                WhaleArmorRectsStart.Add(new Rectangle(229, 0, 228, 173));
                WhaleArmorRectsStart.Add(new Rectangle(458, 0, 228, 173));
                WhaleArmorRectsStart.Add(new Rectangle(687, 0, 228, 173));
                // Positions five through eight repeat the cell at x 687, so the armor freezes on
                // its fourth frame.
                WhaleArmorRectsStart.Add(new Rectangle(687, 0, 228, 173));
                WhaleArmorRectsStart.Add(new Rectangle(687, 0, 228, 173));
                WhaleArmorRectsStart.Add(new Rectangle(687, 0, 228, 173));
                WhaleArmorRectsStart.Add(new Rectangle(687, 0, 228, 173));
            }

            if(WhaleArmorDrawOrgStart == null)
            {
                WhaleArmorDrawOrgStart = new List<Vector2>();
                WhaleArmorDrawOrgStart.Add(new Vector2(120, 178));
                WhaleArmorDrawOrgStart.Add(new Vector2(118, 185));
            }

            if (WhaleArmorRectsFinish == null)
            {
                WhaleArmorRectsFinish = new List<Rectangle>();
                // The first finish cell is the same as the last start cell, so the armor does not
                // jump when the finish phase begins.
                WhaleArmorRectsFinish.Add(new Rectangle(687, 0, 228, 173));
                // The new cells begin at y 174 (173 + 1) and step by 208 (207 + 1) across the row.
                WhaleArmorRectsFinish.Add(new Rectangle(0, 174, 207, 149));
                WhaleArmorRectsFinish.Add(new Rectangle(208, 174, 207, 149));
                WhaleArmorRectsFinish.Add(new Rectangle(416, 174, 207, 149));
                WhaleArmorRectsFinish.Add(new Rectangle(624, 174, 207, 149));
                // The next row begins at y 324 (174 + 149 + 1). This cell repeats to fill the
                // remaining positions.
                WhaleArmorRectsFinish.Add(new Rectangle(0, 324, 207, 149));
                WhaleArmorRectsFinish.Add(new Rectangle(0, 324, 207, 149));
                WhaleArmorRectsFinish.Add(new Rectangle(0, 324, 207, 149));
                WhaleArmorRectsFinish.Add(new Rectangle(0, 324, 207, 149));
            }

            if(WhaleArmorDrawOrgFinish == null)
            {
                WhaleArmorDrawOrgFinish = new List<Vector2>();
                // The first value differs from the rest because it pairs with the larger 228x173
                // carry-over cell. The later values match the 207x149 cells.
                WhaleArmorDrawOrgFinish.Add(new Vector2(123, 180));
                WhaleArmorDrawOrgFinish.Add(new Vector2(128, 155));
                WhaleArmorDrawOrgFinish.Add(new Vector2(128, 155));
                WhaleArmorDrawOrgFinish.Add(new Vector2(128, 155));
                WhaleArmorDrawOrgFinish.Add(new Vector2(128, 155));
                WhaleArmorDrawOrgFinish.Add(new Vector2(125, 155));
                WhaleArmorDrawOrgFinish.Add(new Vector2(125, 155));
                WhaleArmorDrawOrgFinish.Add(new Vector2(125, 155));
                WhaleArmorDrawOrgFinish.Add(new Vector2(125, 155));
            }

            if(WhaleHarnessRectsStart == null)
            {
                WhaleHarnessRectsStart = new List<Rectangle>();
                // The harness cells sit at y 869, one pixel below the finish body grid's last row
                // (696 + 172 = 868). The x values step by 91 (90 + 1).
                WhaleHarnessRectsStart.Add(new Rectangle(0, 869, 90, 56));
                WhaleHarnessRectsStart.Add(new Rectangle(91, 869, 90, 56));
                WhaleHarnessRectsStart.Add(new Rectangle(182, 869, 90, 56));
                // After three frames the harness has no cell, so the remaining start positions
                // hold Rectangle.Empty.
                WhaleHarnessRectsStart.Add(Rectangle.Empty);
                WhaleHarnessRectsStart.Add(Rectangle.Empty);
                WhaleHarnessRectsStart.Add(Rectangle.Empty);
                WhaleHarnessRectsStart.Add(Rectangle.Empty);
                WhaleHarnessRectsStart.Add(Rectangle.Empty);
            }

            if (WhaleHarnessDrawOrgStart == null)
            {
                WhaleHarnessDrawOrgStart = new List<Vector2>();
                // The same value fills every position, so the harness keeps one fixed offset
                // throughout the start phase.
                WhaleHarnessDrawOrgStart.Add(new Vector2(15, 105));
                WhaleHarnessDrawOrgStart.Add(new Vector2(15, 105));
                WhaleHarnessDrawOrgStart.Add(new Vector2(15, 105));
                WhaleHarnessDrawOrgStart.Add(new Vector2(15, 105));
                WhaleHarnessDrawOrgStart.Add(new Vector2(15, 105));
                WhaleHarnessDrawOrgStart.Add(new Vector2(15, 105));
                WhaleHarnessDrawOrgStart.Add(new Vector2(15, 105));
                WhaleHarnessDrawOrgStart.Add(new Vector2(15, 105));
            }

            if(WhaleHarnessRectsFinish == null)
            {
                WhaleHarnessRectsFinish = new List<Rectangle>();
                WhaleHarnessRectsFinish.Add(Rectangle.Empty);
                // The finish harness is empty on the first frame and then steps across its row by
                // 93 (92 + 1).
                WhaleHarnessRectsFinish.Add(new Rectangle(0, 961, 92, 63));
                WhaleHarnessRectsFinish.Add(new Rectangle(93, 961, 92, 63));
                WhaleHarnessRectsFinish.Add(new Rectangle(186, 961, 92, 63));
                WhaleHarnessRectsFinish.Add(new Rectangle(279, 961, 92, 63));
                WhaleHarnessRectsFinish.Add(new Rectangle(372, 961, 92, 63));
                // The cell at x 372 repeats, so the harness holds its last pose to the end of the
                // list.
                WhaleHarnessRectsFinish.Add(new Rectangle(372, 961, 92, 63));
                WhaleHarnessRectsFinish.Add(new Rectangle(372, 961, 92, 63));
            }

            if(WhaleHarnessDrawOrgFinish == null)
            {
                WhaleHarnessDrawOrgFinish = new List<Vector2>();
                // As in the start phase, a single repeated value serves every finish harness
                // frame.
                WhaleHarnessDrawOrgFinish.Add(new Vector2(17, 107));
                WhaleHarnessDrawOrgFinish.Add(new Vector2(17, 107));
                WhaleHarnessDrawOrgFinish.Add(new Vector2(17, 107));
                WhaleHarnessDrawOrgFinish.Add(new Vector2(17, 107));
                WhaleHarnessDrawOrgFinish.Add(new Vector2(17, 107));
                WhaleHarnessDrawOrgFinish.Add(new Vector2(17, 107));
                WhaleHarnessDrawOrgFinish.Add(new Vector2(17, 107));
                WhaleHarnessDrawOrgFinish.Add(new Vector2(17, 107));
            }
        }
    }
}
