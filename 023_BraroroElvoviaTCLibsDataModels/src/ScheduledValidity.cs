/*
 * Holds a validity window and schedule fields (minutes, hours, days, months, years), all as
 * strings; this class does no parsing or format checking.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    [Serializable]
    public class ScheduledValidity
    {
        public string ValidFrom { get; set; }

        public string ValidTo { get; set; }

        public string Minutes { get; set; }

        public string Hours { get; set; }

        public string Days { get; set; }

        public string Months { get; set; }

        public string Years { get; set; }
    }
}
