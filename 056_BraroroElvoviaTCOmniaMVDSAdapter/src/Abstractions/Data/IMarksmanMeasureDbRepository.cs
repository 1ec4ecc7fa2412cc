using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Abstractions.Data
{
  /// <summary>
  /// The MVDS database: the Marksman measures of the detectors and the results worked out from
  /// them.
  /// </summary>
  public interface IMarksmanMeasureDbRepository
  {
    IRepository<MarksmanResult> DetectionUnitAndDetectorStatus { get; }

    /// <summary>
    /// The measures not yet processed of the given detectors (detector asset Ids), oldest first.
    /// </summary>
    List<MarksmanMeasure> SelectLatestUnprocessed(List<int> detectorIds);

    /// <summary>
    /// The measures of one detector taken from <paramref name="from"/> to <paramref name="to"/>,
    /// both included.
    /// </summary>
    List<MarksmanMeasure> GetMarksmanMeasures(string detectorHWId, DateTime from, DateTime to);

    void SetMarksmanMeasureProccessed(int id);
  }
}
