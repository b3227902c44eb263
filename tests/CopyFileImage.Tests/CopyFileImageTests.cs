/*
 * Tests a console program by loading its assembly and invoking its entry point in-process with
 * argument arrays, after staging input files in a fresh temporary working directory. Each test
 * then checks the fixed destination folder and, for failure cases, the exit code and error text.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace CopyFileImage.Tests
{
    public class CopyFileImageTests
    {
        private const string Destpath = @"C:\Program Files (x86)\Common Files\Autodesk Shared\Materials\Textures\ZHMateriaImg";

        private static string Run(string old, params string[] args)
        {
            string work = Directory.CreateTempSubdirectory().FullName;
            // Relative paths in the arguments, such as "in", resolve against this directory, so it
            // must be set before the program runs.
            Directory.SetCurrentDirectory(work);
            Directory.CreateDirectory("in");
            File.WriteAllText("in/a.png", "new");
            File.WriteAllText("in/b.png", "b");
            File.WriteAllText("in/a.txt", "t");
            if (old != null)
            {
                Directory.CreateDirectory(Destpath);
                File.WriteAllText(Path.Combine(Destpath, "a.png"), old);
            }
            Assembly.Load("CopyFileImage").EntryPoint.Invoke(null, new object[] { args });
            // Destpath is rooted, so Path.Combine returns it unchanged and the result is the
            // absolute destination, not a folder under work.
            return Path.Combine(work, Destpath);
        }

        [Fact]
        public void CopiesOnlyTheNamedPng()
        {
            string dest = Run(null, "in", "a");
            Assert.Equal(new[] { "a.png" }, Array.ConvertAll(Directory.GetFiles(dest), Path.GetFileName));
            Assert.Equal("new", File.ReadAllText(Path.Combine(dest, "a.png")));
        }

        [Fact]
        public void OverwritesAnOlderCopy()
        {
            Assert.Equal("new", File.ReadAllText(Path.Combine(Run("old", "in", "a"), "a.png")));
        }

        [Fact]
        public void CopiesNothingWithoutTwoArgumentsOrSource()
        {
            var error = new StringWriter();
            Console.SetError(error);
            Assert.False(Directory.Exists(Run(null, "in")));
            Assert.Equal(0, Environment.ExitCode);
            Assert.Empty(Directory.GetFiles(Run(null, "missing", "a")));
            Assert.Equal(1, Environment.ExitCode);
            Assert.Contains("missing", error.ToString());
            // ExitCode is process-wide, so it is reset to keep later tests from seeing 1.
            Environment.ExitCode = 0;
        }
    }
}
