using System;

namespace PriteTia.Communication.ServiceModel
{
    /// <summary>
    /// Read-only outside this assembly; only code in it can create one.
    /// </summary>
    public class Subscription
    {
        /// <summary>
        /// Subscription reference id
        /// </summary>
        public int ReferenceId { get; private set; }

        /// <summary>
        /// Termination time
        /// </summary>
        public DateTime TerminationTime { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="terminationTime">Termination time</param>
        /// <param name="referenceId">Subscription id</param>
        internal Subscription(DateTime terminationTime, int referenceId)
        {
            TerminationTime = terminationTime;
            // This id is the value a pull-point client places in its SubscriptionId header.
            ReferenceId = referenceId;
        }
    }
}
