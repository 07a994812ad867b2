using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SollaTra.Tests
{
    /// <summary>
    /// The runtime root of the tests: the parent of the test build folder (tests/bin/), as the code
    /// puts its data under the parent of the executable's folder. On first use it is laid anew from
    /// the repo's app/ folder (Config, Dispenser, Language, Data), so every run starts from the
    /// shipped files.
    /// </summary>
    public static class TestRoot
    {
        static readonly object gate = new object();
        static string root;

        public static string Path
        {
            get
            {
                lock (gate)
                {
                    if (root == null)
                    {
                        root = Directory.GetParent(System.Windows.Forms.Application.StartupPath).FullName;
                        string app = System.IO.Path.Combine(RepoRoot, "app");
                        foreach (string sub in new[] { "Config", "Dispenser", "Language", "Data", "log", "Log" })
                        {
                            string target = System.IO.Path.Combine(root, sub);
                            if (Directory.Exists(target)) Directory.Delete(target, true);
                            string source = System.IO.Path.Combine(app, sub);
                            if (Directory.Exists(source)) Copy(source, target);
                        }
                    }
                    return root;
                }
            }
        }

        /// <summary>The repository folder (holds app/ and tests/).</summary>
        public static string RepoRoot
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (dir != null && !Directory.Exists(System.IO.Path.Combine(dir.FullName, "tests")))
                    dir = dir.Parent;
                if (dir == null)
                    dir = Directory.GetParent(System.Windows.Forms.Application.StartupPath).Parent.Parent;
                return dir.FullName;
            }
        }

        /// <summary>A path under the root, given with '/' or '\'.</summary>
        public static string File(string relative)
        {
            return System.IO.Path.Combine(Path, relative.Replace('\\', '/'));
        }

        /// <summary>Sets items of an XML file (a settings or driver file): "Path=value;..." under the document element.</summary>
        public static void Edit(string path, string items)
        {
            if (items == null) return;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(path);
            foreach (string pair in items.Split(';'))
            {
                string[] kv = pair.Split('=');
                doc.DocumentElement.SelectSingleNode(kv[0]).InnerText = kv[1];
            }
            doc.Save(path);
        }

        static void Copy(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string f in Directory.GetFiles(source))
                System.IO.File.Copy(f, System.IO.Path.Combine(target, System.IO.Path.GetFileName(f)), true);
            foreach (string d in Directory.GetDirectories(source))
                Copy(d, System.IO.Path.Combine(target, System.IO.Path.GetFileName(d)));
        }
    }
}
