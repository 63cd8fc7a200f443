namespace PrilaRio.dnaFusion.Axis
{
    /// <summary>
    /// A verb that runs the service installer: its options as installer arguments.
    /// </summary>
    internal interface IManagedInstaller
    {
        string[] Parameters(bool includeAssembly);
    }
}
