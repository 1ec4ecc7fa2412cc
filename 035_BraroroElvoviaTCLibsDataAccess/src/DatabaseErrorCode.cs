/*
 * Enumerates database failure categories: uniqueness, network, transport, credential and
 * engine-specific duplicate-key errors.
 */
namespace Braroro.Elvovia.TC.Libs.DataAccess
{
	public enum DatabaseErrorCode
	{
		Generic,
		UniqueKeyViolation,
		UniqueConstraintViolation,
		NetworkRelated,
		TransportLevel,
		InvalidCredentials,
		DuplicateRow,
		UnknownError,
		SqlServerError,
		PostgresErrorDuplicateKey
	}
}
