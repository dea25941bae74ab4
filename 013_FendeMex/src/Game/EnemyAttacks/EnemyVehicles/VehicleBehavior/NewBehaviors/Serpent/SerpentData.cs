/*
 * Holds the sprite-sheet source rectangles and offset vectors for serpent animations. The body
 * sequences cover attack, rise, far rise and death, and the fin lists cover the rising, attacking,
 * dying and slicing states. Every table is static and filled lazily by the constructor: each list
 * is built only while it is still null, so the first SerpentData created populates the shared data
 * and later instances reuse it. Lists meant to be read together have the same length, so one frame
 * index selects matching entries from a body strip, a fin rectangle list and its DrawOrg list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace FendeMex.Game.EnemyAttacks.EnemyVehicles.VehicleBehavior.NewBehaviors.Serpent
{
    /// <summary>
    /// The static tables stay null until a SerpentData has been constructed, so code that reads
    /// them has to run after at least one instance exists.
    /// </summary>
    public class SerpentData
    {
        /// <summary>
        /// Copy of the constructor argument for this instance; once the static lists below exist,
        /// this value no longer changes them.
        /// </summary>
        public Boolean m_UseFins = false;
        
        // Body only
        public static List<Rectangle> m_AttackAnimation;
        /// <summary>
        /// Eight frames, the same count as the rising fin rectangle and DrawOrg lists.
        /// </summary>
        public static List<Rectangle> m_RiseAnimation;
        /// <summary>
        /// Ten frames, taken from one of two strips chosen by the UseFins value of the first
        /// constructor call that finds this list null.
        /// </summary>
        public static List<Rectangle> m_RiseFarAnimation;
        /// <summary>
        /// Eight frames, the same count as the dying fin lists.
        /// </summary>
        public static List<Rectangle> m_DeathAnimation;

        // Fin only
        public static List<Rectangle> m_FinRiseAnimation;
        /// <summary>
        /// Built only when a constructor runs with UseFins true, so this list and the one above
        /// stay null if every instance so far passed false.
        /// </summary>
        public static List<Rectangle> m_FinAttackAnimation;

        // Fin offsets
        public static List<Vector2> FinOffsets;
        /// <summary>
        /// Eight vectors, one for each fin attack frame; they are created only inside the branch
        /// that builds m_FinAttackAnimation.
        /// </summary>
        public static List<Vector2> FinAttackOffsets;

        /// <summary>
        /// Each block tests its static list for null before creating and filling it, so
        /// constructing more instances never appends duplicate frames.
        /// </summary>
        public SerpentData(Boolean UseFins)
        {
            m_UseFins = UseFins;

            // Body only
            if (m_AttackAnimation == null)
            {
                // Frames are 245 by 171 pixels, four to a row with a one-pixel gap, so x steps by
                // 246 (0, 246, 492, 738) and the second row starts at y 172 = 171 + 1. The ninth
                // entry repeats the first rectangle, giving 9 entries to line up with the
                // nine-entry attacking fin lists.
                m_AttackAnimation = new List<Rectangle>();
                m_AttackAnimation.Add(new Rectangle(0, 0, 245, 171));
                m_AttackAnimation.Add(new Rectangle(246, 0, 245, 171));
                m_AttackAnimation.Add(new Rectangle(492, 0, 245, 171));
                m_AttackAnimation.Add(new Rectangle(738, 0, 245, 171));
                m_AttackAnimation.Add(new Rectangle(0, 172, 245, 171));
                m_AttackAnimation.Add(new Rectangle(246, 172, 245, 171));
                m_AttackAnimation.Add(new Rectangle(492, 172, 245, 171));
                m_AttackAnimation.Add(new Rectangle(738, 172, 245, 171));
                m_AttackAnimation.Add(new Rectangle(0, 0, 245, 171));
            }
            if (m_RiseAnimation == null)
            {
                // Frames are 159 by 175, so x steps by 160. Six frames sit on the row at y 344 and
                // the last two wrap to y 520 = 344 + 175 + 1.
                m_RiseAnimation = new List<Rectangle>();
                m_RiseAnimation.Add(new Rectangle(0, 344, 159, 175));
                m_RiseAnimation.Add(new Rectangle(160, 344, 159, 175));
                m_RiseAnimation.Add(new Rectangle(320, 344, 159, 175));
                m_RiseAnimation.Add(new Rectangle(480, 344, 159, 175));
                m_RiseAnimation.Add(new Rectangle(640, 344, 159, 175));
                m_RiseAnimation.Add(new Rectangle(800, 344, 159, 175));
                m_RiseAnimation.Add(new Rectangle(0, 520, 159, 175));
                m_RiseAnimation.Add(new Rectangle(160, 520, 159, 175));
            }
            if (m_RiseFarAnimation == null)
            {
                // The choice is made once: a later instance with the other flag value gets
                // whichever strip was already built.
                if (!UseFins)
                {
                    // Ten frames of 43 by 69 at y 885, with x stepping by 44.
                    m_RiseFarAnimation = new List<Rectangle>();
                    m_RiseFarAnimation.Add(new Rectangle(0, 885, 43, 69));
                    m_RiseFarAnimation.Add(new Rectangle(44, 885, 43, 69));
                    m_RiseFarAnimation.Add(new Rectangle(88, 885, 43, 69));
                    m_RiseFarAnimation.Add(new Rectangle(132, 885, 43, 69));
                    m_RiseFarAnimation.Add(new Rectangle(176, 885, 43, 69));
                    m_RiseFarAnimation.Add(new Rectangle(220, 885, 43, 69));
                    m_RiseFarAnimation.Add(new Rectangle(264, 885, 43, 69));
                    m_RiseFarAnimation.Add(new Rectangle(308, 885, 43, 69));
                    m_RiseFarAnimation.Add(new Rectangle(352, 885, 43, 69));
                    m_RiseFarAnimation.Add(new Rectangle(396, 885, 43, 69));
                }
                else
                {
                    // Ten frames of 51 by 69 at y 955, with x stepping by 52.
                    m_RiseFarAnimation = new List<Rectangle>();
                    m_RiseFarAnimation.Add(new Rectangle(0, 955, 51, 69));
                    m_RiseFarAnimation.Add(new Rectangle(52, 955, 51, 69));
                    m_RiseFarAnimation.Add(new Rectangle(104, 955, 51, 69));
                    m_RiseFarAnimation.Add(new Rectangle(156, 955, 51, 69));
                    m_RiseFarAnimation.Add(new Rectangle(208, 955, 51, 69));
                    m_RiseFarAnimation.Add(new Rectangle(260, 955, 51, 69));
                    m_RiseFarAnimation.Add(new Rectangle(312, 955, 51, 69));
                    m_RiseFarAnimation.Add(new Rectangle(364, 955, 51, 69));
                    m_RiseFarAnimation.Add(new Rectangle(416, 955, 51, 69));
                    m_RiseFarAnimation.Add(new Rectangle(468, 955, 51, 69));
                }
            }
            if (m_DeathAnimation == null)
            {
                // Frames are 219 by 151 with x stepping by 220, on two rows at y 474 and y 626 =
                // 474 + 151 + 1.
                m_DeathAnimation = new List<Rectangle>();
                m_DeathAnimation.Add(new Rectangle(0, 474, 219, 151));
                m_DeathAnimation.Add(new Rectangle(220, 474, 219, 151));
                m_DeathAnimation.Add(new Rectangle(440, 474, 219, 151));
                m_DeathAnimation.Add(new Rectangle(660, 474, 219, 151));
                m_DeathAnimation.Add(new Rectangle(0, 626, 219, 151));
                m_DeathAnimation.Add(new Rectangle(220, 626, 219, 151));
                m_DeathAnimation.Add(new Rectangle(440, 626, 219, 151));
                m_DeathAnimation.Add(new Rectangle(660, 626, 219, 151));
            }

            // FIN
            if (UseFins)
            {
                if (m_FinRiseAnimation == null)
                {
                    // Widths vary per frame, so each x is the previous x plus its width plus one:
                    // 320 + 62 + 1 = 383, 383 + 65 + 1 = 449, and so on to 796. The values match
                    // SerpentRisingHeadFinRects, but that is a separate list object.
                    m_FinRiseAnimation = new List<Rectangle>();
                    m_FinRiseAnimation.Add(new Rectangle(320, 520, 62, 20));
                    m_FinRiseAnimation.Add(new Rectangle(383, 520, 65, 52));
                    m_FinRiseAnimation.Add(new Rectangle(449, 520, 69, 91));
                    m_FinRiseAnimation.Add(new Rectangle(519, 520, 69, 100));
                    m_FinRiseAnimation.Add(new Rectangle(589, 520, 73, 74));
                    m_FinRiseAnimation.Add(new Rectangle(663, 520, 63, 79));
                    m_FinRiseAnimation.Add(new Rectangle(727, 520, 68, 83));
                    m_FinRiseAnimation.Add(new Rectangle(796, 520, 64, 84));
                    // Nested inside the rise-frame branch, so the offsets are built exactly when
                    // m_FinRiseAnimation is; offset i pairs with fin rise frame i.
                    if (FinOffsets == null)
                    {
                        FinOffsets = new List<Vector2>();
                        FinOffsets.Add(new Vector2(-250, 195));
                        FinOffsets.Add(new Vector2(-260, 105));
                        FinOffsets.Add(new Vector2(-280, -120));
                        FinOffsets.Add(new Vector2(-193, -265));
                        FinOffsets.Add(new Vector2(-35, -225));
                        FinOffsets.Add(new Vector2(-90, -247));
                        FinOffsets.Add(new Vector2(-115, -253));
                        FinOffsets.Add(new Vector2(-100, -260));
                    }
                }
                if (m_FinAttackAnimation == null)
                {
                    // The x chain is 320, 320 + 64 + 1 = 385, 385 + 64 + 1 = 450, and so on up to
                    // 806, all on y 621. These eight equal the first eight entries of
                    // SerpentAttackingHeadFinRects.
                    m_FinAttackAnimation = new List<Rectangle>();
                    m_FinAttackAnimation.Add(new Rectangle(320, 621, 64, 83));
                    m_FinAttackAnimation.Add(new Rectangle(385, 621, 64, 83));
                    m_FinAttackAnimation.Add(new Rectangle(450, 621, 70, 88));
                    m_FinAttackAnimation.Add(new Rectangle(521, 621, 68, 86));
                    m_FinAttackAnimation.Add(new Rectangle(590, 621, 66, 80));
                    m_FinAttackAnimation.Add(new Rectangle(657, 621, 72, 71));
                    m_FinAttackAnimation.Add(new Rectangle(730, 621, 75, 75));
                    m_FinAttackAnimation.Add(new Rectangle(806, 621, 64, 83));
                    // Eight vectors, one for each entry of m_FinAttackAnimation, at the same
                    // index.
                    if (FinAttackOffsets == null)
                    {
                        FinAttackOffsets = new List<Vector2>();
                        FinAttackOffsets.Add(new Vector2(-110, -260));
                        FinAttackOffsets.Add(new Vector2(-95, -240));
                        FinAttackOffsets.Add(new Vector2(65, -160));
                        FinAttackOffsets.Add(new Vector2(60, -140));
                        FinAttackOffsets.Add(new Vector2(-215, -255));
                        FinAttackOffsets.Add(new Vector2(-470, -50));
                        FinAttackOffsets.Add(new Vector2(-460, -60));
                        FinAttackOffsets.Add(new Vector2(-270, -210));
                    }
                }

            }

            // Serpent position rectangles for fins
            if (SerpentDyingHeadFinRects == null)
            {
                // Eight entries to match m_DeathAnimation. Only the first five hold a region, with
                // x stepping 521, 586, 651, 730, 820 (each previous x plus width plus one). The
                // last three are Rectangle.Empty, zero position and size, which keeps the indices
                // lined up with the death frames.
                SerpentDyingHeadFinRects = new List<Rectangle>();
                SerpentDyingHeadFinRects.Add(new Rectangle(521, 708, 64, 83));
                SerpentDyingHeadFinRects.Add(new Rectangle(586, 708, 64, 83));
                SerpentDyingHeadFinRects.Add(new Rectangle(651, 708, 78, 80));
                SerpentDyingHeadFinRects.Add(new Rectangle(730, 708, 89, 62));
                SerpentDyingHeadFinRects.Add(new Rectangle(820, 708, 76, 49));
                SerpentDyingHeadFinRects.Add(Rectangle.Empty);
                SerpentDyingHeadFinRects.Add(Rectangle.Empty);
                SerpentDyingHeadFinRects.Add(Rectangle.Empty);
            }
            if (SerpentDyingHeadFinDrawOrg == null)
            {
                // Paired by index with SerpentDyingHeadFinRects; the three Vector2.Zero entries
                // sit at the same indices as the empty rectangles.
                SerpentDyingHeadFinDrawOrg = new List<Vector2>();
                SerpentDyingHeadFinDrawOrg.Add(new Vector2(79, 171));
                SerpentDyingHeadFinDrawOrg.Add(new Vector2(82, 167));
                SerpentDyingHeadFinDrawOrg.Add(new Vector2(14.8f, 130));
                SerpentDyingHeadFinDrawOrg.Add(new Vector2(0, 92));
                SerpentDyingHeadFinDrawOrg.Add(new Vector2(-22, 47));
                SerpentDyingHeadFinDrawOrg.Add(Vector2.Zero);
                SerpentDyingHeadFinDrawOrg.Add(Vector2.Zero);
                SerpentDyingHeadFinDrawOrg.Add(Vector2.Zero);
            }
            if (SerpentDyingBodyFinRects == null)
            {
                // Four real regions (x 521, 538, 555, 570 from width plus one gaps) followed by
                // four empty ones, eight in all to match the death frames.
                SerpentDyingBodyFinRects = new List<Rectangle>();
                SerpentDyingBodyFinRects.Add(new Rectangle(521, 792, 16, 17));
                SerpentDyingBodyFinRects.Add(new Rectangle(538, 792, 16, 17));
                SerpentDyingBodyFinRects.Add(new Rectangle(555, 792, 14, 16));
                SerpentDyingBodyFinRects.Add(new Rectangle(570, 792, 12, 10));
                SerpentDyingBodyFinRects.Add(Rectangle.Empty);
                SerpentDyingBodyFinRects.Add(Rectangle.Empty);
                SerpentDyingBodyFinRects.Add(Rectangle.Empty);
                SerpentDyingBodyFinRects.Add(Rectangle.Empty);
            }
            if (SerpentDyingBodyFinDrawOrg == null)
            {
                // Zero vectors at indices 4 to 7 line up with the empty body rectangles above.
                SerpentDyingBodyFinDrawOrg = new List<Vector2>();
                SerpentDyingBodyFinDrawOrg.Add(new Vector2(60, 20));
                SerpentDyingBodyFinDrawOrg.Add(new Vector2(60, 20));
                SerpentDyingBodyFinDrawOrg.Add(new Vector2(60, 15));
                SerpentDyingBodyFinDrawOrg.Add(new Vector2(60, 10));
                SerpentDyingBodyFinDrawOrg.Add(Vector2.Zero);
                SerpentDyingBodyFinDrawOrg.Add(Vector2.Zero);
                SerpentDyingBodyFinDrawOrg.Add(Vector2.Zero);
                SerpentDyingBodyFinDrawOrg.Add(Vector2.Zero);
            }
            if (SerpentRisingHeadFinRects == null)
            {
                // Eight entries for the eight rise frames; same values as m_FinRiseAnimation, but
                // built even when no instance uses fins.
                SerpentRisingHeadFinRects = new List<Rectangle>();
                SerpentRisingHeadFinRects.Add(new Rectangle(320, 520, 62, 20));
                SerpentRisingHeadFinRects.Add(new Rectangle(383, 520, 65, 52));
                SerpentRisingHeadFinRects.Add(new Rectangle(449, 520, 69, 91));
                SerpentRisingHeadFinRects.Add(new Rectangle(519, 520, 69, 100));
                SerpentRisingHeadFinRects.Add(new Rectangle(589, 520, 73, 74));
                SerpentRisingHeadFinRects.Add(new Rectangle(663, 520, 63, 79));
                SerpentRisingHeadFinRects.Add(new Rectangle(727, 520, 68, 83));
                SerpentRisingHeadFinRects.Add(new Rectangle(796, 520, 64, 84));
            }
            if (SerpentRisingHeadFinDrawOrg == null)
            {
                // One DrawOrg for each rising head fin rectangle, at the same index.
                SerpentRisingHeadFinDrawOrg = new List<Vector2>();
                SerpentRisingHeadFinDrawOrg.Add(new Vector2(115, 20));
                SerpentRisingHeadFinDrawOrg.Add(new Vector2(120, 52));
                SerpentRisingHeadFinDrawOrg.Add(new Vector2(130, 124));
                SerpentRisingHeadFinDrawOrg.Add(new Vector2(95, 176));
                SerpentRisingHeadFinDrawOrg.Add(new Vector2(48, 165));
                SerpentRisingHeadFinDrawOrg.Add(new Vector2(70, 169));
                SerpentRisingHeadFinDrawOrg.Add(new Vector2(74, 172));
                SerpentRisingHeadFinDrawOrg.Add(new Vector2(72, 174));
            }
            if (SerpentRisingBodyFinRects == null)
            {
                // Indices 0 to 2 are empty and indices 3 to 7 hold regions at x 861, 877, 892,
                // 909, 927, where each x is the previous x plus its width plus one. All eight keep
                // alignment with the rise frames.
                SerpentRisingBodyFinRects = new List<Rectangle>();
                SerpentRisingBodyFinRects.Add(Rectangle.Empty);
                SerpentRisingBodyFinRects.Add(Rectangle.Empty);
                SerpentRisingBodyFinRects.Add(Rectangle.Empty);
                SerpentRisingBodyFinRects.Add(new Rectangle(861, 520, 15, 16));
                SerpentRisingBodyFinRects.Add(new Rectangle(877, 520, 14, 15));
                SerpentRisingBodyFinRects.Add(new Rectangle(892, 520, 16, 17));
                SerpentRisingBodyFinRects.Add(new Rectangle(909, 520, 17, 17));
                SerpentRisingBodyFinRects.Add(new Rectangle(927, 520, 16, 17));
            }
            if (SerpentRisingBodyFinDrawOrg == null)
            {
                // Zero vectors at indices 0 to 2 match the three empty rising body rectangles.
                SerpentRisingBodyFinDrawOrg = new List<Vector2>();
                SerpentRisingBodyFinDrawOrg.Add(Vector2.Zero);
                SerpentRisingBodyFinDrawOrg.Add(Vector2.Zero);
                SerpentRisingBodyFinDrawOrg.Add(Vector2.Zero);
                SerpentRisingBodyFinDrawOrg.Add(new Vector2(62, 20));
                SerpentRisingBodyFinDrawOrg.Add(new Vector2(57, 18));
                SerpentRisingBodyFinDrawOrg.Add(new Vector2(55, 21));
                SerpentRisingBodyFinDrawOrg.Add(new Vector2(55, 20));
                SerpentRisingBodyFinDrawOrg.Add(new Vector2(55, 20));
            }
            if (SerpentAttackingHeadFinRects == null)
            {
                // Nine entries to align with the nine-frame m_AttackAnimation; the ninth repeats
                // the first rectangle, as that strip does.
                SerpentAttackingHeadFinRects = new List<Rectangle>();
                SerpentAttackingHeadFinRects.Add(new Rectangle(320, 621, 64, 83));
                SerpentAttackingHeadFinRects.Add(new Rectangle(385, 621, 64, 83));
                SerpentAttackingHeadFinRects.Add(new Rectangle(450, 621, 70, 88));
                SerpentAttackingHeadFinRects.Add(new Rectangle(521, 621, 68, 86));
                SerpentAttackingHeadFinRects.Add(new Rectangle(590, 621, 66, 80));
                SerpentAttackingHeadFinRects.Add(new Rectangle(657, 621, 72, 71));
                SerpentAttackingHeadFinRects.Add(new Rectangle(730, 621, 75, 75));
                SerpentAttackingHeadFinRects.Add(new Rectangle(806, 621, 64, 83));
                SerpentAttackingHeadFinRects.Add(new Rectangle(320, 621, 64, 83));
            }
            if (SerpentAttackingHeadFinDrawOrg == null)
            {
                // Nine values. Index 8 is (75, 171), not the (70, 173) at index 0, even though the
                // head rectangles at those two indices are the same.
                SerpentAttackingHeadFinDrawOrg = new List<Vector2>();
                SerpentAttackingHeadFinDrawOrg.Add(new Vector2(70, 173));
                SerpentAttackingHeadFinDrawOrg.Add(new Vector2(68, 164));
                SerpentAttackingHeadFinDrawOrg.Add(new Vector2(11, 140));
                SerpentAttackingHeadFinDrawOrg.Add(new Vector2(7, 136));
                SerpentAttackingHeadFinDrawOrg.Add(new Vector2(108, 173));
                SerpentAttackingHeadFinDrawOrg.Add(new Vector2(188, 103));
                SerpentAttackingHeadFinDrawOrg.Add(new Vector2(180, 115));
                SerpentAttackingHeadFinDrawOrg.Add(new Vector2(125, 157));
                SerpentAttackingHeadFinDrawOrg.Add(new Vector2(75, 171));
            }
            if (SerpentAttackingBodyFinRects == null)
            {
                // Nine entries for the nine attack frames. The first six are on y 705 (x 320, 337,
                // 353, 374, 391, 409), and the last three are on y 710 starting at 409 + 39 + 1 =
                // 449. The final two rectangles are identical.
                SerpentAttackingBodyFinRects = new List<Rectangle>();
                SerpentAttackingBodyFinRects.Add(new Rectangle(320, 705, 16, 17));
                SerpentAttackingBodyFinRects.Add(new Rectangle(337, 705, 15, 15));
                SerpentAttackingBodyFinRects.Add(new Rectangle(353, 705, 20, 10));
                SerpentAttackingBodyFinRects.Add(new Rectangle(374, 705, 16, 11));
                SerpentAttackingBodyFinRects.Add(new Rectangle(391, 705, 17, 21));
                SerpentAttackingBodyFinRects.Add(new Rectangle(409, 705, 39, 26));
                SerpentAttackingBodyFinRects.Add(new Rectangle(449, 710, 39, 25));
                SerpentAttackingBodyFinRects.Add(new Rectangle(489, 710, 30, 17));
                SerpentAttackingBodyFinRects.Add(new Rectangle(489, 710, 30, 17));
            }
            if (SerpentAttackingBodyFinDrawOrg == null)
            {
                // One DrawOrg for each attacking body fin rectangle; all nine are non-zero because
                // no body rectangle here is empty.
                SerpentAttackingBodyFinDrawOrg = new List<Vector2>();
                SerpentAttackingBodyFinDrawOrg.Add(new Vector2(53, 20));
                SerpentAttackingBodyFinDrawOrg.Add(new Vector2(55, 20));
                SerpentAttackingBodyFinDrawOrg.Add(new Vector2(58, 17));
                SerpentAttackingBodyFinDrawOrg.Add(new Vector2(55, 17));
                SerpentAttackingBodyFinDrawOrg.Add(new Vector2(58, 20));
                SerpentAttackingBodyFinDrawOrg.Add(new Vector2(61, 26));
                SerpentAttackingBodyFinDrawOrg.Add(new Vector2(61, 25));
                SerpentAttackingBodyFinDrawOrg.Add(new Vector2(52, 20));
                SerpentAttackingBodyFinDrawOrg.Add(new Vector2(50, 20));
            }
            if (SerpentSlicingHeadFinRects == null)
            {
                // The slicing lists each hold one entry, so index 0 is the only valid index. This
                // rectangle is the same as attacking head fin frame 0.
                SerpentSlicingHeadFinRects = new List<Rectangle>();
                SerpentSlicingHeadFinRects.Add(new Rectangle(320, 621, 64, 83));
            }
            if (SerpentSlicingHeadFinDrawOrg == null)
            {
                SerpentSlicingHeadFinDrawOrg = new List<Vector2>();
                // Single DrawOrg paired with the single slicing head rectangle.
                SerpentSlicingHeadFinDrawOrg.Add(new Vector2(75, 173));
            }
            if (SerpentSlicingBodyFinRects == null)
            {
                // The slicing body fin has no region: one empty rectangle paired with one zero
                // DrawOrg.
                SerpentSlicingBodyFinRects = new List<Rectangle>();
                SerpentSlicingBodyFinRects.Add(Rectangle.Empty);
            }
            if (SerpentSlicingBodyFinDrawOrg == null)
            {
                SerpentSlicingBodyFinDrawOrg = new List<Vector2>();
                SerpentSlicingBodyFinDrawOrg.Add(Vector2.Zero);
            }
        }

        // Serpent position and order lists for fins
        public static List<Rectangle> SerpentRisingHeadFinRects;
        /// <summary>
        /// Like the other Serpent fin lists, these are filled whatever the UseFins value, once any
        /// instance has been constructed.
        /// </summary>
        public static List<Rectangle> SerpentAttackingHeadFinRects;
        public static List<Rectangle> SerpentRisingBodyFinRects;
        public static List<Rectangle> SerpentAttackingBodyFinRects;
        public static List<Rectangle> SerpentDyingHeadFinRects;
        public static List<Rectangle> SerpentDyingBodyFinRects;

        // Slicing attack rectangles for fins
        public static List<Rectangle> SerpentSlicingBodyFinRects;
        /// <summary>
        /// Single-entry lists, unlike the eight- and nine-entry state lists above.
        /// </summary>
        public static List<Rectangle> SerpentSlicingHeadFinRects;


        // Serpent drawing rectangle orgs for fins
        public static List<Vector2> SerpentRisingHeadFinDrawOrg;
        /// <summary>
        /// Each DrawOrg list has the same length as the rectangle list for the same state and part,
        /// and is read at the same index.
        /// </summary>
        public static List<Vector2> SerpentAttackingHeadFinDrawOrg;
        public static List<Vector2> SerpentRisingBodyFinDrawOrg;
        public static List<Vector2> SerpentAttackingBodyFinDrawOrg;
        public static List<Vector2> SerpentDyingHeadFinDrawOrg;
        public static List<Vector2> SerpentDyingBodyFinDrawOrg;

        // Slicing attack drawing orgs for fins
        public static List<Vector2> SerpentSlicingBodyFinDrawOrg;
        /// <summary>
        /// One entry, paired with SerpentSlicingHeadFinRects.
        /// </summary>
        public static List<Vector2> SerpentSlicingHeadFinDrawOrg;
    }
}
