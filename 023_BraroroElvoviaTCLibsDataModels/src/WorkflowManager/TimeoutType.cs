namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    /// <summary>
    /// Enums for timeout types that can occur
    /// </summary>
    public enum TimeoutType
    {
        /// <summary>
        /// If requester does not provide an answer within the completion time the request times out
        /// used by AMQP and task completed events
        /// </summary>
        Completion = 0,

        /// <summary>
        /// If requestees do not provide a response (acceptance or rejection) within the Reaction Time
        /// used by AMQP and response events
        /// </summary>
        Reaction = 1,
    }
}
