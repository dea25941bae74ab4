using System.Collections.Generic;

namespace SEngine.Rendering
{
    /// <summary>
    /// Keeps the pool indices of the active objects in draw order: farthest (lowest
    /// ZDepth_Inverted) first, so nearer objects draw over them.
    /// </summary>
    public class ZDepthDrawSorter
    {
        public List<int> DrawOrder = new List<int>();

        public void AddNewEntryToList(int Index, List<GameObject> Objects)
        {
            int at = 0;
            while (at < DrawOrder.Count && Objects[DrawOrder[at]].ZDepth_Inverted <= Objects[Index].ZDepth_Inverted)
                at++;
            DrawOrder.Insert(at, Index);
        }

        public void RemoveEntryFromListByZDepthListIndex(int ListIndex)
        {
            DrawOrder.RemoveAt(ListIndex);
        }
    }
}
