/*
 * Serializable GenericType subclass that adds no members of its own.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    [Serializable]
    public class RecipientType : GenericType
    {
    }
}
