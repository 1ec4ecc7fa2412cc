namespace Braroro.Elvovia.TC.Libs.Abstractions.Mapping
{
    /// <summary>
    /// Marks a type that is filled by the mapper (a DTO read from rows).
    /// </summary>
    public interface IMappingReceiver
    {
    }
}
