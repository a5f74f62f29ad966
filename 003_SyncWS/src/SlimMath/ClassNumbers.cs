using System;

namespace SlimMath
{
    public class ClassNumbers
    {
        /// <summary>
        /// The number a hexadecimal line stands for; white space around it, such as the CR that
        /// SerialPort.ReadLine leaves, is ignored.
        /// </summary>
        public long ConvertHexToDec(string HexStr)
        {
            return Convert.ToInt64(HexStr.Trim(), 16);
        }
    }
}
