namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Topology
{
    /// <summary>
    /// Paths with their arcs; PathWithArcsProvider runs it as IQuery&lt;PathWithArcsDto&gt;.
    /// </summary>
    public interface IPathWithArcSelect
    {
    }
}
