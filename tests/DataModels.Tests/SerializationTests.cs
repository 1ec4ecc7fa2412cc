/*
 * Round-trips the data-model collections through each serializer the chassis can pick, and checks
 * a few rules specific to Protobuf. Serializer builds a fresh factory for each call, registers the
 * base libraries, then registers the chosen serializer in an initialize action and resolves it.
 * Cases supplies measurement, diagnostic-status and alarm collections once for each serialization
 * type. The round-trip test wraps each collection in a Message with the current header, serializes
 * and deserializes it, and compares both messages as Newtonsoft JSON text. The diagnostic status
 * is the exception: its LastUpdateTime is checked separately, because it is stamped on arrival.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Newtonsoft.Json;
using Xunit;

namespace DataModels.Tests
{
    /// <summary>
    /// The factory joined as a program joins it, then the serializer the chassis picks from
    /// Microservice:SerializationType (UseDataModelOptional): Protobuf → UseProtobuf,
    /// DataModelSerialiation → UseProtocolSerializer.
    /// </summary>
    internal sealed class TestFactory : DependencyFactoryBase<TestFactory>
    {
        /// <summary>
        /// Any value other than "Protobuf" selects UseProtocolSerializer, so
        /// "DataModelSerialiation" and an unknown value both end up there.
        /// </summary>
        public static IProtocolSerializer Serializer(string serializationType)
        {
            var f = new TestFactory().UseDependencyInjectionUnity().UseIO().UseSerialization().UseAbstractions().UseAutoMapper();
            // The serializer is registered in the initialize action, after the libraries on the
            // line above.
            f.AddInitializeAction(() =>
            {
                if (serializationType == "Protobuf") Braroro.Elvovia.TC.Libs.DataModels.Protobuf.DependencyFactoryExtensions.UseProtobuf(f); else f.UseProtocolSerializer();
            });
            // Initialize runs the action before the resolve, so the resolved IProtocolSerializer
            // is the one just chosen.
            return f.Initialize().Resolve<IProtocolSerializer>();
        }
    }

    public class SerializationTests
    {
        /// <summary>
        /// A fixed UTC instant makes the expected values independent of the machine's time zone and
        /// of when the test runs.
        /// </summary>
        private static readonly DateTime T0 = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);

        /// <summary>
        /// Builds a new list on every call so no two models share the same Parameter objects. The
        /// values mix an int and a string.
        /// </summary>
        private static List<Parameter> Parameters() => new List<Parameter> { new Parameter { Key = "Lane", Value = 2 }, new Parameter { Key = "Note", Value = "ok" } };

        public static IEnumerable<object[]> Cases()
        {
            // The first sample fills the optional fields (accuracy, origin, parameters, geometry);
            // the second leaves them unset with an empty parameter list, so both the set and the
            // unset cases are round-tripped.
            var measurements = new MeasurementCollection(new Measurement
            {
                AssociatedAsset = "det-1", MeasurementTime = T0, Type = MeasurementType.Traffic, DataType = MeasurementDataType.Point,
                Samples = new List<Sample>
                {
                    new Sample { SampleTime = T0, Period = 60, Accuracy = 90, Value = 12, Type = new SampleTypeInfo { Type = SampleType.Count, Unit = SampleUnitType.Unit }, Parameters = Parameters(),
                        Origin = new DataSource { Type = DataSourceType.Collected, Owner = "omnia" }, Geometry = new GeoInfo(new byte[] { 1, 2, 3 }) },
                    new Sample { SampleTime = T0, Period = 60, Value = 47.5, Type = new SampleTypeInfo { Type = SampleType.Speed, Unit = SampleUnitType.KilometerPerHour }, Parameters = new List<Parameter>() },
                },
                Classifications = new List<MeasurementClassificationData>(), MatchedAssets = new List<string> { "arc-7" },
            });
            // The second status is one minute later and has no parameters, so the two items differ
            // in time, status and parameters.
            var statuses = new DiagnosticStatusCollection(new[]
            {
                new DiagnosticStatus { AssociatedAsset = "du-1", StatusTime = T0, Status = 2, Parameters = Parameters() },
                new DiagnosticStatus { AssociatedAsset = "du-2", StatusTime = T0.AddMinutes(1), Status = 1, Parameters = new List<Parameter>() },
            });
            // One alarm has an end time and is acknowledged, the other has no end time and is
            // blocked, so each flag is carried once as true.
            var alarms = new AlarmCollection(new AssetAlarms
            {
                AssetUid = "tlc-1",
                Alarms = new List<Alarm>
                {
                    new Alarm { AssociatedAsset = "tlc-1", Uid = "a1", Id = 7, ExternalId = "x7", Code = "LAMP", Description = "lamp out", StartTime = T0, EndTime = T0.AddHours(1), IsAcknowledged = true, Parameters = Parameters() },
                    new Alarm { AssociatedAsset = "tlc-1", Uid = "a2", Id = 8, ExternalId = "x8", Code = "DOOR", Description = "door open", StartTime = T0, IsBlocked = true, Parameters = new List<Parameter>() },
                },
            });
            // Two types times three collections gives six cases; the same collection instances are
            // reused for both types.
            foreach (var type in new[] { "Protobuf", "DataModelSerialiation" })
            {
                yield return new object[] { type, measurements };
                yield return new object[] { type, statuses };
                yield return new object[] { type, alarms };
            }
        }

        [Theory]
        [MemberData(nameof(Cases))]
        public void Collection_SerializedAndBack_IsEqual(string serializationType, object collection)
        {
            var serializer = TestFactory.Serializer(serializationType);
            var message = new Message(DataModelVersion.GetHeader(), collection);

            // The only input is the bytes Serialize produced, so everything compared afterwards
            // must survive the encoding.
            var back = serializer.Deserialize(serializer.Serialize(message));

            // Checks the exact runtime type, so a collection that comes back as a base type or as
            // another collection fails here.
            Assert.IsType(collection.GetType(), back.Body);
            // The copy goes item by item by index, so it relies on the items keeping their count
            // and order.
            if (back.Body is DiagnosticStatusCollection received)
            {
                // Stamped on arrival (see the rule test below), not carried.
                for (var i = 0; i < received.Items.Count; i++) received.Items[i].LastUpdateTime = ((DiagnosticStatusCollection)collection).Items[i].LastUpdateTime;
            }
            // The JSON text of the whole message, header included, is compared. Any field lost,
            // renamed in value, or changed in time kind or precision shows up as a difference.
            Assert.Equal(JsonConvert.SerializeObject(message), JsonConvert.SerializeObject(back));
        }
    
        [Fact]
        public void Protobuf_DiagnosticStatus_LastUpdateTimeIsStampedOnArrival()
        {
            var serializer = TestFactory.Serializer("Protobuf");
            var sent = new DiagnosticStatus { AssociatedAsset = "du-1", StatusTime = T0, Status = 1, LastUpdateTime = T0, Parameters = new List<Parameter>() };
            // Taken before the round trip, so [before, Clock.Now] brackets the arrival stamp. T0
            // lies before this value, so a LastUpdateTime carried over from the sender would fall
            // outside that range.
            var before = Clock.Now;

            var back = (DiagnosticStatusCollection)serializer.Deserialize(serializer.Serialize(new Message(DataModelVersion.GetHeader(), new DiagnosticStatusCollection(sent)))).Body;

            Assert.InRange(back[0].LastUpdateTime, before, Clock.Now);
        }

        [Fact]
        public void Protobuf_Request_KeepsItsParameters()
        {
            var serializer = TestFactory.Serializer("Protobuf");
            // The parameters hold an int and a string; comparing them as JSON also checks each
            // value's kind.
            var sent = new Request(RequestType.Update, "x") { Parameters = Parameters() };

            var back = (Request)serializer.Deserialize(serializer.Serialize(new Message(DataModelVersion.GetHeader(), sent))).Body;

            Assert.Equal(JsonConvert.SerializeObject(sent.Parameters), JsonConvert.SerializeObject(back.Parameters));
        }

        [Fact]
        public void Protobuf_LocalTimes_ArriveAsTheSameInstantInUtc()
        {
            var serializer = TestFactory.Serializer("Protobuf");
            // A Local-kind time checks the conversion on any machine, even one whose offset is
            // zero.
            var local = new DateTime(2024, 5, 6, 9, 8, 9, DateTimeKind.Local);
            var sent = new Measurement { AssociatedAsset = "det-1", MeasurementTime = local, Samples = new List<Sample> { new Sample { SampleTime = local, Value = "x", Type = new SampleTypeInfo(), Parameters = new List<Parameter>() } } };

            var back = ((MeasurementCollection)serializer.Deserialize(serializer.Serialize(new Message(DataModelVersion.GetHeader(), new MeasurementCollection(sent)))).Body)[0];

            // DateTime equality compares ticks only and ignores Kind, so the kind needs this
            // separate assertion.
            Assert.Equal(DateTimeKind.Utc, back.MeasurementTime.Kind);
            // The instant must be the same: for example, at an offset of +2 the local 09:08:09
            // must arrive as 07:08:09 UTC.
            Assert.Equal(local.ToUniversalTime(), back.MeasurementTime);
            Assert.Equal(local.ToUniversalTime(), back.Samples[0].SampleTime);
        }
    }
}
