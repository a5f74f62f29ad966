/*
 * Reads newline-terminated lines from a serial port and shows each one in a text box, after
 * converting it with SlimMath.ClassNumbers.ConvertHexToDec. The constructor sets up and opens the
 * port and hooks the data-received handler. That handler reads on the port's event thread and
 * passes the line to the form's UI thread through BeginInvoke, where ReadValue and the text box
 * are set. CloseSerialPort ends the session.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using SlimMath;

namespace SlimSerialPorts
{
    public class ClassRFID
    {
        private Control frmDest;
        public TextBox txtDest;
        private SerialPort serialPort = new SerialPort();
        private String data = String.Empty;

        private string readValue;
        public string ReadValue
        {
            get { return readValue; }
            set { readValue = value; }
        }

        public ClassRFID(Control frmdest, TextBox txtdest,
            String _PortName, Int32 _BaudRate, Byte _DataBits, Parity _Parity, StopBits _StopBits)
        {
            frmDest = frmdest;
            txtDest = txtdest;
            try
            {
                serialPort.PortName = _PortName;
                serialPort.BaudRate = _BaudRate;
                serialPort.DataBits = _DataBits;
                serialPort.Parity = _Parity;
                serialPort.StopBits = _StopBits;
                // -1 is SerialPort.InfiniteTimeout, so ReadLine waits until a newline arrives.
                serialPort.ReadTimeout = -1;
                serialPort.DataReceived += new SerialDataReceivedEventHandler(Fun_DataReceived);
                serialPort.Open();
            }
            catch (Exception ex)
            {
                // If a setting or Open fails, the object is still built but the port stays closed,
                // so no data is ever received.
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        void Fun_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (serialPort.IsOpen)
            {
                try
                {
                    data = serialPort.ReadLine();
                    System.Threading.Thread.Sleep(500);
                    // The text box must be updated on the thread that owns the form's controls,
                    // and BeginInvoke queues that update there without waiting for it.
                    frmDest.BeginInvoke(new SetTextDeleg(Fun_IsDataReceived), new object[] { data });
                }
                catch { }
            }
        }
        private delegate void SetTextDeleg(String text);

        private void Fun_IsDataReceived(String data)
        {
            var cnv = new SlimMath.ClassNumbers();
            ReadValue = cnv.ConvertHexToDec(data).ToString();
            txtDest.Text = ReadValue;
        }

        public void CloseSerialPort()
        {
            serialPort.Close();
            serialPort.Dispose();
        }
    }
}
