using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace PixelCharacter
{
    /// <summary>
    /// The pieces of a figure in draw order, each hung on a parent, with its offset from the parent
    /// for every frame of the walk. Frame 0 is standing still.
    /// </summary>
    public class SkeletonData
    {
        public List<string> PieceNames = new List<string>();
        //index of the parent piece, -1 for a piece hung on the feet
        public List<int> Parents = new List<int>();
        //[piece][frame]
        public List<Vector2[]> Offsets = new List<Vector2[]>();
        public int FrameCount;
        public float FrameTime;

        public int GetPieceIndex(string name)
        {
            return PieceNames.IndexOf(name);
        }

        public Vector2 GetOffset(int piece, int frame)
        {
            return Offsets[piece][frame];
        }
    }
}
