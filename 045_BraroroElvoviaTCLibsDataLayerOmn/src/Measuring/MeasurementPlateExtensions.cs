using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    /// <summary>
    /// Reads the licence plate samples of an LPR violation measurement (the samples the violation
    /// DTO is mapped back to); a missing sample gives null.
    /// </summary>
    public static class MeasurementPlateExtensions
    {
        public static string GetPlate(this Measurement source) => source.GetSampleValue<string>(SampleType.LprPlate);

        public static byte[] GetPlateImg(this Measurement source) => source.GetSampleValue<byte[]>(SampleType.LprPlateImage);

        public static byte[] GetPlateCtxImg(this Measurement source) => source.GetSampleValue<byte[]>(SampleType.LprPlateCfxImage);
    }
}
