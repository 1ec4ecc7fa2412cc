/*
 * String key/value row that the controller and tunnel inserts send as @Params.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class ParameterDto
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
