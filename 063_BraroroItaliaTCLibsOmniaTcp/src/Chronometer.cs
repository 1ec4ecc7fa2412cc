/*
 * Records labelled split times on one stopwatch and formats them as a report. Start begins timing,
 * each Push stores the elapsed time under a label, and ReportString lists every label with its gap
 * from the previous mark, then resets the stopwatch for the next run.
 */
using System;
using System.Diagnostics;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public class Chronometer : IChronometer
    {
        int nChrono;
        const int MAX_CHRONO = 10;

        private Stopwatch stopwatch = new Stopwatch();
        string[] strChrono = new string[MAX_CHRONO];
        TimeSpan[] t = new TimeSpan[MAX_CHRONO];

        // call it at the beginning
        public void Start()
        {
            nChrono = 0;
            stopwatch.Start();
        }
        // call this multiple times in the execution flow
        public void Push(string label)
        {
            t[nChrono] = stopwatch.Elapsed;
            strChrono[nChrono] = label;
            nChrono++;
        }
        //elapsed time in ms formatted for reporting
        public string ReportString(int iIfLongerThan_ms)
        {
            string str;

            stopwatch.Reset();

            // Returns empty when nothing was pushed or the last mark is within the threshold; e.g.
            // marks a at 5 ms and b at 12 ms with threshold 10 give "a 5, b 7".
            if (nChrono == 0 || t[nChrono - 1].TotalMilliseconds <= iIfLongerThan_ms)
                return "";

            str = strChrono[0] + " " + t[0].TotalMilliseconds.ToString("0");

            for (int i = 1; i < nChrono; i++)
                str += ", " + strChrono[i] + " " + (t[i] - t[i - 1]).TotalMilliseconds.ToString("0");

            return str;
        }
    }
}
