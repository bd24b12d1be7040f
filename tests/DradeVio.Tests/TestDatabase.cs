using System;
using System.IO;
using Quavador.BraroVan.DradeVio.DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DradeVio.Tests
{
    /// <summary>
    /// Points the library at a fresh SQLite file in a temporary folder for each test.
    /// </summary>
    public abstract class TestDatabase : IDisposable
    {
        protected readonly string Folder;

        protected TestDatabase()
        {
            Folder = Path.Combine(Path.GetTempPath(), "dradevio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // The connection string is static and shared by every test, so assembly-wide parallel
            // runs are off to stop tests overwriting it.
            SQLHelper.ConnectionString = "Data Source=" + Path.Combine(Folder, "test.db") + ";Version=3;BinaryGUID=False";
        }

        public virtual void Dispose()
        {
            // A file still held open can block deletion; the folder is then left behind.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
