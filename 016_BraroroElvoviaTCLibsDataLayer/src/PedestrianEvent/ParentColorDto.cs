/*
 * Carries one signal-group parent color ID, as returned by Select for a color.
 */
namespace PedestrianEvent
{
    public class ParentColorDto
    {
        public int SignalGroupsParentColorID { get; set; }
    }
}
