/*
 * Names three ways an expiration number can be given: total seconds, Unix milliseconds or Unix
 * seconds.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public enum ExpirationType
    {
        SecondsTotal,

        UnixMillisecondsTotal,

        UnixSecondsTotal
    }
}
