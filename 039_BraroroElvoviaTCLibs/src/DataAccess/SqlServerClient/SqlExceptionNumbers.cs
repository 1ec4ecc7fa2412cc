/*
 * Translates SQL Server error numbers into DatabaseErrorCode values, so callers can react to
 * duplicate rows or connection failures without handling provider-specific numbers.
 */
namespace Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient
{
    public static class SqlExceptionNumbers
    {
        private const int UniqueKeyViolation = 2601;
        private const int UniqueConstraintViolation = 2627;
        private const int NetworkRelated = 53;
        private const int TransportLevel = 64;

        public static DatabaseErrorCode GetCode(int number)
        {
            switch (number)
            {
                // Both duplicate-key numbers give DuplicateRow, and any unlisted number, such as
                // 0, gives UnknownError.
                case UniqueKeyViolation:
                case UniqueConstraintViolation:
                    return DatabaseErrorCode.DuplicateRow;
                case NetworkRelated:
                    return DatabaseErrorCode.NetworkRelated;
                case TransportLevel:
                    return DatabaseErrorCode.TransportLevel;
                default:
                    return DatabaseErrorCode.UnknownError;
            }
        }
    }
}
