using System;
using System.IO;
using Xunit;

// The tests change the process's current folder, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrilaRio.Tests
{
    /// <summary>
    /// A fresh current folder for one test (the queue root "queues" is relative to it); removed after.
    /// </summary>
    internal sealed class TempFolder : IDisposable
    {
        private readonly string _previous = Environment.CurrentDirectory;

        public TempFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prilario-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            Environment.CurrentDirectory = Path;
        }

        public string Path { get; }

        public void Dispose()
        {
            Environment.CurrentDirectory = _previous;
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
