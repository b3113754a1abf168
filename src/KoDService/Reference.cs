/*
 * WCF service contract and client proxy for the game server. Each of the three operations is a
 * synchronous SOAP request sent over the channel that ClientBase builds from a named endpoint
 * configuration.
 */
namespace KingdomOfDeath.KoDService
{
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="KoDService.IKoDService")]
    public interface IKoDService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKoDService/Login", ReplyAction="http://tempuri.org/IKoDService/LoginResponse")]
        string Login(string email, string password);

        /// <summary>
        /// The login window compares this number with its own client version. In the tests, 0.09
        /// matches and 0.1 triggers an update.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKoDService/GetLatestVersion", ReplyAction="http://tempuri.org/IKoDService/GetLatestVersionResponse")]
        double GetLatestVersion();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IKoDService/Register", ReplyAction="http://tempuri.org/IKoDService/RegisterResponse")]
        string Register(string email, string password);
    }

    public partial class KoDServiceClient : System.ServiceModel.ClientBase<KingdomOfDeath.KoDService.IKoDService>, KingdomOfDeath.KoDService.IKoDService
    {
        /// <summary>
        /// The name selects an endpoint entry in the application configuration file.
        /// </summary>
        public KoDServiceClient(string endpointConfigurationName) : base(endpointConfigurationName) { }

        public string Login(string email, string password) { return base.Channel.Login(email, password); }

        public double GetLatestVersion() { return base.Channel.GetLatestVersion(); }

        /// <summary>
        /// Replies with a status code string, which Form3 maps to its messages.
        /// </summary>
        public string Register(string email, string password) { return base.Channel.Register(email, password); }
    }
}
