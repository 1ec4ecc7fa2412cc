/*
 * Status values covering no information, up, faulty, fill levels, closed and other.
 */
namespace Omnia.Server.Controllers.V3
{
    public enum StatusParameterKey
    {
        NoInfo,
        Up,
        Faulty,
        Free,
        Full,
        AlmostFull,
        Closed,
        Other,
    }
}
