using System;
using System.IO;

// The test data folder (tests/data), found upward from the test assembly's folder.
static class TestData
{
    public static readonly string Root = Find();

    static string Find()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "tests", "data"))) dir = Path.GetDirectoryName(dir);
        return Path.Combine(dir, "tests", "data");
    }

    public static string File(params string[] parts) => Path.Combine(Root, Path.Combine(parts));
}
