/*
 * Result row of CorridorSelect, holding the one CorridorId column it selects.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    public class CorridorSelectDto
    {
        public int CorridorId { get; set; }
    }
}
