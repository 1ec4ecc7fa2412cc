namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ControllerSupportedCommands
{
    /// <summary>
    /// One parameter row of a supported command; it has the parameter columns of the supported
    /// commands rows (id, name, type id, range) and reads its type name the same way.
    /// </summary>
    public class SupportedCommandParametersDto : SupportedCommandsDto
    {
    }
}
