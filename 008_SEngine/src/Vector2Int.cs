/*
 * Small integer vector types; Vector2Int can also write and read its two components through Writer
 * and Reader.
 */
namespace SEngine
{
    public class Vector2Int
    {
        public int X, Y;

        public Vector2Int()
        {
        }

        public Vector2Int(int X, int Y)
        {
            this.X = X;
            this.Y = Y;
        }

        /// <summary>
        /// Load reads in the same order as Save writes, X then Y, both under the same key, so the
        /// two methods must stay in step.
        /// </summary>
        public void SaveVector2Int(Writer writer)
        {
            writer.WriteInt("v2", X);
            writer.WriteInt("v2", Y);
        }

        public void LoadVector2Int(Reader reader)
        {
            reader.ReadInt("v2", ref X);
            reader.ReadInt("v2", ref Y);
        }
    }

    public class Vector3Int
    {
        public int X, Y, Z;

        public Vector3Int()
        {
        }

        public Vector3Int(int X, int Y, int Z)
        {
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }
    }
}
