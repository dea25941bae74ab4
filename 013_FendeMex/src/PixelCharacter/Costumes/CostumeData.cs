using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace PixelCharacter.Costumes
{
    /// <summary>
    /// For each skeleton piece, the looks it can wear: a region of the sheet and the point of it
    /// that sits on the piece's joint.
    /// </summary>
    public class CostumeData
    {
        public Dictionary<string, List<Rectangle>> Looks = new Dictionary<string, List<Rectangle>>();
        public Dictionary<string, List<Vector2>> Origins = new Dictionary<string, List<Vector2>>();
    }
}
