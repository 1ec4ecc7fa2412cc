/*
 * Property bag for one plate-read message, with no logic of its own. It holds raw OCR and context
 * image bytes and plate text next to separate decrypted copies, the capture date and time as two
 * strings, an integer lane, image path and names, and six integer input durations. Nothing in the
 * class ties the decrypted fields to the raw ones.
 */
namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Data
{
    public class MessageData
    {
        public string PLATE_HASH { get; set; }
        public string IMAGEID { get; set; }
        public byte[] DecryptedOCRImage { get; set; }
        public byte[] DecryptedContextImage { get; set; }
        public string DecryptedPlate { get; set; }
        public byte[] IMAGE_OCR { get; set; }
        public byte[] IMAGE_CTX { get; set; }
        public string PLATE { get; set; }
        public string PLATE_STRING { get; set; }
        public string DATE { get; set; }
        public string TIME { get; set; }
        public int LANE_ID { get; set; }
        public string IMAGEPATH { get; set; }
        public string IMAGENAME { get; set; }
        public string IMAGENAME_CTX { get; set; }
        public int IN_0_DURATION { get; set; }
        public int IN_1_DURATION { get; set; }
        public int IN_2_DURATION { get; set; }
        public int IN_3_DURATION { get; set; }
        public int IN_4_DURATION { get; set; }
        public int IN_5_DURATION { get; set; }
    }
}
