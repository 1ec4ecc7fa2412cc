/*
 * Serializable record of an integer id with a name and description.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    [Serializable]
    public class GenericType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
