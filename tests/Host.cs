using System;
using System.IO;
using DeepL.Contracts.Interfaces;
using Library.Icons;

namespace Tests
{
    /// <summary>
    /// What the host hands in: app facts, an icon extractor and a folder of its own.
    /// </summary>
    internal sealed class TestAppInfo : IAppInfo
    {
        public TestAppInfo(string version = "1.4.10")
        {
            SemanticVersion = version;
            Version = new Version(version);
        }

        public string AppName => "TranslatorTests";
        public Version Version { get; }
        public string SemanticVersion { get; }
        public string OSVersion => Environment.OSVersion.VersionString;
        public Guid UserId { get; } = Guid.NewGuid();
    }

    internal sealed class TestIconExtractor : IProcessIconExtractor
    {
        public byte[] ExtractIcon(string path) => new byte[] { 1, 2, 3 };
    }

    internal sealed class TempFolder : IDisposable
    {
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
        }

        public string File(string name) => System.IO.Path.Combine(Path, name);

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
}
