// Stand-in for ClickOnce's ApplicationDeployment, which Mono lacks (its System.Deployment.dll is
// empty). It has only the members that AppShareLibrary calls. Where ClickOnce takes the update
// location from the deployment manifest, this takes it from the environment variable
// CLICKONCE_UPDATE_LOCATION: the program counts as network deployed while that is set.

namespace System.Deployment.Application
{
    /// <summary>
    /// The deployment that the program was started from
    /// </summary>
    public class ApplicationDeployment
    {
        /// <summary>
        /// The environment variable that holds the update location
        /// </summary>
        private const string UpdateLocationVariable = "CLICKONCE_UPDATE_LOCATION";

        private ApplicationDeployment(Uri updateLocation)
        {
            UpdateLocation = updateLocation;
        }

        /// <summary>
        /// Whether the program runs as a network deployment
        /// </summary>
        public static bool IsNetworkDeployed
        {
            get
            {
                return !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(UpdateLocationVariable));
            }
        }

        /// <summary>
        /// The current deployment
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get
            {
                return new ApplicationDeployment(new Uri(Environment.GetEnvironmentVariable(UpdateLocationVariable)));
            }
        }

        /// <summary>
        /// Where the deployment takes its updates from
        /// </summary>
        public Uri UpdateLocation { get; private set; }
    }
}
