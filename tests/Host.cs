/*
 * Supplies the fixtures and test doubles the other test classes share: fixed app facts with a
 * chosen version, an icon extractor that always returns three bytes, a temporary folder deleted on
 * dispose, simple cookie types, and StandIn. StandIn starts the server with data.json from the
 * build output directory and a fresh upload folder, and disposes both together.
 */
using System;
using System.IO;
using DeepL.Contracts.Interfaces;
using Library.Http;
using Library.Icons;
using Server;

namespace Tests
{
    /// <summary>
    /// What the host hands in: app facts, an icon extractor and a folder of its own.
    /// </summary>
    internal sealed class TestAppInfo : IAppInfo
    {
        /// <summary>
        /// The string must parse as System.Version since the constructor passes it on;
        /// RepositoryTests compares stored database versions with Version and builds an older app
        /// by passing another string.
        /// </summary>
        public TestAppInfo(string version = "1.4.10")
        {
            SemanticVersion = version;
            Version = new Version(version);
        }

        public string AppName => "TranslatorTests";
        public Version Version { get; }
        public string SemanticVersion { get; }
        public string OSVersion => Environment.OSVersion.VersionString;
        /// <summary>
        /// A new random id for each instance.
        /// </summary>
        public Guid UserId { get; } = Guid.NewGuid();
    }

    internal sealed class TestIconExtractor : IProcessIconExtractor
    {
        public byte[] ExtractIcon(string path) => new byte[] { 1, 2, 3 };
    }

    internal sealed class TempFolder : IDisposable
    {
        /// <summary>
        /// The GUID in N format gives each instance its own directory under the system temp path,
        /// so parallel tests never share files.
        /// </summary>
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
        }

        public string File(string name) => System.IO.Path.Combine(Path, name);

        /// <summary>
        /// Deletes recursively; an IOException, such as a file still held open, is swallowed so
        /// cleanup does not fail the test, leaving the directory behind.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Directory.Delete(Path, true);
            }
            catch (IOException)
            {
            }
        }
    }

    internal sealed class TestCookie : ICookie
    {
        public string Domain { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public string Value { get; set; }
    }

    internal sealed class TestCookieFactory : ICookieFactory
    {
        /// <summary>
        /// root must be an absolute URI; the session cookie's domain is taken from its host.
        /// </summary>
        public TestCookieFactory(string root)
        {
            UriForFetch = new Uri(root);
        }

        public string Domain => UriForFetch.Host;
        public string SessionCookieName => "session";
        public Uri UriForFetch { get; }

        public ICookie CreateSessionCookie(string value) => new TestCookie { Domain = Domain, Name = SessionCookieName, Path = "/", Value = value };
    }

    /// <summary>
    /// The backend stand-in on free loopback ports, shared by the tests of one class.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// The Uploads property initializer runs before this constructor body, so the upload folder
        /// exists when the server is given its path.
        /// </summary>
        public StandIn()
        {
            Server = new StandInServer(System.IO.Path.Combine(AppContext.BaseDirectory, "data.json"), Uploads.Path);
            Server.Start();
        }

        public StandInServer Server { get; }
        internal TempFolder Uploads { get; } = new TempFolder();

        /// <summary>
        /// Disposes the server before deleting the folder it writes uploads into.
        /// </summary>
        public void Dispose()
        {
            Server.Dispose();
            Uploads.Dispose();
        }
    }
}
