/*
 * Registers the service's configuration sections, its three timer-driven tasks, the measure
 * repository, the database context factory and a shared status dictionary with the dependency
 * container during initialization. Anything that resolves these types, such as the tasks'
 * constructors, gets what is registered here.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Abstractions.Data;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Config;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Data;
using Braroro.Elvovia.TC.Omnia.MVDSAdapter.Tasks;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter
{
  public class DependencyFactory : DependencyFactoryBase<DependencyFactory>
  {
    protected DependencyFactory() : base()
    {

    }
    protected override void OnInitialize()
    {
      //config sections
      this.RegisterConfig<ITaskMeasurementConfig, TaskMeasurementConfig>();
      this.RegisterConfig<ITaskDiagnosticConfig, TaskDiagnosticConfig>();
      this.RegisterConfig<ITaskAlarmConfig, TaskAlarmConfig>();

      //Tasks
      this.RegisterService<TaskMeasurement>();
      this.RegisterService<TaskDiagnostic>();
      this.RegisterService<TaskAlarm>();

      //MVDSDataBase
      RegisterType<IMarksmanMeasureDbRepository, MarksmanMeasureDbRepository>();
      RegisterType<IDbContextFactory<MVDSContext>, DbContextFactory>();

      // Registered as a singleton, so every component that resolves this dictionary shares the
      // same instance.
      RegisterTypeAsSingleton<Dictionary<string, WellKnownDetectionUnitStatusType>>();
    }
  }
}
