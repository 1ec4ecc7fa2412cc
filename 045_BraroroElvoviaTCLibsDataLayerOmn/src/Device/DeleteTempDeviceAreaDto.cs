/*
 * Holds the single request id that DeleteTempDeviceAreaCmd formats into its delete query.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Device
{
    public class DeleteTempDeviceAreaDto
    {
        public int RequestId { get; set; }
    }
}
