using System.Drawing;
using System.Windows.Forms;

namespace SlimGrid
{
    public class ClassGrids
    {
        public ClassGrids(string Language, string CompanyName, Image Logo, string ExportKind)
        {
        }

        /// <summary>
        /// Sets up a column that binding made: header, width, font, format and read-only state.
        /// </summary>
        public void UpColInGrid(DataGridView DV, string ColName, string HeaderText, int Width, string FontName, float FontSize, string Format, bool ReadOnly)
        {
            DataGridViewColumn Col = DV.Columns[ColName];
            Col.HeaderText = HeaderText;
            Col.Width = Width;
            Col.DefaultCellStyle.Font = new Font(FontName, FontSize);
            Col.DefaultCellStyle.Format = Format;
            Col.ReadOnly = ReadOnly;
        }
    }
}
