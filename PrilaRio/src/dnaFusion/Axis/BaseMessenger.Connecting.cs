using Gurock.SmartInspect;

namespace PrilaRio.dnaFusion.Axis
{
	internal abstract partial class BaseMessenger<T>
	{
		/// <summary>
		/// Called by the controller when it starts to connect, after its stored events were read and
		/// before its settings are downloaded.
		/// </summary>
		public virtual void Connecting()
		{
			SiSession.LogMessage("Connecting to {0}", string.IsNullOrEmpty(Controller.Name) ? Controller.UniqueKey.ToString("b") : Controller.Name);
		}
	}
}
