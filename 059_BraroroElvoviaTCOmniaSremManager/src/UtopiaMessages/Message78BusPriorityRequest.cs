/*
 * Builds the binary message 78 that asks Utopia for bus priority. The constructor stores its
 * fields and immediately encodes them into Payload: a 20-byte header followed by the line, trip
 * and vehicle texts, each ending in a zero byte. The helper extensions put multi-byte values low
 * byte first, and UtopiaTransmissionCode supplies the two bytes of the incoming movement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;

namespace Braroro.Elvovia.TC.Omnia.SremManager.UtopiaMessages
{
    public static class EncodingExtensions
    {
        public static byte[] GetBytesIncludingTermination(this Encoding encoding, string value)
        {
            // Appends a zero terminator before encoding, so the result is one byte longer than an
            // ASCII text; "12" gives 49, 50, 0 on a little-endian host.
            return encoding.GetBytes(value + "\0").ReverseIfBigEndian().ToArray();
        }
    }
    public static class EnumerableExtensions
    {
        public static IEnumerable<TSource> ReverseIfBigEndian<TSource>(this IEnumerable<TSource> source)
        {
            // On little-endian hosts the sequence passes through unchanged, so BitConverter output
            // stays low byte first; on big-endian hosts it is reversed into that same order.
            return BitConverter.IsLittleEndian ? source : source.Reverse();
        }
    }
    public class Message78BusPriorityRequest
    {
        public Message78BusPriorityRequest(
            int arrivalTimeUncertainty,
            int elapsedSinceLastDetectionSeconds,
            UtopiaTransmissionCode incomingMovementTransmissionCode,
            DateTimeOffset predictedArrivalTime,
            int weight,
            int tripDelay,
            int waitingTimeToCross,
            int nextSpotUntilDownStream,
            int movementTravelTime,
            string line,
            string trip,
            string vehicle,
            long mides)
        {
            // The arrival time is converted to the machine's local time before it is logged and
            // stored, so the seconds-from-midnight field counts from local midnight.
            predictedArrivalTime = predictedArrivalTime.ToLocalTime();
            Logger.Debug(
                $@"Building message 78 using data arrivalTimeUncertainty:{arrivalTimeUncertainty} 
            elapsedSinceLastDetectionSeconds:{elapsedSinceLastDetectionSeconds} 
            incomingMovementTransmissionCode.Node:{incomingMovementTransmissionCode.Node} 
            incomingMovementTransmissionCode.Carriage:{incomingMovementTransmissionCode.Carriage} 
            incomingMovementTransmissionCode.Element:{incomingMovementTransmissionCode.Element} 
            predictedArrivalTime:{predictedArrivalTime} 
            weight:{weight} 
            tripDelay:{tripDelay} 
            waitingTimeToCross:{waitingTimeToCross} 
            nextSpotUntilDownStream:{nextSpotUntilDownStream} 
            movementTravelTime:{movementTravelTime} 
            line:{line} 
            trip:{trip} 
            vehicle:{vehicle} 
            mides:{mides} ");
            ArrivalTimeUncertainty = arrivalTimeUncertainty;
            ElapsedSinceLastDetectionSeconds = elapsedSinceLastDetectionSeconds;
            IncomingMovementTransmissionCode = incomingMovementTransmissionCode;
            PredictedArrivalTime = predictedArrivalTime;
            Weight = weight;
            TripDelay = tripDelay;
            WaitingTimeToCross = waitingTimeToCross;
            NextSpotUntilDownStream = nextSpotUntilDownStream;
            MovementTravelTime = movementTravelTime;
            Line = line;
            Trip = trip;
            Vehicle = vehicle;

            // 20 header bytes, then each text, then three terminators. Line "12", an empty trip
            // and vehicle "1" give 20+2+0+1+3 = 26 bytes, with the texts at offsets 20, 23 and 24.
            // Line, trip and vehicle must not be null.
            Payload = new byte[20 + Line.Length + Trip.Length + Vehicle.Length + 3];
            // The order of these copies matters. The values written at offsets 0, 3 and 4 are
            // wider than their slots, and the following copies overwrite the spill. Only their low
            // bytes remain, and bytes 1, 2 and 5 end up zero.
            BitConverter.GetBytes(78).ReverseIfBigEndian().ToArray().CopyTo(Payload, 0);
            new byte[2].ReverseIfBigEndian().ToArray().CopyTo(Payload, 1);
            // The intersection id is split at 1000: 2017 gives byte 3 = 17 and byte 4 = 2. Values
            // above 255 keep only their low byte, so a remainder of 345 gives 89.
            BitConverter.GetBytes(mides % 1000L).ReverseIfBigEndian().ToArray().CopyTo(Payload, 3);
            BitConverter.GetBytes(mides/1000L).ReverseIfBigEndian().ToArray().CopyTo(Payload,4);
            new byte[1].ReverseIfBigEndian().ToArray().CopyTo(Payload, 5);
            // Seconds from local midnight, in four bytes at offsets 6 to 9; 08:30:15 gives 30615.
            BitConverter.GetBytes(PredictedArrivalTimeSecondsFromMidnight).ReverseIfBigEndian().ToArray()
                .CopyTo(Payload, 6);
            // One-byte fields keep only the low byte, so their values must lie between 0 and 255.
            BitConverter.GetBytes(ArrivalTimeUncertainty).ReverseIfBigEndian().Take(1).ToArray().CopyTo(Payload, 10);
            BitConverter.GetBytes(ElapsedSinceLastDetectionSeconds).ReverseIfBigEndian().Take(1).ToArray()
                .CopyTo(Payload, 11);
            // Two bytes at offsets 12 and 13: the node's low byte, then carriage and element
            // packed as nibbles.
            incomingMovementTransmissionCode.Payload.CopyTo(Payload, 12);
            // Weight takes the first two BitConverter bytes, which on a little-endian host are the
            // low 16 bits, and places them at offsets 14 and 15.
            BitConverter.GetBytes(Weight).Take(2).ReverseIfBigEndian().ToArray().CopyTo(Payload, 14);
            BitConverter.GetBytes(TripDelay).ReverseIfBigEndian().Take(1).ToArray().CopyTo(Payload, 16);
            BitConverter.GetBytes(WaitingTimeToCross).ReverseIfBigEndian().Take(1).ToArray().CopyTo(Payload, 17);
            BitConverter.GetBytes(NextSpotUntilDownStream).ReverseIfBigEndian().Take(1).ToArray().CopyTo(Payload, 18);
            BitConverter.GetBytes(MovementTravelTime).ReverseIfBigEndian().Take(1).ToArray().CopyTo(Payload, 19);
            // The texts follow back to back, and each offset advances by the text's length plus
            // its terminator.
            var textOffset = 20;
            Encoding.ASCII.GetBytesIncludingTermination(Line).CopyTo(Payload, textOffset);
            textOffset += Line.Length + 1;
            Encoding.ASCII.GetBytesIncludingTermination(Trip).CopyTo(Payload, textOffset);
            textOffset += Trip.Length + 1;
            Encoding.ASCII.GetBytesIncludingTermination(Vehicle).CopyTo(Payload, textOffset);
             
            Logger.Debug("Payload " + string.Join(",",Payload.Select(x=>(int)x)));
        }

        /// <summary>
        /// Derived from the locally converted PredictedArrivalTime, giving a value from 0 to 86399.
        /// </summary>
        public int PredictedArrivalTimeSecondsFromMidnight =>(int) (PredictedArrivalTime - PredictedArrivalTime.Date).TotalSeconds;
        public int ArrivalTimeUncertainty { get; private set; }
        public int ElapsedSinceLastDetectionSeconds { get; private set; }
        public UtopiaTransmissionCode IncomingMovementTransmissionCode { get; private set; }
        public DateTimeOffset PredictedArrivalTime { get; private set; }
        public int Weight { get; private set; }
        public int TripDelay { get; private set; }
        public int WaitingTimeToCross { get; private set; }
        public int NextSpotUntilDownStream { get; private set; }
        public int MovementTravelTime { get; private set; }
        public string Line { get; private set; }
        public string Trip { get; private set; }
        public string Vehicle { get; private set; }
        public byte[] Payload { get; private set; }
    }
}
