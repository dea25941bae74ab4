/*
 * Turns a costume sheet into CostumeData, using SkeletonCSVParser's column lookup and
 * invariant-culture number parsing and checking each named piece against a skeleton, so that
 * skeleton must be parsed first.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using SEngine;

namespace PixelCharacter.Costumes
{
    /// <summary>
    /// Reads a costume sheet: one row per look, with the columns Piece, X, Y, Width, Height,
    /// OriginX and OriginY. Every piece named must be in the skeleton the costume is worn on.
    /// </summary>
    public class CostumeCSVParser
    {
        public static CostumeData ParseCSVData(CSVFileReader reader, SkeletonData skeleton)
        {
            // Each column list holds one cell per row below the header, so index i in every list
            // is the same sheet row.
            List<string> piece = SkeletonCSVParser.GetColumn(reader, "Piece");
            List<string> x = SkeletonCSVParser.GetColumn(reader, "X");
            List<string> y = SkeletonCSVParser.GetColumn(reader, "Y");
            List<string> width = SkeletonCSVParser.GetColumn(reader, "Width");
            List<string> height = SkeletonCSVParser.GetColumn(reader, "Height");
            List<string> originx = SkeletonCSVParser.GetColumn(reader, "OriginX");
            List<string> originy = SkeletonCSVParser.GetColumn(reader, "OriginY");

            CostumeData costume = new CostumeData();
            for (int i = 0; i < piece.Count; i++)
            {
                // A blank Piece cell skips the row, such as an empty line at the end of the sheet.
                if (piece[i] == "")
                {
                    continue;
                }
                if (skeleton.GetPieceIndex(piece[i]) == -1)
                {
                    throw new InvalidDataException("Costume piece " + piece[i] + " is not in the skeleton");
                }
                // Looks and Origins get a piece's list together and then one entry each per row,
                // so a look and its origin share an index; CharacterGenerator picks one index and
                // reads both lists with it.
                if (!costume.Looks.ContainsKey(piece[i]))
                {
                    costume.Looks.Add(piece[i], new List<Rectangle>());
                    costume.Origins.Add(piece[i], new List<Vector2>());
                }
                // Rows for the same piece add to its lists in sheet order, so three rows for one
                // piece give it three looks numbered 0 to 2.
                costume.Looks[piece[i]].Add(new Rectangle(SkeletonCSVParser.GetInt(x[i]), SkeletonCSVParser.GetInt(y[i]), SkeletonCSVParser.GetInt(width[i]), SkeletonCSVParser.GetInt(height[i])));
                costume.Origins[piece[i]].Add(new Vector2(SkeletonCSVParser.GetFloat(originx[i]), SkeletonCSVParser.GetFloat(originy[i])));
            }
            return costume;
        }
    }
}
