using System;
using System.IO;
using N0.N3.N6;
using N0.N3.N6.N8;

namespace LanmeRel.Tests
{
    /// <summary>
    /// A fresh copy of the demo database that the build made from the shipped script, opened through
    /// the program's SQL CE factory.
    /// </summary>
    internal static class DemoDatabase
    {
        internal static string CopyFile()
        {
            string built = Path.Combine(Path.GetDirectoryName(typeof(DemoDatabase).Assembly.Location), "..", "Data", "HelpDesk.sdf");
            string copy = Path.Combine(Path.GetTempPath(), "helpdesk-test-" + Guid.NewGuid().ToString("N") + ".sdf");
            File.Copy(built, copy);
            return copy;
        }

        internal static T75 Open()
        {
            return new T116("Data Source=" + CopyFile() + "; Password=test");
        }
    }
}
