/*
 * Writes error lines to a text file per day, in a folder relative to the current working
 * directory. SaveErorLog builds the line from the time and the inputs that are present, then
 * AppendLineToTextFile writes it.
 */
namespace SlimErrors
{
    public class SlimErrorLog
    {

        public void SaveErorLog(string clientIp, string clientBrowser, string Function, string errorText)
        {
            string FolderName = "ErroLogs";
            if (!System.IO.Directory.Exists(FolderName))
            {
                System.IO.Directory.CreateDirectory(FolderName);
            }
            // Every call on the same day appends to the same file.
            string fileName = System.IO.Path.Combine(FolderName, System.DateTime.Now.ToString("yyyy-dd-MM") + "_ErrorLog.txt");
            string textStr = "Time: " + System.DateTime.Now.ToString("HH:mm:ss");
            // Each part is added only when present; a null clientIp or an empty Function or
            // errorText leaves it out.
            if (clientIp != null) textStr += " | Ip: " + clientIp;
            if (Function != "") textStr += " | Function: " + Function;
            if (errorText != "") textStr += " | Message: " + errorText;
            AppendLineToTextFile(fileName, textStr);

        }

        #region "Append Text File Part"
        //============ Append a text and line End To the Based text File =========
        public void AppendLineToTextFile(string FilePAth, string LineStr)
        {
            // Any exception is caught and dropped, so a failed write loses the line without
            // telling the caller.
            try
            {
                if (!System.IO.File.Exists(FilePAth))
                {
                    // Create a file to write to.
                    using (System.IO.StreamWriter sw = System.IO.File.CreateText(FilePAth))
                    {


                    }

                }
                using (System.IO.StreamWriter sw = System.IO.File.AppendText(FilePAth))
                {
                    sw.WriteLine(LineStr);

                }

                return;
            }
            catch (System.Exception)
            {
            }
        }
        #endregion
    }
}
