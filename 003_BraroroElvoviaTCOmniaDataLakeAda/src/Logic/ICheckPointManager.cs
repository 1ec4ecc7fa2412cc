/*
 * Internal contract pairing a checkpoint config with a settable last-sent time, a getter for it,
 * and an update taking two times.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using System;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Logic
{
    using Config;

    internal interface ICheckPointManager
    {
        ICheckPointOfSent Config { get; set; }
        DateTime CurrentLastSentTime { get; set; }
        DateTime GetLastSentTime();
        void UpdateData(DateTime taskExecutionTime, DateTime endTime);
    }
}
