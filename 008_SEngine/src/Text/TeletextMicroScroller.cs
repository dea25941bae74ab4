using System;
using System.Collections.Generic;
using GalvoVio.Text;
using Microsoft.Xna.Framework;

namespace SEngine.Text
{
    /// <summary>
    /// Pages a line maker's lines: only LinesPerPage lines show at once. When the page is full the
    /// text scrolls up one line, by itself after the hold time with AutoScroll, else on the next
    /// tap (TryToAutoCompleteThisPage). Lines leaving the top fade out as they scroll.
    /// </summary>
    public class TeletextMicroScroller
    {
        const float ScrollSpeed = 8f;

        public int LinesPerPage;
        int TotalLines, FirstLine;
        float Scroll, HoldTimer, HoldBeforeAutoScroll;
        bool AutoScroll;

        public TeletextMicroScroller(int LinesPerPage, int TotalLines, bool AutoScroll, float HoldBeforeAutoScroll)
        {
            this.LinesPerPage = Math.Max(1, LinesPerPage);
            this.TotalLines = TotalLines;
            this.AutoScroll = AutoScroll;
            this.HoldBeforeAutoScroll = Math.Max(0, HoldBeforeAutoScroll);
        }

        public void AddLines(int Count)
        {
            TotalLines += Count;
        }

        public void IncreaseLinesPerPage(int Count)
        {
            LinesPerPage += Count;
        }

        public bool IsOnFinalLine()
        {
            return FirstLine + LinesPerPage >= TotalLines;
        }

        /// <summary>
        /// Limits NumberOfLines to the lines on the page, so lines below it don't start revealing.
        /// </summary>
        public void UpdateTeletextMicroScroller(float DeltaTime, ref int NumberOfLines, List<TeleText> teletext, ref int ActiveLine, ref bool ParagraphComplete)
        {
            NumberOfLines = Math.Min(teletext.Count, FirstLine + LinesPerPage);
            if (ActiveLine >= FirstLine + LinesPerPage && ActiveLine < teletext.Count && AutoScroll)
            {
                HoldTimer += DeltaTime;
                if (HoldTimer >= HoldBeforeAutoScroll)
                {
                    HoldTimer = 0;
                    FirstLine++;
                }
            }
            Scroll = Math.Min(FirstLine, Scroll + DeltaTime * ScrollSpeed);
        }

        /// <summary>
        /// Finishes the lines on the page, or when they are finished scrolls on one line.
        /// </summary>
        public void TryToAutoCompleteThisPage(List<TeleText> teletext, ref int ActiveLine, ref bool ParagraphComplete)
        {
            int pageend = Math.Min(teletext.Count, FirstLine + LinesPerPage);
            if (ActiveLine < pageend)
            {
                for (int i = ActiveLine; i < pageend; i++)
                    teletext[i].SetLineComplete();
                ActiveLine = pageend;
            }
            else if (ActiveLine < teletext.Count)
            {
                FirstLine++;
            }
            ParagraphComplete = ActiveLine >= teletext.Count;
        }

        public Vector2 GetOffset(float LineHeight)
        {
            return new Vector2(0, -Scroll * LineHeight);
        }

        public float GetThisLineAlpha(int Line)
        {
            if (Line >= FirstLine + LinesPerPage)
                return 0;
            return MathHelper.Clamp(1 - (Scroll - Line), 0, 1);
        }
    }
}
