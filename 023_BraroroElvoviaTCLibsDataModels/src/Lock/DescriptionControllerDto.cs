/*
 * Carries a single description string.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.Lock
{
    public class DescriptionControllerDto
    {
        public string Description { get; set; }
    }
}
