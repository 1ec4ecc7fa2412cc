using System;
using Braroro.Elvovia.Libs.ApplicationCommand;

namespace Braroro.Elvovia.TC.Libs.StatusMap.Command
{
    /// <summary>
    /// Serializable so the command can be copied across process or domain boundaries by the command
    /// infrastructure; every property must stay serializable.
    /// </summary>
    [Serializable]
    public class StatusMapLoadCommand : CommandBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StatusMapLoadCommand()
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="onlySync"></param>
        public StatusMapLoadCommand(bool onlySync)
        {
            this.OnlySync = onlySync;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="loadData"></param>
        public StatusMapLoadCommand(string loadData)
        {
            this.LoadData = loadData;
        }

        /// <summary>
        /// Optional free text; when null or empty it is left out of ToString.
        /// </summary>
        public string LoadData { get; set; }

        /// <summary>
        /// Requeste that only the syncronization has to be performed.
        /// </summary>
        public bool OnlySync { get; set; }

        public override string ToString()
        {
            // A null operand in string concatenation adds nothing, so without LoadData the text
            // ends after the load kind.
            return "Load StatusMap: "
                + (this.OnlySync ? "Syncronize" : "Load Full")
                + (!String.IsNullOrEmpty(this.LoadData) ? " Data: " + this.LoadData : null);
        }
    }
}
