/*
 * Static lookup tables keyed by BoatType. They supply the rectangles for each boat's sail frames,
 * bow, stern, seats, small portrait and fire overlays, along with localized names, ammo and
 * movement numbers, an oar-hole flag and a water offset. No state is shared, so the methods can be
 * called in any order. The results are linked through their numbers: GetSeatRect takes an index
 * bounded by GetNumberOfSeatVariants. GetFireRect turns fixed rectangles into positions relative
 * to the rectangle the caller passes in. For most boats, GetSailRect's origin offset equals the
 * height of that boat's seat rectangle. Unlocking, ammo and stats all use BoatType's underlying
 * integer values, so reordering that enum changes them.
 */
using System;
using Microsoft.Xna.Framework;
using Localization = SEngine.Localization;

namespace FendeMex.Boats
{
    /// <summary>
    /// Only static methods and no fields, so each call depends solely on its arguments and writes
    /// only its return value or its out/ref parameters.
    /// </summary>
    internal class BoatData
    {
        /// <summary>
        /// Moves to the next BoatType by plain enum arithmetic, with one stop: the step that would
        /// reach BlackHand gives None instead.
        /// </summary>
        internal static BoatType GetNextBoatUnlocked(BoatType currentboat)
        {
            // Relies on the declaration order of BoatType: a boat whose underlying value is 3
            // yields the member with value 4. There is no upper bound check, so stepping past the
            // last declared member gives an unnamed enum value rather than an error.
            BoatType result = currentboat + 1;
            // Because of this swap the method never returns BlackHand. Passing BlackHand itself is
            // not caught here and simply yields the value one above it.
            if (result == BoatType.BlackHand)
            {
                result = BoatType.None;
            }
            return result;
        }

        /// <summary>
        /// Returns one fixed rectangle per boat for its small portrait. Types with no case fall
        /// back to a 100 by 100 rectangle at the origin.
        /// </summary>
        internal static Rectangle GetBoatMiniPortrat(BoatType boattype)
        {
            // The fallback covers every type without a case below, including BasicStartingBoat,
            // BlackHand and None.
            Rectangle result = new Rectangle(0, 0, 100, 100);
            // Every portrait rectangle starts at Y 0 and they sit side by side along X. The
            // twelfth boat's rectangle comes last at X 511, which is just past the Griffin's 466 +
            // 44 + 1, so list order and X order differ.
            switch (boattype)
            {
                case BoatType.SecondBoat:
                    result = new Rectangle(0, 0, 33, 28);
                    break;
                case BoatType.ThirdBoat:
                    result = new Rectangle(34, 0, 39, 28);
                    break;
                case BoatType.FourthBoat:
                    result = new Rectangle(74, 0, 35, 28);
                    break;
                case BoatType.FifthBoat:
                    result = new Rectangle(110, 0, 34, 28);
                    break;
                case BoatType.SixthBoat:
                    result = new Rectangle(146, 0, 34, 31);
                    break;
                case BoatType.SeventhBoat:
                    result = new Rectangle(181, 0, 37, 29);
                    break;
                case BoatType.EightBoat:
                    result = new Rectangle(219, 0, 72, 28);
                    break;
                case BoatType.NinthBoat:
                    result = new Rectangle(292, 0, 41, 28);
                    break;
                case BoatType.TenthBoat:
                    result = new Rectangle(334, 0, 46, 32);
                    break;
                case BoatType.EleventhBoat:
                    result = new Rectangle(381, 0, 44, 32);
                    break;
                case BoatType.TwelfthBoat:
                    result = new Rectangle(511, 0, 58, 27);
                    break;
                case BoatType.ThirteenthBoat_Hydra:
                    result = new Rectangle(426, 0, 39, 29);
                    break;
                case BoatType.FourteenthBoat_Griffin:
                    result = new Rectangle(466, 0, 44, 31);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reports how many seat rectangles GetSeatRect can return for a boat: 3 for
        /// BasicStartingBoat and SecondBoat, 2 for ThirdBoat and BlackHand, and 1 for every other
        /// listed type. A caller picking an index should stay within 0 to count - 1.
        /// </summary>
        internal static int GetNumberOfSeatVariants(BoatType boattypetocheck)
        {
            if (boattypetocheck == BoatType.BasicStartingBoat)
            {
                return 3;
            }
            if (boattypetocheck == BoatType.SecondBoat)
            {
                return 3;
            }
            if (boattypetocheck == BoatType.ThirdBoat)
            {
                return 2;
            }
            if (boattypetocheck == BoatType.FourthBoat)
            {
                return 1;
            }
            if (boattypetocheck == BoatType.FifthBoat)
            {
                return 1;
            }
            if (boattypetocheck == BoatType.SixthBoat)
            {
                return 1;
            }
            if (boattypetocheck == BoatType.SeventhBoat)
            {
                return 1;
            }
            if (boattypetocheck == BoatType.EightBoat)
            {
                return 1;
            }
            if (boattypetocheck == BoatType.NinthBoat)
            {
                return 1;
            }
            if (boattypetocheck == BoatType.TenthBoat)
            {
                return 1;
            }
            if (boattypetocheck == BoatType.EleventhBoat)
            {
                return 1;
            }
            if (boattypetocheck == BoatType.TwelfthBoat)
            {
                return 1;
            }
            if (boattypetocheck == BoatType.ThirteenthBoat_Hydra)
            {
                return 1;
            }
            if (boattypetocheck == BoatType.FourteenthBoat_Griffin)
            {
                return 1;
            }
            if (boattypetocheck == BoatType.BlackHand)
            {
                return 2;
            }
            // Fallback for None and any value not matched above, so the count is never zero and
            // index 0 is always a valid request.
            return 1;
        }

        /// <summary>
        /// Picks the seat rectangle for a boat and a variant index. Each if chain tests the low
        /// indexes explicitly and lets the last return catch everything else, so an out-of-range
        /// index never throws.
        /// </summary>
        internal static Rectangle GetSeatRect(BoatType boattype, int Index)
        {
            switch (boattype)
            {
                // The 100 by 1000 rectangle at the origin is the same fallback GetSailRect,
                // GetBowRect and GetSternRect return for unlisted types, so any unknown BoatType
                // gets this one shape from all four.
                default:
                    return new Rectangle(0, 0, 100, 1000);
                // Index 0 gives Y 979 and index 1 gives Y 994. Any other index, including negative
                // ones or 3 and above, gives the third rectangle at Y 1009. The rows are 15 apart:
                // the 14 pixel height plus one.
                case BoatType.BasicStartingBoat:
                    if (Index == 0)
                    {
                        return new Rectangle(132, 979, 32, 14);
                    }
                    if (Index == 1)
                    {
                        return new Rectangle(132, 994, 32, 14);
                    }
                    return new Rectangle(132, 1009, 32, 14);
                // SecondBoat uses exactly the same three rectangles as BasicStartingBoat, which
                // matches both reporting 3 variants.
                case BoatType.SecondBoat:
                    if (Index == 0)
                    {
                        return new Rectangle(132, 979, 32, 14);
                    }
                    if (Index == 1)
                    {
                        return new Rectangle(132, 994, 32, 14);
                    }
                    return new Rectangle(132, 1009, 32, 14);
                // Index 0 selects Y 663, and every other index selects the row 15 below at Y 678.
                case BoatType.ThirdBoat:
                    if (Index == 0)
                    {
                        return new Rectangle(688, 663, 32, 14);
                    }
                    return new Rectangle(688, 678, 32, 14);
                // From here on each case returns a single rectangle and ignores Index. The heights
                // (17, 19, 25, and so on) are the same numbers GetSailRect adds to the sail height
                // for most of these boats.
                case BoatType.FourthBoat:
                    return new Rectangle(165, 979, 32, 17);
                case BoatType.FifthBoat:
                    return new Rectangle(240, 915, 32, 19);
                case BoatType.SixthBoat:
                    return new Rectangle(165, 997, 32, 25);
                case BoatType.SeventhBoat:
                    return new Rectangle(198, 979, 32, 23);
                case BoatType.EightBoat:
                    return new Rectangle(5, 744, 32, 26);
                case BoatType.NinthBoat:
                    return new Rectangle(5, 629, 32, 19);
                case BoatType.TenthBoat:
                    return new Rectangle(5, 671, 32, 16);
                case BoatType.EleventhBoat:
                    return new Rectangle(5, 649, 32, 21);
                case BoatType.TwelfthBoat:
                    return new Rectangle(5, 688, 32, 26);
                case BoatType.ThirteenthBoat_Hydra:
                    return new Rectangle(5, 715, 32, 28);
                case BoatType.FourteenthBoat_Griffin:
                    return new Rectangle(240, 935, 32, 33);
                case BoatType.BlackHand:
                    return new Rectangle(676, 959, 32, 65);
            }
        }

        /// <summary>
        /// Looks up a localized name for each boat. The text ids run 186 through 199 in the same
        /// order as the cases, one per listed type.
        /// </summary>
        internal static string GetBoatName(BoatType boattype)
        {
            // Types with no case below (BlackHand, None and any other value) keep this
            // single-space string, so the method never returns null.
            string result = " ";
            switch (boattype)
            {
                case BoatType.BasicStartingBoat:
                    result = SEngine.Localization.Localization.GetText(186);
                    break;
                case BoatType.SecondBoat:
                    result = SEngine.Localization.Localization.GetText(187);
                    break;
                case BoatType.ThirdBoat:
                    result = SEngine.Localization.Localization.GetText(188);
                    break;
                case BoatType.FourthBoat:
                    result = SEngine.Localization.Localization.GetText(189);
                    break;
                case BoatType.FifthBoat:
                    result = SEngine.Localization.Localization.GetText(190);
                    break;
                case BoatType.SixthBoat:
                    result = SEngine.Localization.Localization.GetText(191);
                    break;
                case BoatType.SeventhBoat:
                    result = SEngine.Localization.Localization.GetText(192);
                    break;
                case BoatType.EightBoat:
                    result = SEngine.Localization.Localization.GetText(193);
                    break;
                case BoatType.NinthBoat:
                    result = SEngine.Localization.Localization.GetText(194);
                    break;
                case BoatType.TenthBoat:
                    result = SEngine.Localization.Localization.GetText(195);
                    break;
                case BoatType.EleventhBoat:
                    result = SEngine.Localization.Localization.GetText(196);
                    break;
                case BoatType.TwelfthBoat:
                    result = SEngine.Localization.Localization.GetText(197);
                    break;
                case BoatType.ThirteenthBoat_Hydra:
                    result = SEngine.Localization.Localization.GetText(198);
                    break;
                case BoatType.FourteenthBoat_Griffin:
                    result = SEngine.Localization.Localization.GetText(199);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Gives the rectangle fire is drawn in for one piece of a boat, relative to
        /// CurrentDrawRect, the rectangle the caller is currently drawing for that piece. For sail,
        /// bow and stern it takes a fixed rectangle and subtracts CurrentDrawRect's position,
        /// giving an offset inside the piece. Seats instead keep the origin and trim the height.
        /// Any other piece, or a type without a case, gets the whole area of CurrentDrawRect
        /// starting at 0,0.
        /// </summary>
        internal static Rectangle GetFireRect(BoatType boattype, Rectangle CurrentDrawRect, BoatPieceType boatpiecetype, out Vector2 OffsetWhenSailIsPuffedOut)
        {
            // Default result: the full width and height of the drawn piece at local position 0,0,
            // so unmatched inputs still get a usable area.
            Rectangle result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height);
            // Assigned before any branch so the out parameter is set on every path. It stays zero
            // for every piece except Sail.
            OffsetWhenSailIsPuffedOut = Vector2.Zero;
            // These are separate ifs rather than else-if, but boatpiecetype can equal only one of
            // the tested values, so at most one block runs.
            if (boatpiecetype == BoatPieceType.Sail)
            {
                switch (boattype)
                {
                    case BoatType.BasicStartingBoat:
                        // Worked example: if CurrentDrawRect is the unpuffed starting sail from
                        // GetSailRect, at (0, 920), this becomes (12, 27, 37, 53). That fits
                        // inside the 65 by 104 sail.
                        result = new Rectangle(12, 947, 37, 53);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        // Only X is ever non-zero in these offsets, so the puffed-out adjustment
                        // is purely horizontal. Here it is 11, while the third boat uses 16 and
                        // BlackHand 28.
                        OffsetWhenSailIsPuffedOut = new Vector2(11f, 0f);
                        break;
                    case BoatType.SecondBoat:
                        result = new Rectangle(596, 718, 37, 53);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(11f, 0f);
                        break;
                    case BoatType.ThirdBoat:
                        result = new Rectangle(80, 325, 26, 56);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(16f, 0f);
                        break;
                    case BoatType.FourthBoat:
                        result = new Rectangle(12, 842, 37, 53);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(11f, 0f);
                        break;
                    case BoatType.FifthBoat:
                        result = new Rectangle(508, 469, 42, 64);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(14f, 0f);
                        break;
                    case BoatType.SixthBoat:
                        result = new Rectangle(442, 715, 48, 64);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(13f, 0f);
                        break;
                    case BoatType.SeventhBoat:
                        result = new Rectangle(350, 472, 48, 64);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(13f, 0f);
                        break;
                    case BoatType.EightBoat:
                        result = new Rectangle(346, 397, 93, 29);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(10f, 0f);
                        break;
                    case BoatType.NinthBoat:
                        result = new Rectangle(293, 256, 47, 61);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(13f, 0f);
                        break;
                    case BoatType.TenthBoat:
                        result = new Rectangle(356, 938, 47, 57);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(13f, 0f);
                        break;
                    case BoatType.EleventhBoat:
                        result = new Rectangle(384, 293, 43, 58);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        // The eleventh boat explicitly gets a zero offset, like the Griffin below,
                        // so puffing its sail adds no shift.
                        OffsetWhenSailIsPuffedOut = new Vector2(0f, 0f);
                        break;
                    case BoatType.TwelfthBoat:
                        result = new Rectangle(829, 499, 11, 49);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(10f, 0f);
                        break;
                    case BoatType.ThirteenthBoat_Hydra:
                        result = new Rectangle(655, 480, 50, 62);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(14f, 0f);
                        break;
                    case BoatType.FourteenthBoat_Griffin:
                        result = new Rectangle(56, 441, 72, 83);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(0f, 0f);
                        break;
                    case BoatType.BlackHand:
                        result = new Rectangle(60, 600, 122, 144);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        OffsetWhenSailIsPuffedOut = new Vector2(28f, 0f);
                        break;
                }
            }
            // The bow uses the same conversion to local coordinates and leaves the offset at zero.
            // Example: the starting boat's bow from GetBowRect sits at (158, 920), so (158, 964,
            // 20, 10) becomes (0, 44, 20, 10).
            if (boatpiecetype == BoatPieceType.Bow)
            {
                switch (boattype)
                {
                    case BoatType.BasicStartingBoat:
                        result = new Rectangle(158, 964, 20, 10);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.SecondBoat:
                        result = new Rectangle(27, 389, 20, 10);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.ThirdBoat:
                        result = new Rectangle(663, 679, 17, 8);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.FourthBoat:
                        result = new Rectangle(212, 961, 22, 11);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.FifthBoat:
                        result = new Rectangle(280, 875, 24, 14);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.SixthBoat:
                        result = new Rectangle(213, 890, 30, 16);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.SeventhBoat:
                        result = new Rectangle(473, 661, 30, 16);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.EightBoat:
                        result = new Rectangle(249, 377, 46, 18);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.NinthBoat:
                        result = new Rectangle(641, 353, 25, 14);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.TenthBoat:
                        result = new Rectangle(563, 347, 26, 12);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.EleventhBoat:
                        result = new Rectangle(639, 417, 32, 16);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.TwelfthBoat:
                        result = new Rectangle(769, 618, 30, 15);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.ThirteenthBoat_Hydra:
                        result = new Rectangle(675, 621, 21, 19);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.FourteenthBoat_Griffin:
                        result = new Rectangle(570, 651, 52, 25);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.BlackHand:
                        result = new Rectangle(354, 970, 82, 48);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                }
            }
            // The stern is converted the same way. Example: the starting boat's stern from
            // GetSternRect sits at (132, 931), so (137, 964, 20, 10) becomes (5, 33, 20, 10),
            // inside its 24 by 47 area.
            if (boatpiecetype == BoatPieceType.Stern)
            {
                switch (boattype)
                {
                    case BoatType.BasicStartingBoat:
                        result = new Rectangle(137, 964, 20, 10);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.SecondBoat:
                        result = new Rectangle(6, 389, 20, 10);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.ThirdBoat:
                        result = new Rectangle(645, 679, 17, 8);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.FourthBoat:
                        result = new Rectangle(193, 957, 18, 16);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.FifthBoat:
                        result = new Rectangle(256, 875, 23, 13);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.SixthBoat:
                        result = new Rectangle(184, 890, 28, 19);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.SeventhBoat:
                        result = new Rectangle(447, 660, 26, 17);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.EightBoat:
                        result = new Rectangle(208, 377, 40, 13);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.NinthBoat:
                        result = new Rectangle(615, 353, 25, 14);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.TenthBoat:
                        result = new Rectangle(536, 347, 26, 12);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.EleventhBoat:
                        result = new Rectangle(613, 417, 25, 16);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.TwelfthBoat:
                        result = new Rectangle(731, 624, 37, 16);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.ThirteenthBoat_Hydra:
                        result = new Rectangle(647, 621, 25, 23);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.FourteenthBoat_Griffin:
                        result = new Rectangle(521, 652, 48, 25);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                    case BoatType.BlackHand:
                        result = new Rectangle(292, 970, 45, 45);
                        result.X -= CurrentDrawRect.X;
                        result.Y -= CurrentDrawRect.Y;
                        break;
                }
            }
            // Seats do not use fixed rectangles. The fire area keeps local origin 0,0 and the full
            // width, and drops a per-boat number of pixels from the height. For example, a 14-high
            // drawn seat on the starting boat minus 12 leaves a 2-pixel-high fire area.
            if (boatpiecetype == BoatPieceType.Seat)
            {
                switch (boattype)
                {
                    case BoatType.BasicStartingBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 12);
                        break;
                    case BoatType.SecondBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 12);
                        break;
                    case BoatType.ThirdBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 12);
                        break;
                    case BoatType.FourthBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 15);
                        break;
                    case BoatType.FifthBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 17);
                        break;
                    case BoatType.SixthBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 23);
                        break;
                    case BoatType.SeventhBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 21);
                        break;
                    case BoatType.EightBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 24);
                        break;
                    case BoatType.NinthBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 17);
                        break;
                    case BoatType.TenthBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 14);
                        break;
                    case BoatType.EleventhBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 19);
                        break;
                    case BoatType.TwelfthBoat:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 24);
                        break;
                    case BoatType.ThirteenthBoat_Hydra:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 26);
                        break;
                    case BoatType.FourteenthBoat_Griffin:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 31);
                        break;
                    case BoatType.BlackHand:
                        result = new Rectangle(0, 0, CurrentDrawRect.Width, CurrentDrawRect.Height - 53);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the sail rectangle for a boat in its puffed or flat state. Through the ref
        /// parameter it also sets DrawOrigin, the point the sail is drawn around.
        /// </summary>
        internal static Rectangle GetSailRect(BoatType boattype, bool SailIsPuffedOut, ref Vector2 DrawOrigin)
        {
            // Every case, default included, assigns result. DrawOrigin is written only by the
            // named cases, so for an unlisted type the caller's existing DrawOrigin is left as it
            // was.
            Rectangle result;
            switch (boattype)
            {
                case BoatType.BasicStartingBoat:
                    // In every case the two frames share width and height and differ only in X.
                    // Since the origin is computed from width and height alone, toggling
                    // SailIsPuffedOut never moves DrawOrigin.
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(66, 920, 65, 104);
                    }
                    else
                    {
                        result = new Rectangle(0, 920, 65, 104);
                    }
                    // The origin sits below the sail's bottom edge by an amount that, for most
                    // boats, equals the height of that boat's seat rectangle in GetSeatRect. Here
                    // that is 104 + 14 = 118.
                    DrawOrigin.Y = result.Height + 14;
                    // Horizontal origin is half the width, truncated by the int cast: 65 * 0.5 =
                    // 32.5 gives 32, and the third boat's 73 gives 36.
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                case BoatType.SecondBoat:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(650, 693, 65, 104);
                    }
                    else
                    {
                        result = new Rectangle(584, 693, 65, 104);
                    }
                    DrawOrigin.Y = result.Height + 14;
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                case BoatType.ThirdBoat:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(130, 302, 73, 101);
                    }
                    else
                    {
                        result = new Rectangle(56, 302, 73, 101);
                    }
                    DrawOrigin.Y = result.Height + 14;
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                case BoatType.FourthBoat:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(66, 815, 65, 104);
                    }
                    else
                    {
                        result = new Rectangle(0, 815, 65, 104);
                    }
                    DrawOrigin.Y = result.Height + 17;
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                case BoatType.FifthBoat:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(571, 439, 78, 117);
                    }
                    else
                    {
                        result = new Rectangle(492, 439, 78, 117);
                    }
                    DrawOrigin.Y = result.Height + 19;
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                case BoatType.SixthBoat:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(509, 683, 74, 114);
                    }
                    else
                    {
                        result = new Rectangle(434, 683, 74, 114);
                    }
                    DrawOrigin.Y = result.Height + 25;
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                case BoatType.SeventhBoat:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(417, 442, 74, 114);
                    }
                    else
                    {
                        result = new Rectangle(342, 442, 74, 114);
                    }
                    DrawOrigin.Y = result.Height + 23;
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                case BoatType.EightBoat:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(471, 364, 130, 74);
                    }
                    else
                    {
                        result = new Rectangle(342, 364, 130, 74);
                    }
                    DrawOrigin.Y = result.Height + 26;
                    // This boat widens the width by 20 before halving, moving the origin right:
                    // (130 + 20) * 0.5 = 75 instead of 65.
                    DrawOrigin.X = (int)((result.Width + 20) * 0.5f);
                    break;
                case BoatType.NinthBoat:
                    if (SailIsPuffedOut)
                    {
                        // Unlike most boats, the ninth and tenth place the puffed frame to the
                        // left of the flat one (210 versus 289 here).
                        result = new Rectangle(210, 225, 78, 117);
                    }
                    else
                    {
                        result = new Rectangle(289, 225, 78, 117);
                    }
                    DrawOrigin.Y = result.Height + 19;
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                case BoatType.TenthBoat:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(273, 907, 78, 117);
                    }
                    else
                    {
                        result = new Rectangle(352, 907, 78, 117);
                    }
                    DrawOrigin.Y = result.Height + 16;
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                case BoatType.EleventhBoat:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(448, 248, 79, 115);
                    }
                    else
                    {
                        result = new Rectangle(368, 248, 79, 115);
                    }
                    DrawOrigin.Y = result.Height + 21;
                    // Widened by 20 like the eighth boat: (79 + 20) * 0.5 = 49.5, which truncates
                    // to 49.
                    DrawOrigin.X = (int)((result.Width + 20) * 0.5f);
                    break;
                case BoatType.TwelfthBoat:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(878, 478, 79, 93);
                    }
                    else
                    {
                        result = new Rectangle(798, 478, 79, 93);
                    }
                    DrawOrigin.Y = result.Height + 25;
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                case BoatType.ThirteenthBoat_Hydra:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(724, 455, 73, 116);
                    }
                    else
                    {
                        result = new Rectangle(650, 455, 73, 116);
                    }
                    DrawOrigin.Y = result.Height + 28;
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                case BoatType.FourteenthBoat_Griffin:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(171, 404, 170, 152);
                    }
                    else
                    {
                        result = new Rectangle(0, 404, 170, 152);
                    }
                    DrawOrigin.Y = result.Height + 33;
                    // The Griffin widens by 30: (170 + 30) * 0.5 = 100.
                    DrawOrigin.X = (int)((result.Width + 30) * 0.5f);
                    break;
                case BoatType.BlackHand:
                    if (SailIsPuffedOut)
                    {
                        result = new Rectangle(236, 557, 197, 240);
                    }
                    else
                    {
                        result = new Rectangle(38, 557, 197, 240);
                    }
                    DrawOrigin.Y = result.Height + 55;
                    DrawOrigin.X = (int)(result.Width * 0.5f);
                    break;
                default:
                    result = new Rectangle(0, 0, 100, 1000);
                    break;
            }
            return result;
        }

        /// <summary>
        /// One fixed bow rectangle per boat, with the shared 100 by 1000 fallback for unlisted
        /// types. GetFireRect's bow rectangles lie inside these; the starting boat's (158, 964, 20,
        /// 10) falls within (158, 920, 27, 58).
        /// </summary>
        internal static Rectangle GetBowRect(BoatType boattype)
        {
            switch (boattype)
            {
                default:
                    return new Rectangle(0, 0, 100, 1000);
                case BoatType.BasicStartingBoat:
                    return new Rectangle(158, 920, 27, 58);
                case BoatType.SecondBoat:
                    return new Rectangle(27, 345, 28, 58);
                case BoatType.ThirdBoat:
                    return new Rectangle(663, 650, 24, 42);
                case BoatType.FourthBoat:
                    return new Rectangle(212, 914, 27, 63);
                case BoatType.FifthBoat:
                    return new Rectangle(281, 822, 34, 71);
                case BoatType.SixthBoat:
                    return new Rectangle(213, 827, 35, 86);
                case BoatType.SeventhBoat:
                    return new Rectangle(473, 599, 36, 83);
                case BoatType.EightBoat:
                    return new Rectangle(249, 343, 83, 60);
                case BoatType.NinthBoat:
                    return new Rectangle(645, 307, 40, 65);
                case BoatType.TenthBoat:
                    return new Rectangle(563, 301, 44, 62);
                case BoatType.EleventhBoat:
                    return new Rectangle(639, 373, 42, 65);
                case BoatType.TwelfthBoat:
                    return new Rectangle(769, 578, 63, 66);
                case BoatType.ThirteenthBoat_Hydra:
                    return new Rectangle(673, 572, 43, 77);
                case BoatType.FourteenthBoat_Griffin:
                    return new Rectangle(570, 591, 67, 91);
                case BoatType.BlackHand:
                    return new Rectangle(709, 870, 136, 154);
            }
        }

        /// <summary>
        /// One fixed stern rectangle per boat, with the same fallback as GetBowRect, and laid out
        /// to pair with it. For the starting boat the stern ends at X 156, just left of the bow at
        /// 158.
        /// </summary>
        internal static Rectangle GetSternRect(BoatType boattype)
        {
            switch (boattype)
            {
                default:
                    return new Rectangle(0, 0, 100, 1000);
                case BoatType.BasicStartingBoat:
                    return new Rectangle(132, 931, 24, 47);
                case BoatType.SecondBoat:
                    return new Rectangle(0, 352, 26, 51);
                case BoatType.ThirdBoat:
                    return new Rectangle(638, 650, 24, 42);
                case BoatType.FourthBoat:
                    return new Rectangle(186, 928, 25, 49);
                case BoatType.FifthBoat:
                    return new Rectangle(249, 830, 30, 63);
                case BoatType.SixthBoat:
                    return new Rectangle(177, 841, 35, 72);
                case BoatType.SeventhBoat:
                    return new Rectangle(434, 606, 38, 76);
                case BoatType.EightBoat:
                    return new Rectangle(204, 356, 44, 47);
                case BoatType.NinthBoat:
                    return new Rectangle(608, 307, 36, 65);
                case BoatType.TenthBoat:
                    return new Rectangle(528, 312, 34, 51);
                case BoatType.EleventhBoat:
                    return new Rectangle(604, 373, 34, 65);
                case BoatType.TwelfthBoat:
                    return new Rectangle(717, 572, 51, 72);
                case BoatType.ThirteenthBoat_Hydra:
                    return new Rectangle(638, 581, 34, 68);
                case BoatType.FourteenthBoat_Griffin:
                    return new Rectangle(510, 597, 59, 85);
                case BoatType.BlackHand:
                    return new Rectangle(605, 887, 70, 137);
            }
        }

        /// <summary>
        /// Writes both values through ref, so the caller's prior values are ignored. MaxAmmo grows
        /// by one per step of BoatType's underlying value, and StartingAmmo jumps from 5 to 10 once
        /// that value passes 2.
        /// </summary>
        internal static void GetStartingAmmoAndMaxAmmoForBoaty(BoatType boattype, ref int StartingAmmo, ref int MaxAmmo)
        {
            // The 5 for MaxAmmo is overwritten on the next lines. StartingAmmo keeps 5 unless the
            // check below raises it.
            StartingAmmo = 5;
            MaxAmmo = 5;
            int boatTypeValue = (int)boattype;
            // Worked example: underlying value 2 gives MaxAmmo 12 and StartingAmmo 5, while value
            // 3 gives MaxAmmo 13 and StartingAmmo 10.
            MaxAmmo = 10 + boatTypeValue;
            if (boatTypeValue > 2)
            {
                StartingAmmo = 10;
            }
        }

        /// <summary>
        /// Fills the four movement values through ref. Acceleration and starting velocity scale
        /// linearly with BoatType's underlying value. Drag and the acceleration timer are the same
        /// for every boat.
        /// </summary>
        internal static void GetBoatStats(BoatType boattype, ref float Acceleration, ref float Drag, ref float AccelerationApplicationTimer, ref float Startingvelocity)
        {
            Acceleration = 100f;
            Startingvelocity = 250f;
            Drag = 0.1f;
            AccelerationApplicationTimer = 0.5f;
            // Integer arithmetic before conversion to float. Value 4 gives Acceleration 100 + 60 =
            // 160 and Startingvelocity 250 - 12 = 238, so later boats accelerate harder but start
            // slower.
            Acceleration = 100 + 15 * (int)boattype;
            Startingvelocity = 250 - 3 * (int)boattype;
            Drag = 0.1f;
            AccelerationApplicationTimer = 0.5f;
            // Every boat except BasicStartingBoat returns with the scaled values. The starting
            // boat falls through and is pinned to the base numbers, whatever its underlying value
            // is.
            if (boattype != BoatType.BasicStartingBoat)
            {
                return;
            }
            Acceleration = 100f;
            Startingvelocity = 250f;
            Drag = 0.1f;
            AccelerationApplicationTimer = 0.5f;
        }

        /// <summary>
        /// True for FifthBoat through NinthBoat and for EleventhBoat through
        /// FourteenthBoat_Griffin. False for the first four boats, TenthBoat, BlackHand and any
        /// unlisted value.
        /// </summary>
        internal static bool CheckForOarHole(BoatType boattype)
        {
            bool result;
            switch (boattype)
            {
                case BoatType.BasicStartingBoat:
                    result = false;
                    break;
                case BoatType.SecondBoat:
                    result = false;
                    break;
                case BoatType.ThirdBoat:
                    result = false;
                    break;
                case BoatType.FourthBoat:
                    result = false;
                    break;
                case BoatType.FifthBoat:
                    result = true;
                    break;
                case BoatType.SixthBoat:
                    result = true;
                    break;
                case BoatType.SeventhBoat:
                    result = true;
                    break;
                case BoatType.EightBoat:
                    result = true;
                    break;
                case BoatType.NinthBoat:
                    result = true;
                    break;
                case BoatType.TenthBoat:
                    result = false;
                    break;
                case BoatType.EleventhBoat:
                    result = true;
                    break;
                case BoatType.TwelfthBoat:
                    result = true;
                    break;
                case BoatType.ThirteenthBoat_Hydra:
                    result = true;
                    break;
                case BoatType.FourteenthBoat_Griffin:
                    result = true;
                    break;
                case BoatType.BlackHand:
                    result = false;
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Per-boat horizontal offset as a plain int. It is zero for BasicStartingBoat (through
        /// default), ThirdBoat, BlackHand and unlisted values, and negative for the others, from -6
        /// for the fourth boat to -141 for the eighth.
        /// </summary>
        internal static int WaterOffsetFromFrontOfBoat(BoatType boattype)
        {
            switch (boattype)
            {
                default:
                    return 0;
                case BoatType.SecondBoat:
                    return -12;
                case BoatType.ThirdBoat:
                    return 0;
                case BoatType.FourthBoat:
                    return -6;
                case BoatType.FifthBoat:
                    return -24;
                case BoatType.SixthBoat:
                    return -21;
                case BoatType.SeventhBoat:
                    return -21;
                case BoatType.EightBoat:
                    return -141;
                case BoatType.NinthBoat:
                    return -34;
                case BoatType.TenthBoat:
                    return -45;
                case BoatType.EleventhBoat:
                    return -21;
                case BoatType.TwelfthBoat:
                    return -129;
                case BoatType.ThirteenthBoat_Hydra:
                    return -66;
                case BoatType.FourteenthBoat_Griffin:
                    return -66;
                case BoatType.BlackHand:
                    return 0;
            }
        }
    }
}
