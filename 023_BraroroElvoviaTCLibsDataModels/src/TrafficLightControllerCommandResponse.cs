namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    /// <summary>
    /// These messages are used for sending requests to and response from a traffic light
    /// controller.
    /// </summary>
    [Serializable]
    public class TrafficLightControllerCommandResponse
    {
        /// <summary>
        /// Links this response to the command it answers.
        /// </summary>
        public string CommandUid { get; set; }

        public string AssociatedAsset { get; set; }

        public string AssociatedSystem { get; set; }

        public DateTime ResponseTime { get; set; }

        public WellKnownTrafficLightControllerCommandResultType Response
        {
            get; set;
        }
    }
}
