using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Controller
{
    /// <summary>
    /// Describes one command for a signal controller. Priority, StartTime and StopTime decide
    /// whether it runs against other priority commands, and CommandParameters carries type-specific
    /// values.
    /// </summary>
    public class CommandActivation
    {
        /// <summary>
        /// For TO CC this will usually be: 55[action]
        /// For Time Tables this will usually be: 1[originalTimeTable id][000-exception][day#][switch action]
        /// For CCR this will usually be: Type=[commandType], Action=[action code], Source=[source], Param=[param]
        /// </summary>
        public string GUID { get; set; }
        /// <summary>
        /// Set by the sender, and part of the GUID format for CCR commands.
        /// </summary>
        public string Source { get; set; }
        /// <summary>
        /// Activation
        /// Deactivation
        /// </summary>
        public string Action { get; set; }
        /// <summary>
        /// Priority command types:
        ///     OPERATOR_1
        ///     OPERATOR_2
        ///     PRIORITY_1
        ///     PRIORITY_2
        ///     PEDESTRIAN
        ///     PREEMPTION
        ///     KOORDYNACJA
        ///     RED_CLEARANCE
        ///     TIME_TABLE
        ///     YELLOW_BLINKING
        ///     RED_BLINKING
        /// Non valid command types (used for executing commands):
        ///     SET_PLAN
        ///     SET_STAGE
        ///     SET_CYCLE_TIME
        ///     SET_OFFSET
        ///     CHANGE_STAGE
        /// </summary>
        public string CommandType { get; set; } // type
        /// <summary>
        /// Higher = better
        /// For Priorty Commands the range is 0 (default priority) to 999
        /// -1 indicates a non valid priority (to indicate a pure execution command)
        /// </summary>
        public int Priority { get; set; }
        /// <summary>
        /// Where applicable, it indicated the actual start time of the command
        /// For TO CC commands, this MUST be the original start time as indicated in the source CC XML
        /// For CCR commands, this MUST be indicated as it is relevant for Activation AND Deactivation
        /// 
        /// The intended use is to be able to base the execution decision on its value compared to
        /// the respective priority commands. The general assumption if that commands with higher
        /// priotity ALWAYS have a more recent start time.
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// Where applicable, it indicated the actual end time of the command
        /// For TO CC commands it is INVALID, leave at default value
        /// For CCR commands, this MUST be indicated as it is relevant for Activation AND Deactivation
        /// 
        /// The intended use is to be able to base the validity of the command to predict when it has
        /// to be de-activated.
        /// </summary>
        public DateTime StopTime { get; set; }
        /// <summary>
        /// Variable list of commands
        /// </summary>
        public List<CommandParameter> CommandParameters { get; set; }
        /// <summary>
        /// Priority starts at -1, so a new activation counts as a pure execution command until a
        /// priority between 0 and 999 is set.
        /// </summary>
        public CommandActivation()
        {
            Priority = -1;
            // The parameter list is created here so callers can add to it without a null check; a
            // deserializer or setter may still replace it with null.
            CommandParameters = new List<CommandParameter>();
        }
    }

    /// <summary>
    /// Wraps a batch of activations. The list has no initializer, so it stays null unless assigned.
    /// </summary>
    public class CommandActivationsContainer
    {
        public List<CommandActivation> CommandActivations { get; set; }
    }

    /// <summary>
    /// One name/value pair, both held as strings; callers parse the value by parameter name.
    /// </summary>
    public class CommandParameter
    {
        public string Parameter { get; set; }
        public string Value { get; set; }
    }
}
