/*
 * Holds one user action, built by WorkflowManagerProvider.LogUserAction from its arguments and
 * passed unchanged to the logging command.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager.Dto
{
    public class UserActivityLogDTO
    {
        public int UserId { get; set; }
        public string FunctionCode { get; set; }
        public string ActionType { get; set; }
        public string ActionName { get; set; }
        public List<Parameter> Parameters { get; set; }
    }
}
