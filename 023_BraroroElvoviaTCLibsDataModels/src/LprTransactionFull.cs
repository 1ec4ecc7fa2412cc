/*
 * Extends the lite transaction with an overview image byte array.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels {
    public class LprTransactionFull : LprTransactionLite {
        public byte[] OverviewImage { get; set; }
    }
}
