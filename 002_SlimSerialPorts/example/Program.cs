using System;
using System.IO.Ports;
using System.Windows.Forms;
using SlimSerialPorts;

/// <summary>
/// A small window whose text box a ClassRFID fills from the serial port named on the command line.
/// </summary>
class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Form Frm = new Form { Text = "RFID " + args[0] };
        TextBox Txt = new TextBox { Dock = DockStyle.Top };
        Frm.Controls.Add(Txt);
        Frm.Load += (s, e) =>
        {
            ClassRFID Rfid = new ClassRFID(Frm, Txt, args[0], 9600, 8, Parity.None, StopBits.One);
            Frm.FormClosed += (s2, e2) => Rfid.CloseSerialPort();
        };
        Application.Run(Frm);
    }
}
