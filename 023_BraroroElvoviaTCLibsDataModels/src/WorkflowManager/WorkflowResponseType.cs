/*
 * Defines a two-valued workflow answer, where NO is the default zero value.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    public enum WorkflowResponseType
    {
        NO = 0,
        YES = 1,
    }
}
