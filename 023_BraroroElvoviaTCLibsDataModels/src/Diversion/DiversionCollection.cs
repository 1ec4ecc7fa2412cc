/*
 * Defines a serializable collection of Diversion items on the shared message collection base, with
 * an empty and a prefilled constructor.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Diversion
{
    [Serializable]
    public class DiversionCollection : MessageCollectionBase<Diversion>
    {
        public DiversionCollection() : base() { }
        public DiversionCollection(IEnumerable<Diversion> items) : base(items) { }
    }
}
