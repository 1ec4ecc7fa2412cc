namespace Braroro.Elvovia.TC.Libs.DataModels.Users
{
    public enum TempRequestStatus
    {
        /// <summary>
        /// The only negative status. It marks a failed insert rather than a step in the request
        /// flow.
        /// </summary>
        ErrorInInsert = -1,
        Request = 0,
        /// <summary>
        /// 998 and 999 sit outside the 0–7 lifecycle range, so range checks on the flow do not
        /// match them.
        /// </summary>
        RequestByUser = 998,
        RequestByOther = 999,
        Send = 1,
        Accepted = 2,
        Rejected = 3,
        AcceptedTimeout = 4,
        RejectedTimeout = 5,
        ExpiresInXMinutes = 6,
        Expired = 7,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Deleted,
        Imported,
        NeedsDeletion,
        NotApproved
    }
}
