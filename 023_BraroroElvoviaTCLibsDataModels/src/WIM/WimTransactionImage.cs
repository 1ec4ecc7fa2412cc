namespace Braroro.Elvovia.TC.Libs.DataModels.WIM
{
    /// <summary>
    /// Represents an image attached to a transaction
    /// </summary>
    public class WimTransactionImage
    {
        /// <summary>
        /// Gets or sets the binary image in png format
        /// </summary>
        public byte[] ImageData { get; set; }

        /// <summary>
        /// Gets or sets the image type
        /// </summary>
        public WimTransactionImageType ImageType { get; set; }
    }
}
