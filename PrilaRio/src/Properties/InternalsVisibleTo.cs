using System.Runtime.CompilerServices;

// The driver starts the in-memory cache (MemCache) itself; the tests read the library's internals.
[assembly: InternalsVisibleTo("PrilaRio.dnaFusion.Axis")]
[assembly: InternalsVisibleTo("PrilaRio.Tests")]
