namespace Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence
{
    /// <summary>
    /// Marks a class stored through a repository.
    /// </summary>
    public interface IPersistenceEntity
    {
    }
}
