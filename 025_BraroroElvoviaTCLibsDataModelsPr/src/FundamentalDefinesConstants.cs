namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    /// <summary>
    /// Identifiers of the fundamental defines; a ParamID name is the key of the parameter that
    /// carries that value.
    /// </summary>
    public static class FundamentalDefinesConstants
    {
        public enum ParamID
        {
            StatusID
        }
    }
}
