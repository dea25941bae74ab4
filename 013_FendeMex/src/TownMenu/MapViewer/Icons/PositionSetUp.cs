/*
 * Lays icons out five per row in a back-and-forth grid and picks each icon's bridge type to the
 * next icon. The horizontal spacing is 800 / (5 × 2 - 1), about 88.9, and icons sit two spacings
 * apart. Even rows run left to right from x = 0 to about 711. Odd rows are mirrored, running from
 * 800 down to about 88.9. Vertical spacing is the same step scaled by the screen ratio. Once any
 * next icon is not held, ChainIsBroken stays set for the rest of the wave and for the caller.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace FendeMex.TownMenu.MapViewer.Icons
{
    internal class PositionSetUp
    {
        internal static void SetUpPositionsForIcons(Icon[] icons, ref Vector2 Origin, ref bool ChainIsBroken, ref float WaveVerticalOrigin, float TitleHeight)
        {
            float horizontalSpacing = PositionSetUp.IconLayoutMaxWidth / (PositionSetUp.NumberPerRow * 2f - 1f);
            float verticalSpacing = horizontalSpacing;
            verticalSpacing *= Sengine.ScreenRatioUpwardsMultiplier.Y;
            int icondridgeARRAYMAKER = 0;
            int columnIndex = 0;
            float rowStartX = 0f;
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i].vLocation = new Vector2(rowStartX + columnIndex * 2 * horizontalSpacing, TitleHeight + verticalSpacing * 0.5f + icondridgeARRAYMAKER * verticalSpacing);
                // Rows of five mean indices 5 to 9, 15 to 19 and so on are the odd rows. For an
                // odd row, rowStartX is one spacing, so x = 9 × spacing - 2 × column × spacing.
                if (i % 10 >= 5)
                {
                    icons[i].vLocation = new Vector2(rowStartX - columnIndex * 2 * horizontalSpacing + horizontalSpacing * 8f, TitleHeight + verticalSpacing * 0.5f + icondridgeARRAYMAKER * verticalSpacing);
                }

                columnIndex++;
                bool chainunlocked = false;
                // An icon that is not held always gets its bridge drawn as part of a broken chain.
                if (icons[i].reicstatus != RELICSTATUS.HELDBYPLAYER)
                {
                    chainunlocked = true;
                }

                bool nextIsLocked = true;
                IconBridgeType bridgetype = IconBridgeType.LeftToRightLocked;
                if (i + 1 < icons.Length)
                {
                    // The next icon counts as unlocked if it is held, or if it was just taken in
                    // the last raid and is waiting for the rewards screen.
                    if (icons[i + 1].reicstatus == RELICSTATUS.HELDBYPLAYER || icons[i + 1].reicstatus == RELICSTATUS.RELIC_JUST_TAKEN_IN_LAST_RAID_HOLDINGTOSHOWINREWARDSSCREEN)
                    {
                        nextIsLocked = false;
                        bridgetype = IconBridgeType.LeftToRightGold;
                    }
                    else
                    {
                        ChainIsBroken = true;
                    }
                }

                if (icondridgeARRAYMAKER % 2 != 0)
                {
                    if (!nextIsLocked)
                    {
                        bridgetype = IconBridgeType.RightToLeftGold;
                    }
                    else
                    {
                        bridgetype = IconBridgeType.RightToLeftLocked;
                    }
                }

                // After the increment, a column index of 5 marks the last icon of a row. On an odd
                // row, that icon gets an angled right-to-left bridge, which the row change below
                // keeps.
                if (columnIndex == 5 && icondridgeARRAYMAKER % 2 == 1)
                {
                    if (nextIsLocked)
                    {
                        bridgetype = IconBridgeType.AngleRightTpLeftLocked;
                    }
                    else
                    {
                        bridgetype = IconBridgeType.AngleRightToLeftGold;
                    }
                }

                if (columnIndex >= PositionSetUp.NumberPerRow)
                {
                    icondridgeARRAYMAKER++;
                    columnIndex = 0;
                    // When the last icon of an even row starts an odd row, its bridge becomes
                    // angled left to right instead.
                    if (icondridgeARRAYMAKER % 2 == 0)
                    {
                        rowStartX = 0f;
                    }
                    else
                    {
                        rowStartX = horizontalSpacing;
                        if (nextIsLocked)
                        {
                            bridgetype = IconBridgeType.AngleLeftToRightLocked;
                        }
                        else
                        {
                            bridgetype = IconBridgeType.AngleLeftToRightGold;
                        }
                    }
                }

                // ChainIsBroken already includes a locked next icon, so an icon just before a lock
                // is already shown as broken.
                icons[i].SetUpicondridge(bridgetype, horizontalSpacing, ChainIsBroken || chainunlocked);
            }

            // Adds one row of spacing plus the last icon's Y. This adds to the origin rather than
            // setting it.
            WaveVerticalOrigin += verticalSpacing * 1f + icons[icons.Length - 1].vLocation.Y;
        }

        internal static float IconLayoutMaxWidth = 800f;

        /// <summary>
        /// The mirrored-row formula and the i % 10 test are also written for five per row, so they
        /// must change together with this value.
        /// </summary>
        private static float NumberPerRow = 5f;
    }
}
