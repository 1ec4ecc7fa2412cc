/*
 * Contract for storing one DynamicContentVMSDto, with Execute reporting the outcome as a boolean.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.DynamicContent.dto;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.DynamicContent
{
    public interface IDynamicContentInsert
    {
        bool Execute(DynamicContentVMSDto dto);
    }
}
