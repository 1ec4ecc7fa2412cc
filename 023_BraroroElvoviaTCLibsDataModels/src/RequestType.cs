/*
 * Request operation kinds with explicit integers 0 to 5. System is imported for the Serializable
 * attribute.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [Serializable()]
    public enum RequestType
    {
        Get = 0,
        Add = 1,
        Remove = 2,
        Update = 3,
        Put = 4,
        Disable = 5
    }
}
