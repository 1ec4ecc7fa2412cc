/*
 * Data holder with a single DateTime, CheckTime.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock;

public class LockDto
{
    public DateTime CheckTime { get; set; }
}
