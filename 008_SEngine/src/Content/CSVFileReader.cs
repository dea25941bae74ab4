using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Xna.Framework;

namespace SEngine
{
    /// <summary>
    /// Reads a CSV file from the game's Content folder into rows of cells. Quoted cells may hold
    /// commas, line breaks and doubled quotes.
    /// </summary>
    public class CSVFileReader
    {
        public List<List<string>> Rows = new List<List<string>>();

        /// <summary>
        /// FileName is relative to Content; either slash may separate folders. False when the file
        /// can't be opened.
        /// </summary>
        public bool Read(string FileName)
        {
            Rows.Clear();
            string text;
            try
            {
                using (StreamReader reader = new StreamReader(TitleContainer.OpenStream("Content/" + FileName.Replace('\\', '/'))))
                    text = reader.ReadToEnd();
            }
            catch (Exception)
            {
                return false;
            }
            List<string> row = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c != '"') cell.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"') cell.Append(text[++i]);
                    else quoted = false;
                }
                else if (c == '"') quoted = true;
                else if (c == ',') { row.Add(cell.ToString()); cell.Clear(); }
                else if (c == '\n' || c == '\r')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    row.Add(cell.ToString()); cell.Clear();
                    Rows.Add(row); row = new List<string>();
                }
                else cell.Append(c);
            }
            if (cell.Length > 0 || row.Count > 0)
            {
                row.Add(cell.ToString());
                Rows.Add(row);
            }
            return true;
        }

        /// <summary>
        /// The column whose header (first row) cell is Name, or -1.
        /// </summary>
        public int GetColumnIndexFromName(string Name)
        {
            return Rows.Count == 0 ? -1 : Rows[0].IndexOf(Name);
        }

        /// <summary>
        /// The cells of one column from StartRow down; a row too short gives an empty cell.
        /// </summary>
        public bool GetColumn(int Column, int StartRow, out List<string> Cells)
        {
            Cells = new List<string>();
            if (Column < 0)
                return false;
            for (int i = StartRow; i < Rows.Count; i++)
                Cells.Add(Column < Rows[i].Count ? Rows[i][Column] : "");
            return true;
        }
    }
}
