/*
 * Offers reflection helpers that read and set private fields and run private handlers on forms, so
 * tests can drive the windows without showing them to a user. Parallel runs are switched off
 * because ClassPubVars and the current directory are shared by the whole process, and every helper
 * here rewrites them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SlimIni;
using SyncWS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test's own settings folder and, where it needs one, its own database on the SQL Server
/// stand-in (started by test.sh), reached the way the program reaches it: WS_Settings.ini,
/// Program.InitParams and ClassPubVars.ConnStr.
/// </summary>
static class TestSettings
{
    /// <summary>
    /// Set by every NewFolder call, so it always holds the latest test's folder.
    /// </summary>
    public static string Folder;

    public static IniFile NewFolder()
    {
        // A new GUID folder per call keeps files left by other tests out.
        Folder = Path.Combine(Path.GetTempPath(), "SyncWS.Tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Folder);
        ClassPubVars.inifileSettings = Path.Combine(Folder, "WS_Settings.ini");
        ClassPubVars.iniSyncFile = Path.Combine(Folder, "Sync.ini");
        ClassPubVars.fileSyncExceptions = Path.Combine(Folder, "SyncExceptions.txt");
        return new IniFile(ClassPubVars.inifileSettings);
    }

    /// <summary>
    /// A new database, made from the schema when withSchema, then the given SQL run on it.
    /// </summary>
    public static IniFile NewDatabase(bool withSchema, params string[] sql)
    {
        IniFile ini = NewFolder();
        ini.IniWriteValue("SqlServer", "ServerName", "127.0.0.1");
        ini.IniWriteValue("SqlServer", "SqlInstance", "TEST");
        ini.IniWriteValue("SqlServer", "UserName", "sa");
        ini.IniWriteValue("SqlServer", "Password", "stand-in");
        // A new GUID name on each call, so no two tests share tables; InitParams below builds
        // ClassPubVars.ConnStr from these keys.
        ini.IniWriteValue("DataBase", "DataBaseName", "T" + Guid.NewGuid().ToString("N"));
        ini.IniWriteValue("Folders", "MainFolder", Folder);
        ini.IniWriteValue("TCPIP", "IPAddress", "127.0.0.1");
        Program.InitParams();
        Program.InitSyncSettings();
        // schema.sql is read relative to the current directory, which is why a test that changes
        // that directory must restore it.
        if (withSchema) Exec(File.ReadAllText("schema.sql"));
        foreach (string s in sql) Exec(s);
        return ini;
    }

    /// <summary>
    /// A fresh connection per call, opened here and closed on leaving the using block.
    /// </summary>
    public static void Exec(string sql)
    {
        using (SqlConnection CN = new SqlConnection(ClassPubVars.ConnStr))
        {
            CN.Open();
            new SqlCommand(sql, CN).ExecuteNonQuery();
        }
    }

    public static DataTable Query(string sql)
    {
        DataTable TB = new DataTable();
        // The adapter opens and closes its own connection around Fill.
        new SqlDataAdapter(sql, ClassPubVars.ConnStr).Fill(TB);
        return TB;
    }

    static FieldInfo FieldOf(object target, string name)
    {
        // Finds public and private instance fields; for a wrong name this returns null, and Field
        // or SetField then throws NullReferenceException.
        return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
    }

    public static object Field(object target, string name)
    {
        return FieldOf(target, name).GetValue(target);
    }

    public static void SetField(object target, string name, object value)
    {
        FieldOf(target, name).SetValue(target, value);
    }

    public static void Call(object target, string name, params object[] args)
    {
        // Only non-public instance methods are found, and Invoke wraps any exception the handler
        // throws in TargetInvocationException.
        target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
    }

    public static void Click(object form, string handler)
    {
        // Handlers get a null sender and empty event args.
        Call(form, handler, null, EventArgs.Empty);
    }
}
