/*
 * Parses a raw controller feedback buffer into typed fields, or holds fields given directly for
 * synthetic messages. IsPayloadValid must pass before the byte-array constructor runs, since that
 * constructor reads fixed header offsets and builds a DateTime that throws on out-of-range parts.
 * The 24-byte header holds date and time parts at 12 to 17, a little-endian controller id at 18
 * and the color count at 22, with one color byte per signal group after it.
 */
namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SignalGroupFeedbackMsg
    {
        public SignalGroupFeedbackMsg(byte[] array)
        {
            this.MessagePayload = array;

            this.N = this.MessagePayload[22];     

            // Color is a deferred query over the payload; Take stops early if fewer than N bytes
            // follow the header, so it can hold fewer than N values.
            this.Color = this.MessagePayload.Skip(HeaderLength).Take(N).Select(x => (int)x);

            this.ControllerId = LittleEndianToInt32(this.MessagePayload, 18);

            this.MessageId = this.MessagePayload.ElementAt(0);
            this.NSignalGroup = this.MessagePayload.ElementAt(22);
            this.ProgressId = this.MessagePayload.ElementAt(23);

            // Byte 12 is a two-digit year placed in the current century: byte 24 read in 2025
            // gives 2000 + 24 = 2024.
            int year = this.MessagePayload.ElementAt(12) + (DateTime.Now.Year - (DateTime.Now.Year % 100));
            byte month = this.MessagePayload.ElementAt(13);
            byte day = this.MessagePayload.ElementAt(14);
            byte hour = this.MessagePayload.ElementAt(15);
            byte minute = this.MessagePayload.ElementAt(16);
            byte second = this.MessagePayload.ElementAt(17);
            this.TimestampMessage = new DateTime(year, month, day, hour, minute, second);
        }

        public long ControllerId
        {
            get;
            internal set;
        }

        public int N
        {
            get;
            internal set;
        }

        public IEnumerable<int> Color
        {
            get;
            internal set;
        }

        public byte[] MessagePayload
        {
            get;
        }

        public long MessageId { get; internal set; }

        public long NSignalGroup { get; internal set; }

        public long ProgressId { get; internal set; }

        public DateTime TimestampMessage { get; internal set; }

        public static bool IsPayloadValid(byte[] array)
        {
            // A length of at least 24 guarantees every header offset the constructor reads exists;
            // color bytes beyond the header are not checked.
            if (array == null || array.Length < HeaderLength || array[0] != 2)
            {
                return false;
            }

            int year = array[12] + (DateTime.Now.Year - (DateTime.Now.Year % 100));
            byte month = array[13];
            if (month < 1 || month > 12)
            {
                return false;
            }

            byte day = array[14];
            // DaysInMonth uses the same century-adjusted year, so 29 February passes only in leap
            // years.
            return day >= 1 && day <= DateTime.DaysInMonth(year, month)
                && array[15] < 24 && array[16] < 60 && array[17] < 60;
        }

        private const int HeaderLength = 24;

        /// <summary>
        /// Example: bytes 0x10, 0x27, 0x00, 0x00 give 0x2710 = 10000.
        /// </summary>
        public int LittleEndianToInt32(byte[] array, int position) => array[position] | (array[position + 1] << 8) | (array[position + 2] << 16) | (array[position + 3] << 24);

        /// <summary>
        /// Leaves MessagePayload null; used for messages built without a buffer, as TesterTask
        /// does.
        /// </summary>
        public SignalGroupFeedbackMsg(long controllerId, int n, IEnumerable<int> color, long messageId, long signalGroup, long progressId, DateTime timestampMessage)
        {
            this.ControllerId = controllerId;
            this.N = n;
            this.Color = color;
            this.MessageId = messageId;
            this.NSignalGroup = signalGroup;
            this.ProgressId = progressId;
            this.TimestampMessage = timestampMessage;
        }
    }
}
