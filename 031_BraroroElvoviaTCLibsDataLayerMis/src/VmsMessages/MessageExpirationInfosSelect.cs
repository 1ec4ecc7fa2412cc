/*
 * Reads message expiration infos from the Mistic database through the stored procedure
 * dbo.SelectMessageExpirationInfos, which takes no parameters. The database is set in the
 * constructor, so it is in place before any execution.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages;

public class MessageExpirationInfosSelect : QueryBase<MessageExpirationInfo>
{
	public MessageExpirationInfosSelect(ISqlServerLink link, IMapperResolver mapper) 
		: base(link, mapper)
	{
		// Use database
		this.link.Database = "Mistic";
	}

	protected override string GetExecuteQuery()
	{
		return $"dbo.SelectMessageExpirationInfos";
	}
}
