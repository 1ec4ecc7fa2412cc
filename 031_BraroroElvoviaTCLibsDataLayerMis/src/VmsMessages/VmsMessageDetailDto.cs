/*
 * Carries one detail row of a VMS message. It holds ids for layout, panel, module, style and
 * units; the message text with its layout, icon, symbol and font dimension rows; paging and timing
 * values; a validity window; priority; and queue ids. VmsMessageMappings maps DataRow results into
 * this type, and the detail queries and commands use it as their DTO.
 */
using System;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages;

public class VmsMessageDetailDto
{
    public int UiId { get; set; }

    //
    // Ids
    //

    public int Id { get; set; }

	public int LayoutId { get; set; }
    public string LayoutFileXml { get; set; }
    public bool UseLayoutAsStyle { get; set; }
    public int PanelId { get; set; }

	public int ModuleId { get; set; }
    
    public int StyleId { get; set; }
    
    public int StyleModuleId { get; set; }

	public int LogicalUnitId { get; set; }
	

	//
	// Fields
	//

	public int VirtualUnitId { get; set; }

	public string Message { get; set; }

	public string LayoutRows { get; set; }

    public string IconRows { get; set; }

    public string SymbolRows { get; set; }

    public string FontdimRows { get; set; }

    public int FontSize { get; set; }

    public int EffectType { get; set; }

    public int OrderNumber { get; set; }

    public int PageIndex { get; set; }

    public int PageNumber { get; set; }

    public int TimeInterval { get; set; }

    public int Brightness { get; set; }

    public string MessageMulti { get; set; }

    /// <summary>
    /// ValidFrom and ValidTo are non-nullable, so an unset value is DateTime.MinValue.
    /// </summary>
    public DateTime ValidFrom { get; set; }

    public DateTime ValidTo { get; set; }

    public double Priority { get; set; }

    public string ImageId { get; set; }

    public Int64 QueueIdSent { get; set; }

    public Int64 PreQueueId { get; set; }
    public Int32 activationTypeId { get; set;  }
}
