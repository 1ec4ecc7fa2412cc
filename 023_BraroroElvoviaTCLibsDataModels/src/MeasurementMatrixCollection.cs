using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using System.Collections.Generic;
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    [Serializable]
    public class MeasurementMatrixCollection : MessageCollectionBase<MeasurementMatrix>
    {
        public MeasurementMatrixCollection() : base() { }
        public MeasurementMatrixCollection(IEnumerable<MeasurementMatrix> items) : base(items) { }
        public MeasurementMatrixCollection(MeasurementMatrix item) : base(new[] { item }) { }

        /// <summary>
        /// Form &lt;see cref="IReadOnlyList{MeasurementMatrixCollection}"/&gt; from the specified measurement metrices.
        /// </summary>
        /// <param name="items">The measurement metrices to process.</param>
        /// <returns>The measurement matrix collections.</returns>
        public static IReadOnlyList<MeasurementMatrixCollection> FromMatricesConsideringKafkaSizeLimit(IEnumerable<MeasurementMatrix> items)
        {
            // In Bytes: Conservative total Topic size limit in MB minus 20% margin for headers and metadata overhead)
            const double totalBatchSizeToKafkaLimitInMB = 1;
            // Multiplies the per-cell size estimate to leave room for serialization overhead.
            double batchSizeSafetyFactor = 1.3;
            // Estimated size of one value or accuracy cell before the safety factor.
            double valueAccuracySize = 14;

            var list = new List<MeasurementMatrixCollection>();
            double actualMatrixSizeTotalInMB = 0;

            var currentCollection = new MeasurementMatrixCollection() { Items = new List<MeasurementMatrix>() };

            foreach (var item in items)
            {
                // Size estimate uses the first row's column counts for every asset, so an item
                // with no rows throws here.
                double actualMatrixSizeInMB = 265 + (valueAccuracySize * batchSizeSafetyFactor) * (item.Rows[0].Values.Count + item.Rows[0].Accuracies.Count) * item.AssociatedAssets.Count * 1024 * 1024;
                // An item that alone reaches the limit is logged and skipped, not sent.
                if (actualMatrixSizeInMB >= totalBatchSizeToKafkaLimitInMB)
                {
                    Logger.Error("MeasurementMatrix discarded because too large");
                    continue;
                }
                // When adding the item would reach the limit, the current collection is closed and
                // the item starts a new one.
                if (actualMatrixSizeTotalInMB + actualMatrixSizeInMB >= totalBatchSizeToKafkaLimitInMB)
                {
                    list.Add(currentCollection);

                    currentCollection = new MeasurementMatrixCollection() { Items = new List<MeasurementMatrix>(1) { item } };
                    actualMatrixSizeTotalInMB = 0;
                }
                else
                {
                    currentCollection.Items.Add(item);
                }

                // Runs on both branches, so after a split the total equals the size of the item
                // that started the new collection.
                actualMatrixSizeTotalInMB += actualMatrixSizeInMB;
            }

            // Only closed collections are in the list; the collection still being filled when the
            // loop ends is not added. Empty input gives an empty list.
            return list;
        }
    }
}
