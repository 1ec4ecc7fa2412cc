/*
 * One asset's row in a MeasurementMatrix: a value per sample type index, and accuracies left empty
 * when the matrix holds one shared accuracy.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class MeasurementMatrixRow
    {
        public List<double?> Values { get; set; } = new List<double?>();

        public List<int?> Accuracies { get; set; } = new List<int?>();
    }
}
