/*
 * Tracks a selection in a grid stored row by row as one index from 0 to Total-1, and moves it once
 * for each repeat step that a ButtonRepeater reports. Callers build it with the row width and item
 * count, and can mark edges that let the selection leave the grid with SetExitRow. They then call
 * UpdateGridNavigatorMatrix every frame. That method returns whether the index moved, and reports
 * any exit through its out parameter.
 */
using System;
using SEngine.Buttons;

namespace SEngine.Input
{
    /// <summary>
    /// Used to navigate a 2d grid, with menu repeats, UP/Down, Left/RIght, can set it to exit off grid (like a corner menu you climb down to go to parent)
    /// </summary>
    public class ControllerGridNavMatrix
    {
        /// <summary>
        /// Handles the timing of held directions; ForceNonInstant just passes its argument on to
        /// it.
        /// </summary>
        ButtonRepeater repeater;

        /// <summary>
        /// Starts at ForceSelectThis, which is -1 by default and lies outside the grid: from -1,
        /// Right gives 0 and Down gives TotalPerRow-1, e.g. 3 with 4 per row.
        /// </summary>
        public int SelectedIndex;
        public int TotalPerRow;
        int Total;
        public int TotalRows;

        bool ExitUp = false;
        bool ExitDown = false;
        bool ExitLeft = false;
        bool ExitRight = false;

        public ControllerGridNavMatrix(int _TotalPerRow, int _Total, int ForceSelectThis = -1)
        {
            TotalPerRow = _TotalPerRow;
            Total = _Total;
            this.SelectedIndex = ForceSelectThis;
            repeater = new ButtonRepeater();
            // Rounds up so a partial last row counts: 10 items at 4 per row gives ceil(2.5) = 3
            // rows.
            TotalRows = (int)Math.Ceiling(Total / (float)TotalPerRow);
        }

        /// <summary>
        /// Flags are only ever set here and never cleared, so repeated calls add more exit edges.
        /// </summary>
        public void SetExitRow(DirectionPressed ExitByPressingTHisDirection)
        {
            switch (ExitByPressingTHisDirection)
            {
                case DirectionPressed.Up:
                    ExitUp = true;
                    break;
                case DirectionPressed.Down:
                    ExitDown = true;
                    break;
                case DirectionPressed.Left:
                    ExitLeft = true;
                    break;
                case DirectionPressed.Right:
                    ExitRight = true;
                    break;
            }
        }

        public void ForceNonInstant(bool IsFirstInterval)
        {
            repeater.ForceNonInstant(IsFirstInterval);
        }

        public bool UpdateGridNavigatorMatrix(bool UpHeld, bool DownHeld, bool LeftHeld, bool RightHeld, float DeltaTime, out DirectionPressed ExitedGrid, bool AllowDiagonals = false)
        {
            ExitedGrid = DirectionPressed.None;
            bool changedleftright_orupdown = false;
            DirectionPressed holdingdir2;
            // A move happens only when the repeater returns true, and the direction comes back in
            // holdingdir2.
            if (repeater.UpdateMenuRepeats(DeltaTime, out holdingdir2, DownHeld, UpHeld, LeftHeld, RightHeld, AllowDiagonals))
            {
                switch (holdingdir2)
                {
                    // Left and Right step through the flat index, so they cross row ends: with 4
                    // per row, Right from 3 goes to 4 on the next row.
                    case DirectionPressed.Left:
                        if (SelectedIndex > 0)
                        {
                            changedleftright_orupdown = true;
                            SelectedIndex--;
                        }
                        else if (ExitLeft)
                        {
                            // An exit leaves SelectedIndex unchanged and the method returns false,
                            // so callers must check ExitedGrid to see it.
                            ExitedGrid = DirectionPressed.Left;
                        }
                        break;
                    case DirectionPressed.Right:
                        if (SelectedIndex < Total - 1)
                        {
                            changedleftright_orupdown = true;
                            SelectedIndex++;
                        }
                        else if (ExitRight)
                        {
                            ExitedGrid = DirectionPressed.Right;
                        }
                        break;
                    case DirectionPressed.Up:
                        // Up needs a full row above, so any index in the first row either stays
                        // put or exits.
                        if (SelectedIndex >= TotalPerRow)
                        {
                            changedleftright_orupdown = true;
                            SelectedIndex -= TotalPerRow;
                        }
                        else if (ExitUp)
                        {
                            ExitedGrid = DirectionPressed.Up;
                        }
                        break;
                    case DirectionPressed.Down:
                        // Down is blocked when the target would pass Total-1: with 10 items at 4
                        // per row, 5 moves to 9 but 6 stays, as 10 does not exist.
                        if (SelectedIndex < Total - TotalPerRow)
                        {
                            changedleftright_orupdown = true;
                            SelectedIndex += TotalPerRow;
                        }
                        else if (ExitDown)
                        {
                            ExitedGrid = DirectionPressed.Down;
                        }
                        break;
                }
            }
            return changedleftright_orupdown;
        }
    }
}
