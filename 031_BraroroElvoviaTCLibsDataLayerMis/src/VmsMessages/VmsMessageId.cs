namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    /// <summary>
    /// Registration keys of the VMS message queries and commands. Each name is the key
    /// VmsMessageProvider builds: VmsMessageType, then VmsMessageSourceType, then
    /// VmsMessageCommandType, joined with no separator.
    /// </summary>
    public enum VmsMessageId
    {
        LibraryDetail,
        LibraryRecovery,
        LibraryVuDetail,
        QueueDetail,
        QueueDynamicContent,
        QueueHeaderDefault,
        QueueHeaderDetail,
        QueuePreQueue,
        QueuePreQueueDetail,
        QueuePreQueueHeaderDefault,
        QueuePreQueueHeaderDetail,
        QueuePreQueueQueue,
        QueuePreQueueQueueUpdateExpiry,
        QueuePreQueueUpdateExpiry,
        QueueRecovery,
        QueueVu,
        QueueVuDetail,
        QueueVuHeaderDetail,
        QueueVuUpdateAuthStatus,
        QueueVuUpdateLocked,
        QueueVuUpdateUnLocked,
        Scenario,
        ScenarioDefault,
        ScenarioDetail,
        ScenarioPanel,
        ScenarioPeriod,
        ScenarioRecovery,
        ScenarioVuDefault,
        ScenarioVuDetail,
        Status,
        StatusDetail,
        StatusRecovery,
        Proposal,
        ProposalRecovery,
        ProposalVu,
        ProposalVuDetail
    }

    /// <summary>
    /// Registration keys of the commands resolved by VmsMessageType alone.
    /// </summary>
    public enum VmsMessageLevel
    {
        Library,
        Queue,
        Scenario
    }
}
