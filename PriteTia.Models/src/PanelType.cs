namespace PriteTia.Models
{
    /// <summary>
    /// The kind of panel a controller model drives; stored as a number in the controller's row
    /// (dboAxisControllers.PanelType) and used to pick its default IO profiles.
    /// </summary>
    public enum PanelType
    {
        Unknown = 0,
        A1001 = 1
    }
}
