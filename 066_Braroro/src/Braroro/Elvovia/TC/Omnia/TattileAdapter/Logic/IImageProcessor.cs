using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Logic
{
    public interface IImageProcessor
    {
        byte[] GetDecryptedContextImage(Asset asset, byte[] imageCtx, string downloadFile);
        byte[] EncryptImageOcr(Asset asset, byte[] imageOcr);
        byte[] EncryptImageForSample(byte[] image);
        byte[] GetEncryptedContextImage(Asset asset, byte[] imageCtx, string downloadFile);
        byte[] GetDecryptedOcrImage(Asset asset, byte[] imageOcr, string downloadFile);
    }
}
