using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Config;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Data;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Managers;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Mapping;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Measuring;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;
using DataPersistence = Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed
{
    public class DependencyFactory : DependencyFactoryBase<DependencyFactory>
    {
        protected DependencyFactory() : base()
        {
        }

        protected override void OnInitialize()
        {
            this.RegisterConfig<ITomTomConfig, TomTomConfig>();

            this.RegisterService<TaskMeasurement>();

            RegisterType<IMeasureManager, MeasureManager>();
            RegisterType<IMessageManager, MessageManager>();
            RegisterType<IArcManager, ArcManager>();

            // Readings kept in SQLite (ConnectionStrings.DefaultConnection of appsettings.json).
            RegisterType<IDbContextFactory<MeasureDbContext>, MeasureDbContextFactory>();
            RegisterType<DataPersistence.IRepository<TomTomMeasure>, MeasureRepository<TomTomMeasure>>();

            RegisterTypeAsSingleton<IMapperConfig, MeasureMappings>(nameof(MeasureMappings));
        }
    }
}
