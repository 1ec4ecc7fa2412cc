using Braroro.Elvovia.Libs.Encryption;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Config;
using System;
using System.Text;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Logic
{
    /// <summary>
    /// The image keys of the settings: what comes from the cameras is decrypted with their key,
    /// images and text kept by the system are encrypted and decrypted with the system key.
    /// </summary>
    internal class AES : Encryption.IAES
    {
        private readonly IAESEncryption aesEncryption;
        private readonly ICamerasConfig config;

        public AES(IAESEncryption aesEncryption, ICamerasConfig config)
        {
            this.aesEncryption = aesEncryption ?? throw new ArgumentNullException(nameof(aesEncryption));
            this.config = config ?? throw new ArgumentNullException(nameof(config));
        }

        public byte[] DecryptWithNoSalt(byte[] what) => aesEncryption.DecryptWithNoSalt(what, Encoding.UTF8.GetBytes(config.CameraKey));

        public string PlainTextEncryption(string input) => aesEncryption.Encrypt(input, config.SystemKey);

        public string PlainTextDecryption(string input) => aesEncryption.Decrypt(input, config.SystemKey);

        public byte[] ImageAESEncryption(byte[] bytesToBeEncrypted) => aesEncryption.EncryptWithNoSalt(bytesToBeEncrypted, Encoding.UTF8.GetBytes(config.SystemKey));

        public byte[] ImageAESDecryption(byte[] bytesToBeEncrypted) => aesEncryption.DecryptWithNoSalt(bytesToBeEncrypted, Encoding.UTF8.GetBytes(config.SystemKey));
    }
}
