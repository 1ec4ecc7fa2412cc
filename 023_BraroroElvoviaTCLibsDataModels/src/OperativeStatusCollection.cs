namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System.Collections.Generic;

    /// <summary>
    /// An operative status telegram is used for publishing the current status of
    /// a unit(actuator or sensor).
    /// </summary>
    [System.Serializable]
    public class OperativeStatusCollection : MessageCollectionBase<OperativeStatus>
    {
        /// <summary>
        /// Leaves Items null; set it or use the other constructor before adding items.
        /// </summary>
        public OperativeStatusCollection()
        {
        }

        /// <summary>
        /// Throws ArgumentNullException on a null list and copies a non-null one.
        /// </summary>
        public OperativeStatusCollection(List<OperativeStatus> items)
            : base(items)
        {
        }
    }
}
