/*
 * Date-range dialog closed by OK or Cancel through the buttons' DialogResult; DateFrom and DateTo
 * return the two picker values cut to midnight.
 */
using System;
using System.Windows.Forms;

namespace SyncWS
{
    public partial class FormFromDateToDate : Form
    {
        public DateTime DateFrom { get { return dateTimePickerFrom.Value.Date; } }
        public DateTime DateTo { get { return dateTimePickerTo.Value.Date; } }

        public FormFromDateToDate()
        {
            InitializeComponent();
        }
    }
}
