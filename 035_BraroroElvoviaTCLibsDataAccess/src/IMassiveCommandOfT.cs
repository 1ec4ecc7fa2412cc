/*
 * Adds a strongly typed Add overload for reference-type DTOs of T.
 */
namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public interface IMassiveCommand<in T> : IMassiveCommand where T : class
    {
        void Add(T dto);
    }
}
