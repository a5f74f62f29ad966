/// <summary>
/// Writes one error entry with SlimErrorLog: a line in ErroLogs under the working folder.
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        new SlimErrors.SlimErrorLog().SaveErorLog("127.0.0.1", "", "Example.Main", args.Length > 0 ? args[0] : "example entry");
    }
}
