/*
 * Runs the TalleFen entry point and its log and ini helpers against files in a fresh temporary
 * folder. The folder is created for each test instance and deleted with its contents on Dispose.
 * The collection turns off parallel runs because the working folder belongs to the whole process
 * and the log writer is a single shared instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

// Tests that change the working folder or use the log singletons run one at a time.
[CollectionDefinition("WorkingFolder", DisableParallelization = true)]
public class WorkingFolderCollection { }

[Collection("WorkingFolder")]
public class TalleFenTests : IDisposable
{
    static readonly Encoding SJIS = Encoding.GetEncoding("shift_jis");
    /// <summary>
    /// A new GUID per instance keeps each test's folder apart from the others.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "TalleFen-" + Guid.NewGuid().ToString("N"));

    public TalleFenTests() { Directory.CreateDirectory(dir); }
    public void Dispose() { Directory.Delete(dir, true); }

    [Fact]
    public void StartWritesStartAndEndLinesToTheLogInTheWorkingFolder()
    {
        string before = Directory.GetCurrentDirectory();
        Directory.SetCurrentDirectory(dir);
        try
        {
            // Main has no parameters, so the entry point is invoked with null arguments.
            typeof(TalleFen.C_Const).Assembly.EntryPoint.Invoke(null, null);
        }
        finally
        {
            // Restoring the folder in finally keeps later tests out of a folder that Dispose is
            // about to delete.
            Directory.SetCurrentDirectory(before);
        }

        string[] lines = File.ReadAllLines(Path.Combine(dir, "TalleFen.log"), SJIS);
        Assert.Equal(2, lines.Length);
        Assert.EndsWith("[INF] ********* TalleFen 起動 1.0.0.0", lines[0]);
        Assert.EndsWith("[INF] ********* TalleFen 終了", lines[1]);
    }

    /// <summary>
    /// Points the shared log at x.log in the test folder, lets the caller write to it, and reads
    /// the lines back as Shift_JIS.
    /// </summary>
    string[] Log(Action<TalleFen.C_LogOutPut> write)
    {
        string file = Path.Combine(dir, "x.log");
        TalleFen.C_LogOutPut log = TalleFen.C_LogOutPut.Instance;
        log.LogFileOpen(file);
        write(log);
        return File.ReadAllLines(file, SJIS);
    }

    [Fact]
    public void LogLinesCarryTheLevelTagAndUnknownLevelsAreInfo()
    {
        string[] lines = Log(log => { log.Write("a", 0); log.Write("b", 1); log.Write("c", 2); log.Write("d", 9); });

        // Substring(21) drops each line's timestamp prefix, and level 9 falls back to the [INF]
        // tag.
        Assert.Equal(new[] { "[INF] a", "[WAR] b", "[ERR] c", "[INF] d" }, lines.Select(l => l.Substring(21)));
    }

    [Fact]
    public void LogMessageIsCutTo228Characters()
    {
        // The message is 200 wide characters plus 100 'x', so the expected cut at 228 keeps all
        // 200 'あ' and 28 'x', counting characters rather than bytes.
        string message = new string('あ', 200) + new string('x', 100);

        string line = Log(log => log.Write(message, 0)).Single();

        Assert.EndsWith(" [INF] " + message.Substring(0, 228), line);
    }

    [Fact]
    public void LogPast500000LinesIsStartedAgain()
    {
        string file = Path.Combine(dir, "x.log");
        // A file already over 500000 lines is started again on open, so only the new line remains.
        File.WriteAllText(file, string.Concat(Enumerable.Repeat("old\r\n", 500001)));

        string[] lines = Log(log => log.Write("new", 0));

        Assert.Single(lines);
        Assert.EndsWith("[INF] new", lines[0]);
    }

    [Fact]
    public void IniValuesAreReadWithTheirDefaults()
    {
        string file = Path.Combine(dir, "a.ini");
        // The section and key are matched without regard to case and spaces around '=' are
        // trimmed, while "12a" is not a number and yields the default.
        File.WriteAllText(file, "[Other]\r\nName=no\r\n[System]\r\nname = Value 1\r\nCount=42\r\nBad=12a\r\n");
        var ini = new C_INIFileClass(file);

        Assert.Equal("Value 1", ini.getKeystrValue("SYSTEM", "Name", "def"));
        Assert.Equal("def", ini.getKeystrValue("System", "Missing", "def"));
        Assert.Equal(42, ini.getKeyintValue("System", "Count", -1));
        Assert.Equal(-1, ini.getKeyintValue("System", "Bad", -1));
    }

    [Fact]
    public void IniSetKeyValueAddsASectionAndReplacesAValue()
    {
        string file = Path.Combine(dir, "b.ini");
        File.WriteAllText(file, "; kept\r\n[System]\r\nKey=old\r\nOther=1\r\n");
        var ini = new C_INIFileClass(dir + "\\b.ini");

        ini.setKeyValue("New", "Key", "v1");
        ini.setKeyValue("system", "key", "v2");

        Assert.Equal("v1", ini.getKeystrValue("New", "Key", ""));
        // The comment line is kept, the key takes the casing given to setKeyValue, and the new
        // section is appended at the end.
        Assert.Equal("; kept\r\n[System]\r\nkey=v2\r\nOther=1\r\n[New]\r\nKey=v1\r\n", File.ReadAllText(file));
    }
}
