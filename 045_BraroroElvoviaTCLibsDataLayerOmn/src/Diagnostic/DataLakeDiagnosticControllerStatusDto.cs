/*
 * Extends the base status row with traffic-light controller mode and plan fields, kept nullable so
 * a row can lack them.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    using System;

    public class DataLakeDiagnosticControllerStatusDto
        : DataLakeDiagnosticStatusDto
    {
        public Int32? OperatingModeID { get; set; }

        public Int32? CustomModeID { get; set; }

        public String PlanTypeID { get; set; }

        public Int32? PlanID { get; set; }

        public String PlanName { get; set; }
    }
}
