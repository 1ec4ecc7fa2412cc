/*
 * Extends IMassiveCommand with a typed Add for reference-type DTOs.
 */
namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    /// <summary>
    /// Because T is contravariant, a command for a base DTO type also accepts derived DTOs.
    /// </summary>
    public interface IMasiveCommand<in T> : IMassiveCommand
        where T : class
    {
        void Add(T dto);
    }
}
