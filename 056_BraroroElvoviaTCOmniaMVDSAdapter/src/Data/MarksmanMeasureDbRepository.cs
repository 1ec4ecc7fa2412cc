/*
 * Reads and flags Marksman measures, taking a new context from the factory in each method and
 * disposing it when the method returns. The status repository it exposes shares the same factory,
 * so every call there also works on a context of its own.
 */
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Abstractions.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Data
{
  public class MarksmanMeasureDbRepository : IMarksmanMeasureDbRepository
  {
    private readonly IDbContextFactory<MVDSContext> contextFactory;

    public MarksmanMeasureDbRepository(IDbContextFactory<MVDSContext> contextFactory)
    {
      this.contextFactory = contextFactory ?? throw new ArgumentNullException(nameof(contextFactory));
      DetectionUnitAndDetectorStatus = new Repository<MarksmanResult>(contextFactory);
    }

    public IRepository<MarksmanResult> DetectionUnitAndDetectorStatus { get; }

    public List<MarksmanMeasure> SelectLatestUnprocessed(List<int> detectorIds)
    {
      // DetectorHWId is a string, so ids are matched as text: ids 7 and 12 become "7" and "12". EF
      // Core turns Contains on the list into an IN filter.
      var hwIds = detectorIds.Select(id => id.ToString()).ToList();
      using var context = contextFactory.GetDbContext();
      // Oldest first, so callers handle the measures in the order they were taken.
      return context.MarksmanMeasures.Where(m => !m.Processed && hwIds.Contains(m.DetectorHWId)).OrderBy(m => m.Timestamp).ToList();
    }

    public List<MarksmanMeasure> GetMarksmanMeasures(string detectorHWId, DateTime from, DateTime to)
    {
      using var context = contextFactory.GetDbContext();
      // Both bounds are inclusive, so a measure stamped exactly at from is returned;
      // TaskMeasurement filters it out again to get a half-open period.
      return context.MarksmanMeasures.Where(m => m.DetectorHWId == detectorHWId && m.Timestamp >= from && m.Timestamp <= to).ToList();
    }

    public void SetMarksmanMeasureProccessed(int id)
    {
      using var context = contextFactory.GetDbContext();
      // ExecuteUpdate sets the flag in the database without loading the row; an unknown id updates
      // no rows and does not throw.
      context.MarksmanMeasures.Where(m => m.Id == id).ExecuteUpdate(s => s.SetProperty(m => m.Processed, true));
    }
  }
}
