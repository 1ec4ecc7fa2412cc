namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Numbering starts at 1, so 0 is not a defined reason and a default value matches none of
    /// these. Add new reasons with the next free number.
    /// </summary>
    public enum PlausabilityReasons
    {
        GAP = 1, //Missing, no estan todos los datos fuentes
        NConsecutiveZeros = 2, //N consecutiveZeros
        ExceedCapacity = 3, //Exceed the capacity of the lane
        DetaiExceedMaxOcupancy = 4, //Downstream detector exceeds maximum occupancy threshold
 ExceedSpeedThreshold = 5, //Exceeds the speed threshold of the lane
        NotConsistencySpeedAndFlow = 6 //Speed and flow are not congruent (High Speed + Low Flow) OR (Low Speed + High Flow)
    }
}
