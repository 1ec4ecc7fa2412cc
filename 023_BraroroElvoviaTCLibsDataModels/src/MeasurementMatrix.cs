using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// An instance of the <see cref="MeasurementMatrix"/> defines a collection of <see cref="Sample"/>
    /// which refering an origin (<see cref="DataSourceType"/>) and the time information(<see cref="Measurement"/>) related to 
    /// a period value (<see cref="Period"/>). The <see cref="Rows"/> are defining for an assciated asset (see <see cref="AssociatedAssets"/>)
    /// a list of values based on the defining <see cref="SampleTypes"/>.
    /// </summary>
    public class MeasurementMatrix
    {
        /// <summary>
        /// Used as the sample time of every sample rebuilt by ToMeasurements.
        /// </summary>
        public DateTime MeasurementTime { get; set; }

        public DataSourceType DataSourceType { get; set; }

        public MeasurementType Type { get; set; }

        /// <summary>
        /// Part of the grouping key, so all samples in one matrix share this period.
        /// </summary>
        public int Period { get; set; }

        /// <summary>
        /// Set only when every sample in the matrix had the same accuracy, otherwise null and
        /// per-cell accuracies live in each row.
        /// </summary>
        public int? Accuracy { get; set; }

        /// <summary>
        /// Taken from the first sample of the batch; samples in one matrix share the same parameter
        /// key and value pairs.
        /// </summary>
        public List<Parameter> Parameters { get; set; } = new List<Parameter>();

        /// <summary>
        /// Column order of every row: the value at index i belongs to SampleTypes[i].
        /// </summary>
        public List<SampleTypeInfo> SampleTypes { get; set; } = new List<SampleTypeInfo>();

        /// <summary>
        /// Parallel to Rows: AssociatedAssets[i] names the asset of Rows[i].
        /// </summary>
        public List<string> AssociatedAssets { get; set; } = new List<string>();

        public List<MeasurementMatrixRow> Rows { get; set; } = new List<MeasurementMatrixRow>();

        /// <summary>
        /// Converts the specified <see cref="IEnumerable{T}"/>, with element type <see cref="Measurement"/>,
        /// toagroup of <see cref="MeasurementMatrix"/> defined by the batch size.
        /// </summary>
        /// <param name="measurements">The measurements to convert (input) to matrix format (output).</param>
        /// <param name="batchSize">The defined batch size limit.</param>
        /// <returns>List of measurement matrices.</returns>
        public static List<MeasurementMatrix> FromMeasurements(IEnumerable<Measurement> measurements, int batchSize)
        {
            // Each group of matching header values may yield several matrices, one per batch of
            // assets.
            var result = new List<MeasurementMatrix>();

            var groupedMatrixes = measurements
                .SelectMany(m => m.Samples.Select(s =>
                {
                    // Parameters are sorted by key and null keys dropped so the same set in any
                    // order gives the same text, e.g. b=2,a=1 gives "a__1,b__2". Null parameters
                    // give an empty text.
                    var parametersHash = String.Join(",", s.Parameters?
                        .Where(p => p?.Key != null)
                        .OrderBy(p => p.Key)
                        .Select(p => $"{p.Key}__{p.Value ?? string.Empty}") ?? Array.Empty<string>());

                    return new
                    {
                        ParametersHash = parametersHash,
                        s.Period,
                        DataSourceType = s.Origin.Type,
                        s.SampleTime,
                        Sample = s,
                        m.AssociatedAsset,
                        MeasurementType = m.Type
                    };
                }))
                .GroupBy(k => new
                {
                    k.ParametersHash,
                    k.Period,
                    k.SampleTime,
                    k.MeasurementType,
                    k.DataSourceType
                })
                .ToList();

            foreach (var matrixGroup in groupedMatrixes)
            {
                // Batches are counted in assets, not samples, so one asset's samples never span
                // two matrices.
                foreach (var measurementGroup in IEnumerableTExtensions.Chunk(matrixGroup.GroupBy(mm => mm.AssociatedAsset), batchSize))
                {
                    // Unpack the group items to a list
                    var measurementsGroupList = measurementGroup.SelectMany(g => g).ToList();

                    // One distinct accuracy across the batch lets the matrix store it once in the
                    // header and leave row accuracy lists empty.
                    var sameAccuracies = measurementsGroupList.Select(m => m.Sample.Accuracy).ToHashSet().Count == 1;

                    // Maps each distinct sample type to its column index in first-seen order, e.g.
                    // types Speed, Flow give Speed to 0 and Flow to 1.
                    var stMap = measurementsGroupList.Select(s => s.Sample.Type).ToHashSet()
                        .Select((st, i) => new { st, i }).ToDictionary(s => s.st, s => s.i);

                    var matrix = new MeasurementMatrix()
                    {
                        // Reads the header
                        MeasurementTime = matrixGroup.Key.SampleTime,
                        Period = matrixGroup.Key.Period,
                        Type = matrixGroup.Key.MeasurementType,
                        DataSourceType = matrixGroup.Key.DataSourceType,
                        Accuracy = sameAccuracies ? measurementsGroupList.First().Sample.Accuracy : null,
                        Parameters = measurementsGroupList.First().Sample.Parameters,
                        SampleTypes = stMap.Keys.ToList(),
                    };

                    // Templates of nulls, one per column; each row gets its own copy so cells left
                    // unset stay null.
                    var valuesEmptyRow = Enumerable.Range(1, stMap.Count).Select(i => new double?()).ToList();
                    var accuraciesEmptyRow = Enumerable.Range(1, stMap.Count).Select(i => new int?()).ToList();

                    // Obtain rows
                    var rowMap = new Dictionary<string, MeasurementMatrixRow>();

                    foreach (var measurement in measurementsGroupList)
                    {

                        // One row per asset; later samples of the same asset fill further columns
                        // of that row.
                        var row = rowMap.GetOrAdd(measurement.AssociatedAsset, (assetUid) => { return new MeasurementMatrixRow() { Values = valuesEmptyRow.ToList(), Accuracies = sameAccuracies ? new List<int?>() : accuraciesEmptyRow.ToList() }; });

                        var index = stMap[measurement.Sample.Type];

                        // If an asset has two samples of the same type, the later one overwrites
                        // the earlier.
                        row.Values[index] = Convert.ToDouble(measurement.Sample.Value);

                        if (!sameAccuracies)
                        {
                            row.Accuracies[index] = measurement.Sample.Accuracy;
                        }
                    }

                    // Rows and AssociatedAssets are read from the same dictionary so their orders
                    // match.
                    matrix.Rows = rowMap.Values.ToList();
                    matrix.AssociatedAssets = rowMap.Keys.ToList();

                    result.Add(matrix);
                }
            }

            return result;
        }

        /// <summary>
        /// Converts this <see cref="MeasurementMatrix"/> to a <see cref="List{Measurement}"/>.
        /// </summary>
        /// <returns>The measurements.</returns>
        public List<Measurement> ToMeasurements()
        {
            var result = new List<Measurement>();

            var sts = SampleTypes.ToArray();

            var dataSource = new DataSource()
            {
                Type = DataSourceType,
                Owner = string.Empty
            };

            // Assumes Rows has at least as many entries as AssociatedAssets.
            for (var iRow = 0; iRow < AssociatedAssets.Count; iRow++)
            {
                var row = Rows[iRow];
                var assetUid = AssociatedAssets[iRow];

                // Creates a group per associated asset and by time period
                var measurement = new Measurement()
                {
                    AssociatedAsset = assetUid,
                    MeasurementTime = MeasurementTime,
                    Samples = new List<Sample>(),
                    Type = Type,
                };

                // Retrieve the values for all sample types defined in field SampleTypes                
                for (var iValue = 0; iValue < row.Values.Count; iValue++)
                {

                    // Null cells mean no sample of that type for the asset and produce no sample.
                    if (row.Values[iValue].HasValue)
                    {
                        var sample = new Sample()
                        {
                            Period = Period,
                            Parameters = Parameters,
                            SampleTime = MeasurementTime,
                            Value = row.Values[iValue].Value,
                            Accuracy = Accuracy ?? (iValue < row.Accuracies.Count ? row.Accuracies[iValue] : null),
                            Type = sts[iValue],
                            Origin = dataSource
                        };

                        measurement.Samples.Add(sample);
                    }
                }

                // An asset whose row is all nulls still yields a measurement, with no samples.
                result.Add(measurement);
            }

            return result;
        }
    }
}
