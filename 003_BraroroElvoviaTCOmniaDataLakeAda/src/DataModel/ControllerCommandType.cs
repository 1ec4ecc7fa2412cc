namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    /// <summary>
    /// Apply type byte of an OMNIA controller command; TIM is 0, the type a command with ACTIVE "0"
    /// ends.
    /// </summary>
    public enum ControllerCommandType : byte
    {
        TIM = 0,
        NORM = 1,
        FLASH = 2
    }
}
