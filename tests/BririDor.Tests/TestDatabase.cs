using System;
using System.IO;

namespace BririDor.Tests
{
    /// <summary>
    /// Points the program's application-data folder (under Mono: XDG_CONFIG_HOME) at a new temp
    /// folder, so DatabaseUtils objects made afterwards create a fresh database there from the
    /// shipped schema. Make the services after calling Fresh: each reads the path when made.
    /// </summary>
    static class TestDatabase
    {
        /// <summary>Returns the database file the program will use.</summary>
        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "BririDor.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            return Path.Combine(dir, "BririDor", "BririDorBV", "db.mdb");
        }
    }
}
