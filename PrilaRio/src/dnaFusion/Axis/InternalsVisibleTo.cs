using System.Runtime.CompilerServices;

// The driver's tests run its internal classes (the verbs' options, AxisManager, the messengers).
[assembly: InternalsVisibleTo("PrilaRio.dnaFusion.Axis.Tests")]
