namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    /// <summary>
    /// Marks the mapping configurations between the data models and their Protocol Buffers
    /// messages; the protocol converter reads its one to one mappings from these only.
    /// </summary>
    public interface IDataModelMapping
    {
    }
}
