/*
 * Turns camera images into decrypted bytes or into bytes re-encrypted with the image AES scheme.
 * The images arrive either inline as encrypted bytes or as a file name to fetch over FTP through
 * the downloader. The methods use the inline bytes when they are present and fall back to the
 * downloader when they are not. The IAES instance does both steps: DecryptWithNoSalt undoes the
 * incoming encryption and ImageAESEncryption applies the outgoing one. Failures are mostly logged
 * and returned as null, though some decrypt calls let their exceptions reach the caller.
 */
using Braroro.Elvovia.Libs.Encryption;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Config;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.DataModel;
using System;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Logic
{
    internal class ImageProcessor : IImageProcessor
    {
        private readonly IImageDownloader downloader;
        private readonly IAESEncryption aesEncryption;
        private readonly Encryption.IAES aes;
        private readonly ICamerasConfig config;

        public ImageProcessor(IImageDownloader downloader, IAESEncryption aesEncryption, Encryption.IAES aes, ICamerasConfig config)
        {
            this.downloader = downloader ?? throw new ArgumentNullException(nameof(downloader));
            this.aesEncryption = aesEncryption ?? throw new ArgumentNullException(nameof(aesEncryption));
            this.aes = aes ?? throw new ArgumentNullException(nameof(aes));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// When inline context bytes are present, they are decrypted and the download is skipped,
        /// even if that decryption yields null. The method falls back to downloadFile only when
        /// imageCtx is null or empty, and a null or empty download also yields null.
        /// </summary>
        public byte[] GetDecryptedContextImage(Asset asset, byte[] imageCtx, string downloadFile)
        {
            if (!imageCtx.IsNullOrEmpty())
            {
                return DecryptContextImage(imageCtx);
            }
            else
            {
                if (downloadFile is null)
                {
                    Logger.Warn("Image download file not received in the TCP stream - cannot download the context image");
                    return null;
                }

                try
                {
                    // The try covers asset.GetFtpConnection as well as the download, because
                    // Download itself already turns FTP failures into null.
                    var image = downloader.Download(asset.GetFtpConnection(), downloadFile);

                    if (image is null || image.Length == 0)
                    {
                        Logger.Warn("It has been not possible to get the context image");
                        return null;
                    }

                    return DecryptContextImage(image);
                }
                catch (Exception e)
                {
                    Logger.Warn("Unable to get Image", e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Re-encrypts an OCR image by first decrypting it with DecryptWithNoSalt and then
        /// encrypting it with ImageAESEncryption. Exceptions from either call propagate, an empty
        /// decrypt result gives null, and asset is not read.
        /// </summary>
        public byte[] EncryptImageOcr(Asset asset, byte[] imageOcr)
        {
            if (imageOcr.IsNullOrEmpty())
            {
                return null;
            }

            var decrypted = aes.DecryptWithNoSalt(imageOcr);

            if (decrypted is null || decrypted.Length == 0)
            {
                return null;
            }

            return aes.ImageAESEncryption(decrypted);
        }

        /// <summary>
        /// Unlike EncryptImageOcr, the input is taken as plain bytes and encrypted without a
        /// decrypt step.
        /// </summary>
        public byte[] EncryptImageForSample(byte[] image)
        {
            if (image.IsNullOrEmpty())
            {
                return null;
            }

            return aes.ImageAESEncryption(image);
        }

        /// <summary>
        /// Inline bytes are decrypted and then re-encrypted. If the decrypt throws, a warning is
        /// logged and control falls through to the download path. A null from EncryptContextImage
        /// is returned as it is, without trying the download.
        /// </summary>
        public byte[] GetEncryptedContextImage(Asset asset, byte[] imageCtx, string downloadFile)
        {
            if (!imageCtx.IsNullOrEmpty())
            {
                try
                {
                    return EncryptContextImage(aes.DecryptWithNoSalt(imageCtx));
                }
                catch(Exception e)
                {
                    Logger.Warn("Unable to Decrypted Image", e);
                }
            }

            if (downloadFile is null)
            {
                return null;
            }

            var image = downloader.Download(asset.GetFtpConnection(), downloadFile);

            if (image.IsNullOrEmpty())
            {
                Logger.Debug($"Download image {downloadFile} is empty");
                return null;
            }

            // As on the inline path, downloaded bytes are decrypted before re-encryption. A
            // decrypt exception here is not caught, and a null result comes back as null.
            return EncryptContextImage(aes.DecryptWithNoSalt(image));
        }

        /// <summary>
        /// Follows the same order as GetEncryptedContextImage. Here, though, a null or empty inline
        /// decrypt result also falls through, so the download is tried whenever inline decryption
        /// gives nothing usable.
        /// </summary>
        public byte[] GetDecryptedOcrImage(Asset asset, byte[] imageOcr, string downloadFile)
        {
            if (!imageOcr.IsNullOrEmpty())
            {
                try
                {
                    byte[] result = aes.DecryptWithNoSalt(imageOcr);

                    if (!result.IsNullOrEmpty())
                    {
                        return result;
                    }
                }
                catch (Exception e)
                {
                    Logger.Warn("Unable to Decrypted Image", e);
                }
            }

            if (downloadFile is null)
            {
                return null;
            }

            var image = downloader.Download(asset.GetFtpConnection(), downloadFile);

            if (image.IsNullOrEmpty())
            {
                Logger.Debug($"Download image {downloadFile} is empty");
                return null;
            }

            // This decrypt sits outside any try, so an exception reaches the caller, and a null
            // result is returned as it is.
            return aes.DecryptWithNoSalt(image);
        }

        /// <summary>
        /// Receives bytes already decrypted by the callers, so a null or empty value here means the
        /// decrypt step produced nothing. Encryption exceptions are also turned into null.
        /// </summary>
        private byte[] EncryptContextImage(byte[] imageCtx)
        {
            if (imageCtx.IsNullOrEmpty())
            {
                Logger.Warn("Decrypt Context Image Failed - Invalid image Ctx data");
                return null;
            }

            try
            {
                return aes.ImageAESEncryption(imageCtx);
            }
            catch (Exception e)
            {
                Logger.Warn("Unable to Decrypted Image", e);
                return null;
            }
        }

        /// <summary>
        /// Any decrypt exception becomes null, so GetDecryptedContextImage returns null for an
        /// unreadable inline image without trying the download.
        /// </summary>
        private byte[] DecryptContextImage(byte[] imageCtx)
        {
            try
            {
                return aes.DecryptWithNoSalt(imageCtx);
            }
            catch (Exception e)
            {
                Logger.Warn("Unable to Decrypted Image", e);
                return null;
            }
        }
    }
}
