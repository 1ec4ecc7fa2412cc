/*
 * Name and value of one LCS engine system parameter.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine
{
    public class LCSSystemParameter
    {
        #region Interface

        public string Name { get; set; }
        public string Value { get; set; }

        #endregion
    }
}
