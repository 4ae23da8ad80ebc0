/*
 * Prints the given lines on the default printer in the given font, starting at the top-left of the
 * margins. Each line is placed one font line-height below the one before it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace Selvatec
{
    /// <summary>
    /// 用默认打印机按给定字体逐行打印。
    /// </summary>
    public class PrintUnit
    {
        private IList<string> lines;
        private Font font;

        public PrintUnit(IList<string> lines, Font font)
        {
            this.lines = lines;
            this.font = font;
        }

        public void Print()
        {
            // A new PrintDocument with default settings uses the system's default printer.
            PrintDocument doc = new PrintDocument();
            doc.PrintPage += (s, e) =>
            {
                float y = e.MarginBounds.Top;
                foreach (string line in lines)
                {
                    e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, y);
                    // The height is measured against the printer's Graphics, so the spacing
                    // matches the printer's resolution.
                    y += font.GetHeight(e.Graphics);
                }
            };
            doc.Print();
        }
    }
}
