/*
 * Declares the same measurement query as IMeasurementStationsMeasuresAgent, here in the Omnia
 * namespace.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.MeasurementStationsMeasures
{
  public interface IMeasurementStationsMeasuresProvider
  {
    List<Measurement> GetMeasurements(int measurementStationId, DateTime fromTime, DateTime toTime);
  }
}
