// Client of the update web service, in the form a service reference generates for it.
namespace Brimeto.CheckForUpdates.UpdateService
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "Updates", Namespace = "http://schemas.datacontract.org/2004/07/Brimeto.UpdateService")]
    public partial class Updates : object
    {
        /// <summary>
        /// Each member is serialized under its property name inside the contract namespace set on
        /// the class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InstallArgs { get; set; }

        /// <summary>
        /// FileSize and Version arrive as strings, so any numeric comparison needs parsing first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileSize { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpgradeCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Culture { get; set; }
    }

    /// <summary>
    /// ConfigurationName is the key the client uses to find its endpoint entry in the application
    /// configuration.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "UpdateService.IUpdates")]
    public interface IUpdates
    {
        /// <summary>
        /// These action strings must match the service's own, or the call cannot be dispatched.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IUpdates/GetAllUpdates", ReplyAction = "http://tempuri.org/IUpdates/GetAllUpdatesResponse")]
        Updates[] GetAllUpdates(string[] productNames, string culture);
    }

    public partial class UpdatesClient : System.ServiceModel.ClientBase<IUpdates>, IUpdates
    {
        /// <summary>
        /// Endpoint and binding come from configuration; with no matching endpoint entry the client
        /// cannot be created.
        /// </summary>
        public UpdatesClient()
        {
        }

        public Updates[] GetAllUpdates(string[] productNames, string culture)
        {
            // Calls go through the channel ClientBase creates, and service faults or communication
            // errors surface here as exceptions.
            return base.Channel.GetAllUpdates(productNames, culture);
        }
    }
}
