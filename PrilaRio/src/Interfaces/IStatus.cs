namespace PrilaRio.Interfaces
{
    /// <summary>
    /// A status a driver reports to the site server; Token names what the status is about.
    /// </summary>
    public interface IStatus
    {
        string Token { get; set; }
    }
}
