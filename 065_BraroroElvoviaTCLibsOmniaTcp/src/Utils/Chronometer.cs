/*
 * Records labelled split times from one stopwatch and reports them only when the whole run took
 * longer than a threshold. The order is Start, then up to ten Push calls, then ReportString, which
 * stops and zeroes the stopwatch for the next run.
 */
using System;
using System.Diagnostics;

namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Utils
{
    internal class Chronometer
    {
        private const int MAX_CHRONO = 10;

        private readonly Stopwatch stopwatch = new Stopwatch();
        private readonly string[] strChrono = new string[MAX_CHRONO];

        private readonly TimeSpan[] t = new TimeSpan[MAX_CHRONO];
        private int nChrono;

        public void Start()
        {
            this.nChrono = 0;
            this.stopwatch.Start();
        }

        /// <summary>
        /// Stores the cumulative elapsed time; an eleventh Push since Start runs past the ten-slot
        /// arrays.
        /// </summary>
        public void Push(string label)
        {
            this.t[this.nChrono] = this.stopwatch.Elapsed;
            this.strChrono[this.nChrono] = label;
            this.nChrono++;
        }

        public string ReportString(int iIfLongerThan_ms)
        {
            this.stopwatch.Reset();
            // Labels a, b and c pushed at 5, 12 and 30 ms with a threshold of 20 give "a 5, b 7, c
            // 18": the first value is cumulative and the rest are differences.
            if (this.nChrono == 0 || this.t[this.nChrono - 1].TotalMilliseconds <= iIfLongerThan_ms)
            {
                return "";
            }

            var buff = "" + this.strChrono[0] + " " + this.t[0].TotalMilliseconds.ToString("0");
            for (var i = 1; i < this.nChrono; i++)
            {
                buff += ", " + this.strChrono[i] + " " + (this.t[i] - this.t[i - 1]).TotalMilliseconds.ToString("0");
            }

            return buff;
        }
    }
}
