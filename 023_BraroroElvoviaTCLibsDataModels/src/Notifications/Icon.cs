/*
 * Serializable icon record with an integer id, a name, a description and a Data string.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    [Serializable]
    public class Icon
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Data { get; set; }
    }
}
