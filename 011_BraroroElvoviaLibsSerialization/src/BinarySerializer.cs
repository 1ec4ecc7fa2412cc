/*
 * Turns object graphs into bytes with BinaryFormatter and back, and can route those bytes through
 * files reached via the injected IFileHelper. Every serialize path first builds the bytes in a
 * MemoryStream. SerializeFile writes exactly those bytes, and DeserializeFile reads the whole file
 * and hands it to Deserialize, so the two file methods form a matched pair. Clone chains Serialize
 * and Deserialize to produce a deep copy.
 */
using Braroro.Elvovia.Libs.IO;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Braroro.Elvovia.Libs.Serialization
{
    public class BinarySerializer : IBinarySerializer
    {
        /// <summary>
        /// Used for existence checks, attributes, file creation and loading; it is set once in the
        /// constructor and is never null.
        /// </summary>
        private readonly IFileHelper fileHelper;

        public BinarySerializer(IFileHelper fileHelper)
        {
            this.fileHelper = fileHelper ?? throw new ArgumentNullException(nameof(fileHelper));
        }

        public byte[] Serialize(object entity)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, entity);
                // Rewinding is needed because the formatter leaves Position at the end, and
                // without it ReadBytes would return an empty array.
                stream.Position = 0;
                using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8))
                {
                    // Convert.ToInt32 throws OverflowException for a stream longer than
                    // int.MaxValue bytes. The UTF-8 encoding given to the reader only affects char
                    // and string reads, not ReadBytes.
                    return (byte[])reader.ReadBytes(Convert.ToInt32(stream.Length));
                }
            }
        }

        /// <summary>
        /// Follows the same steps as Serialize(object), so both overloads give the same bytes for
        /// the same value.
        /// </summary>
        public byte[] Serialize<T>(T entity)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, entity);
                stream.Position = 0;
                using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8))
                {
                    return (byte[])reader.ReadBytes(Convert.ToInt32(stream.Length));
                }
            }
        }

        public byte[] SerializeFile(string path, object entity)
        {
            if (fileHelper.FileExists(path))
            {
                fileHelper.SetAttributes(path, System.IO.FileAttributes.Archive);

                /*Quando Windows cria un file mette automaticamente gli attributi 
                 * FileAttributes.Hidden , FileAttributes.Archive
                 * Se poi lo ricreo questi attribuiti rimangono quindi devo ricambiarli altrimetni si arrabbia
                 * Con gli attributi settati la writeallbytes non riesce a sovrascrivere il file
                 */
            }
            using (System.IO.Stream stream = fileHelper.CreateFile(path))
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    // The bytes are built in memory before writing. BinaryWriter.Write(byte[])
                    // adds no length prefix, so the file holds exactly the returned array, which
                    // DeserializeFile(string) reads back whole.
                    byte[] result = Serialize(entity);
                    writer.Write(result);
                    writer.Flush();

                    return result;
                }
            }
        }

        public object Deserialize(byte[] value)
        {
            using (MemoryStream stream = new MemoryStream(value))
                return new BinaryFormatter().Deserialize(stream);
        }

        public object Deserialize(Type type, byte[] value)
        {
            // Convert.ChangeType converts IConvertible values such as numbers and strings. An
            // object that is not IConvertible passes only when its runtime type equals type;
            // otherwise the call throws InvalidCastException.
            using (MemoryStream stream = new MemoryStream(value))
                return Convert.ChangeType(new BinaryFormatter().Deserialize(stream), type);
        }

        /// <summary>
        /// The type check is exact: an instance of a subclass of type still throws
        /// InvalidCastException. A missing file gives null and skips the check.
        /// </summary>
        public object DeserializeFile(string path, Type type)
        {
            var result = DeserializeFile(path);

            if (result != null && result.GetType() != type)
            {
                throw new InvalidCastException();
            }

            return result;
        }

        public object DeserializeFile(string path)
        {
            // A missing file yields null instead of an exception.
            if (fileHelper.FileExists(path) == false) return null;

            using (var file = fileHelper.LoadFile<System.IO.Stream>(path))
            {
                using (var reader = new BinaryReader(file, Encoding.UTF8))
                {
                    // The whole file is read in one call, using file.Length as the byte count.
                    return Deserialize(reader.ReadBytes(Convert.ToInt32(file.Length)));
                }
            }
        }

        /// <summary>
        /// Deep copy by round trip, so the copy shares no references with obj. Every object in the
        /// graph must be serializable by BinaryFormatter, or Serialize throws.
        /// </summary>
        public T Clone<T>(T obj)
        {
            byte[] value = Serialize(obj);
            return (T)Deserialize(value);
        }

        public bool FileExists(string path)
        {
            return fileHelper.FileExists(path);
        }
    }
}
