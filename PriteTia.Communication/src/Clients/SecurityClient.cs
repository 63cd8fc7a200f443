namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// Client for the security settings of the controller's device service (users, certificates,
    /// IP filters and access policy are on the same service as <see cref="DeviceClient"/>).
    /// </summary>
    public class SecurityClient : ClientBase<Device.DeviceClient, Device.Device>
    {
        public SecurityClient(IAxisController axisController) : base(axisController)
        {
        }
    }
}
