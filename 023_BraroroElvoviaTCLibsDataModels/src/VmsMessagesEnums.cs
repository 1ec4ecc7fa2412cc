namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Kind of a variable message sign message. Values are implicit from zero, so reordering
    /// changes every stored or transmitted value.
    /// </summary>
    public enum VmsMessageType
    {
 
        Library,
        Queue,
        Scenario,
        Status,        
        Proposal,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Vu
 
  }
    /// <summary>
    /// Source of a message. All values are implicit and follow declaration order, so new members
    /// belong at the end.
    /// </summary>
    public enum VmsMessageSourceType
    {
 
        Period,
        Panel,
        DynamicContent,
        Default,
        Detail,
        HeaderDefault,
        HeaderDetail,
        PreQueue,
        PreQueueQueue,
        PreQueueDetail,
        PreQueueHeaderDefault,
        PreQueueHeaderDetail,
        VuHeaderDetail,
        VuDefault,
        VuDetail,
        Vu,
        Recovery,
  }
    /// <summary>
    /// Origin that inserted a message. Unknown is zero and so is the default of an unset field.
    /// </summary>
    public enum VmsMessageInsertType
    {
        Unknown,
        ScenarioEngine,
        Web,
        EventEngine,
        WebIndicator,
        CompassSuper,
        Belvilia,
        External,
        DefaultValueManagement,
        CombinedMessage,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Scenario
    }
    
    
    /// <summary>
    /// Unknown is zero, so a status never assigned reads as Unknown.
    /// </summary>
    public enum VmsMessageStatusType
    {
        Unknown,
        Desired,
        Visualized,
        Simulated
    }
    
    /// <summary>
    /// Values start at 1, so default(SimulationStatus) is 0 and matches no named member.
    /// </summary>
    public enum SimulationStatus
    {
        Completed = 1,
        Running = 2,
        Error = 3
    }
         
        
    
    /// <summary>
    /// Command applied to an existing message. The implicit values run from 0 to 3.
    /// </summary>
    public enum VmsMessageCommandType
    {
     
 
        UpdateExpiry,
        
        UpdateLocked,
        UpdateUnLocked,        
        UpdateAuthStatus
    }  
    
     /// <summary>
     /// Values are spaced by 100, so a cast from an integer can produce an unnamed value such as
     /// 150, and Enum.IsDefined is needed to reject it.
     /// </summary>
     public enum VmsMessageAuthStatus
    {
 
        Ok=  0 ,
        Waiting = 100,
        Denied = 200
  }
}
