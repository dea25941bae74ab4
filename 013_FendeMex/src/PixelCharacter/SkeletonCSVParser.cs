using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Microsoft.Xna.Framework;
using SEngine;

namespace PixelCharacter
{
    /// <summary>
    /// Reads a skeleton sheet: one row per piece and frame, with the columns Piece, Parent, Frame,
    /// X, Y and FrameTime. A piece's first row names its parent (empty for the feet) and sets the
    /// draw order; frames a piece has no row for keep its frame 0 offset.
    /// </summary>
    public class SkeletonCSVParser
    {
        public static SkeletonData ParseSkeletonData(CSVFileReader reader, Random rnd)
        {
            List<string> piece = GetColumn(reader, "Piece");
            List<string> parent = GetColumn(reader, "Parent");
            List<string> frame = GetColumn(reader, "Frame");
            List<string> x = GetColumn(reader, "X");
            List<string> y = GetColumn(reader, "Y");
            List<string> frametime = GetColumn(reader, "FrameTime");

            SkeletonData skeleton = new SkeletonData();
            float FrameTime = 0;
            for (int i = 0; i < piece.Count; i++)
            {
                if (piece[i] == "")
                {
                    continue;
                }
                if (skeleton.GetPieceIndex(piece[i]) == -1)
                {
                    int parentindex = skeleton.GetPieceIndex(parent[i]);
                    if (parent[i] != "" && parentindex == -1)
                    {
                        throw new InvalidDataException("Skeleton piece " + piece[i] + " hangs on " + parent[i] + ", which is not above it");
                    }
                    skeleton.PieceNames.Add(piece[i]);
                    skeleton.Parents.Add(parentindex);
                }
                skeleton.FrameCount = Math.Max(skeleton.FrameCount, GetInt(frame[i]) + 1);
                FrameTime = Math.Max(FrameTime, GetFloat(frametime[i]));
            }

            for (int p = 0; p < skeleton.PieceNames.Count; p++)
            {
                skeleton.Offsets.Add(new Vector2[skeleton.FrameCount]);
            }
            bool[,] given = new bool[skeleton.PieceNames.Count, skeleton.FrameCount];
            for (int i = 0; i < piece.Count; i++)
            {
                if (piece[i] != "")
                {
                    int p = skeleton.GetPieceIndex(piece[i]);
                    int f = GetInt(frame[i]);
                    skeleton.Offsets[p][f] = new Vector2(GetFloat(x[i]), GetFloat(y[i]));
                    given[p, f] = true;
                }
            }
            for (int p = 0; p < skeleton.PieceNames.Count; p++)
            {
                for (int f = 1; f < skeleton.FrameCount; f++)
                {
                    if (!given[p, f])
                    {
                        skeleton.Offsets[p][f] = skeleton.Offsets[p][0];
                    }
                }
            }

            //each skeleton walks at its own pace, up to a tenth either side of the sheet's frame time
            skeleton.FrameTime = FrameTime * (0.9f + 0.2f * (float)rnd.NextDouble());
            return skeleton;
        }

        internal static List<string> GetColumn(CSVFileReader reader, string name)
        {
            List<string> column = null;
            int index = reader.GetColumnIndexFromName(name);
            //row 0 is the header
            if (index == -1 || !reader.GetColumn(index, 1, out column))
            {
                throw new InvalidDataException("The column " + name + " is missing");
            }
            return column;
        }

        internal static int GetInt(string value)
        {
            return int.Parse(value, CultureInfo.InvariantCulture);
        }

        internal static float GetFloat(string value)
        {
            return float.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
