/*
 * Lists the signal-group states, each with an explicit number. A SignalGroupMainColor attribute
 * groups each state under one of three main colours: green, red or no information. Numbers run
 * from 0 to 35 except 9, so code that stores these values as integers depends on the numbers, not
 * on declaration order.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum SignalGroupColors
    {
        [SignalGroupMainColor(SignalGroupMainColor.NoInformation)] NoInformation = 0, //Off
        [SignalGroupMainColor(SignalGroupMainColor.Green)] Green = 1, //Green, Permanent Green, Steady Green

        /// <summary>
        /// Amber is grouped under Red, so a coarse green-or-red view treats it as not green.
        /// RedAmber and VariableYellow are grouped the same way.
        /// </summary>
        [SignalGroupMainColor(SignalGroupMainColor.Red)] Amber = 2, //Yellow (== Clearance [ITA])

        [SignalGroupMainColor(SignalGroupMainColor.Red)] Red = 3, //Red

        [SignalGroupMainColor(SignalGroupMainColor.Green)] PreGreen = 4, //Green Flashing (== PreGreen [ITA])

        /// <summary>
        /// PreAmber is grouped under Green, while AmberFlashing and GreenFlashing below fall under
        /// NoInformation.
        /// </summary>
        [SignalGroupMainColor(SignalGroupMainColor.Green)] PreAmber = 5, //Yellow Flashing (== PreGreen [ITA])
        [SignalGroupMainColor(SignalGroupMainColor.NoInformation)] AmberFlashing = 6,
        [SignalGroupMainColor(SignalGroupMainColor.NoInformation)] GreenFlashing = 7,
        [SignalGroupMainColor(SignalGroupMainColor.NoInformation)] Dark = 8,

        /// <summary>
        /// The numbering jumps from Dark = 8 to RedAmber = 10. A raw 9 cast to this enum gives a
        /// value with no name, and Enum.IsDefined returns false for it.
        /// </summary>
        [SignalGroupMainColor(SignalGroupMainColor.Red)] RedAmber = 10,

        [SignalGroupMainColor(SignalGroupMainColor.Green)] MinimumGreen = 11,
        [SignalGroupMainColor(SignalGroupMainColor.Green)] RestGreen = 12,
        [SignalGroupMainColor(SignalGroupMainColor.Green)] GreenExtension = 13,
        [SignalGroupMainColor(SignalGroupMainColor.Green)] PastEndGreen = 14,
        [SignalGroupMainColor(SignalGroupMainColor.Red)] RedClearMinimumRed = 15,
        [SignalGroupMainColor(SignalGroupMainColor.Red)] RestRed = 16,
        [SignalGroupMainColor(SignalGroupMainColor.Red)] RedWithRequest = 17,
        [SignalGroupMainColor(SignalGroupMainColor.Red)] RedWithPrivilege = 18,
        [SignalGroupMainColor(SignalGroupMainColor.Red)] RedPrivilege = 19,
        [SignalGroupMainColor(SignalGroupMainColor.Red)] RedStopping = 20,
        [SignalGroupMainColor(SignalGroupMainColor.NoInformation)] StartStopInterval = 21,
        [SignalGroupMainColor(SignalGroupMainColor.NoInformation)] Special1 = 22,
        [SignalGroupMainColor(SignalGroupMainColor.NoInformation)] Special2 = 23,
        [SignalGroupMainColor(SignalGroupMainColor.NoInformation)] Disabled = 24,
        [SignalGroupMainColor(SignalGroupMainColor.Red)] RedFlashing = 25,
        [SignalGroupMainColor(SignalGroupMainColor.NoInformation)] Startup1 = 26,
        [SignalGroupMainColor(SignalGroupMainColor.NoInformation)] Startup2 = 27,
        [SignalGroupMainColor(SignalGroupMainColor.NoInformation)] Startup3 = 28,
        [SignalGroupMainColor(SignalGroupMainColor.Red)] RestRedNoStart = 29,
        [SignalGroupMainColor(SignalGroupMainColor.Red)] RedReservation = 30,
        [SignalGroupMainColor(SignalGroupMainColor.Red)] RedRequestNoStart = 31,
        [SignalGroupMainColor(SignalGroupMainColor.Green)] MaxMinimumGreen = 32,
        [SignalGroupMainColor(SignalGroupMainColor.Green)] GreenExtensionIntergreen = 33,
        [SignalGroupMainColor(SignalGroupMainColor.Green)] VariablePastEndGreen = 34,
        [SignalGroupMainColor(SignalGroupMainColor.Red)] VariableYellow = 35
    }

    /// <summary>
    /// The values 0, 1 and 3 equal NoInformation, Green and Red in SignalGroupColors, so casting
    /// between the two enums keeps the meaning for those three states. No main colour uses 2.
    /// </summary>
    public enum SignalGroupMainColor
    {
        NoInformation = 0,
        Green = 1,
        Red = 3
    }
}
