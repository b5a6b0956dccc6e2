using System.IO;
using System.Runtime.CompilerServices;

// The repository folder holding Assets/: found above the test assembly, or above this source file
// when the build output lives elsewhere.
static class TestPaths
{
    public static string Repo { get { return find(); } }

    static string find([CallerFilePath] string source = "")
    {
        foreach (string start in new[] { Path.GetDirectoryName(typeof(TestPaths).Assembly.Location), Path.GetDirectoryName(source) })
            for (string dir = start; dir != null; dir = Path.GetDirectoryName(dir))
                if (Directory.Exists(Path.Combine(dir, "Assets/Resources")))
                    return dir;
        throw new DirectoryNotFoundException("Assets");
    }
}
