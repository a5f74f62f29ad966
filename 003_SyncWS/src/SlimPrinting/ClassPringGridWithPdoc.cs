/*
 * Prints a DataGridView one page per PrintPage event. The constructor stores the company name,
 * grid, title, orientation and four footer lines. PrintGridPdoc builds a PrintDocument and either
 * previews it or sends it to a named printer. PD_PrintPage draws the header block, the column
 * headers and as many rows as fit, using DrawRow for each line. NextRow is the only state shared
 * between pages: BeginPrint resets it, and each page advances it, so the next page picks up where
 * the last one stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace SlimPrinting
{
    /// <summary>
    /// Prints a grid: the company name, the title, the visible columns (headers, then rows, over
    /// as many pages as they need, right to left) and the footer lines at the foot of each page.
    /// </summary>
    public class ClassPringGridWithPdoc
    {
        private string CompanyName;
        private DataGridView DV;
        private string Title;
        private bool Landscape;
        private string[] Footers;
        /// <summary>
        /// Index of the first grid row not yet printed, carried from one PrintPage call to the
        /// next.
        /// </summary>
        private int NextRow;

        public ClassPringGridWithPdoc(string Language, string CompanyName, Image Logo, string ExportKind, DataGridView DV, string Title, bool Landscape,
            string Footer1, string Footer2, string Footer3, string Footer4, bool ShowPageNumbers, int RowHeight)
        {
            this.CompanyName = CompanyName;
            this.DV = DV;
            this.Title = Title;
            this.Landscape = Landscape;
            Footers = new[] { Footer1, Footer2, Footer3, Footer4 };
        }

        /// <summary>
        /// Mode "show" opens a print preview; any other mode prints on PrinterName.
        /// </summary>
        public void PrintGridPdoc(string Mode, string PrinterName, short Copies, int FromPage, int ToPage)
        {
            PrintDocument PD = new PrintDocument();
            PD.DefaultPageSettings.Landscape = Landscape;
            // Every print run starts again from row 0, including printing from the preview after
            // it has already rendered the pages once; otherwise that second run would begin past
            // the last row.
            PD.BeginPrint += (sender, e) => NextRow = 0;
            PD.PrintPage += PD_PrintPage;
            if (Mode == "show")
            {
                PrintPreviewDialog PPD = new PrintPreviewDialog();
                PPD.Document = PD;
                PPD.ShowDialog();
            }
            else
            {
                PD.PrinterSettings.PrinterName = PrinterName;
                PD.PrinterSettings.Copies = Copies;
                PD.PrinterSettings.FromPage = FromPage;
                PD.PrinterSettings.ToPage = ToPage;
                PD.Print();
            }
        }

        private void PD_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font TextFont = new Font("Arial", 9);
            Font TitleFont = new Font("Arial", 12, FontStyle.Bold);
            StringFormat RightToLeft = new StringFormat(StringFormatFlags.DirectionRightToLeft);
            Rectangle M = e.MarginBounds;
            // One line's height is the text font height plus 4 units of padding; rows, headers and
            // footers all step by it.
            float LineHeight = TextFont.GetHeight(e.Graphics) + 4;
            float Y = M.Top;
            e.Graphics.DrawString(CompanyName, TitleFont, Brushes.Black, M.Right, Y, RightToLeft);
            Y += TitleFont.GetHeight(e.Graphics) + 4;
            e.Graphics.DrawString(Title, TextFont, Brushes.Black, M.Right, Y, RightToLeft);
            Y += LineHeight * 2;

            List<DataGridViewColumn> Cols = DV.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            // Fits the total of the visible column widths into the margin width, for example
            // widths 100, 200 and 300 (total 600) in a 900-wide margin give a scale of 1.5.
            // Math.Max keeps the divisor at least 1 when no column is visible.
            float Scale = M.Width / (float)Math.Max(1, Cols.Sum(c => c.Width));
            // Headers are drawn on every call, so they repeat at the top of each page.
            DrawRow(e.Graphics, Cols.Select(c => c.HeaderText), Cols, Scale, M.Right, Y, new Font(TextFont, FontStyle.Bold), RightToLeft);
            Y += LineHeight;
            // Reserves one line per footer at the page bottom, for example Bottom 1000 with
            // LineHeight 20 and four footers leaves rows above 920.
            float RowsBottom = M.Bottom - LineHeight * Footers.Length;
            // A row is drawn only if it fits whole above RowsBottom; the rest waits for the next
            // page, with NextRow already pointing at it.
            for (; NextRow < DV.Rows.Count && Y + LineHeight <= RowsBottom; NextRow++)
            {
                DataGridViewRow Row = DV.Rows[NextRow];
                DrawRow(e.Graphics, Cols.Select(c => Convert.ToString(Row.Cells[c.Index].FormattedValue)), Cols, Scale, M.Right, Y, TextFont, RightToLeft);
                Y += LineHeight;
            }
            // Footers always start at RowsBottom, so they sit at the same place on every page,
            // however many rows were printed.
            Y = RowsBottom;
            foreach (string Footer in Footers)
            {
                e.Graphics.DrawString(Footer, TextFont, Brushes.Black, M.Right, Y, RightToLeft);
                Y += LineHeight;
            }
            e.HasMorePages = NextRow < DV.Rows.Count;
        }

        /// <summary>
        /// Lays cells out from Right leftward, each cell as wide as its column times Scale, so the
        /// cells must come in the same order as Cols. For example, Right 900 with scaled widths 150
        /// and 300 puts the first cell at 750–900 and the second at 450–750.
        /// </summary>
        private static void DrawRow(Graphics G, IEnumerable<string> Cells, List<DataGridViewColumn> Cols, float Scale, float Right, float Y, Font F, StringFormat SF)
        {
            int i = 0;
            foreach (string Cell in Cells)
            {
                float Width = Cols[i++].Width * Scale;
                G.DrawString(Cell, F, Brushes.Black, new RectangleF(Right - Width, Y, Width, F.GetHeight(G) + 4), SF);
                Right -= Width;
            }
        }
    }
}
