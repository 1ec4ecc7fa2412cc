/*
 * Holds a name and a state code that starts at -1.
 */
using System;

namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public class ConnectionInfo
    {
        public Int32 state = -1;
        public string name = "";
    }
}
