/*
 * Declares a single query returning one station's measurements between two times as a list.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.MeasurementStationsMeasures
{
  public interface IMeasurementStationsMeasuresAgent
  {
    List<Measurement> GetMeasurements(int measurementStationId, DateTime fromTime, DateTime toTime);
  }
}
