using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.Encryption;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Config;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Data;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Logic;
using Braroro.Elvovia.TC.Omnia.TattileAdapter.Tasks;
using System.Collections.Generic;
using TattileAdapter.Rest;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter
{
    public class DependencyFactory : DependencyFactoryBase<DependencyFactory>
    {
        protected DependencyFactory() : base()
        {
        }

        protected override void OnInitialize()
        {
            //config sections
            this.RegisterConfig<ITaskDiagnosticConfig, TaskDiagnosticConfig>();
            this.RegisterConfig<IOmniaMappingConfiguration, OmniaMappingConfiguration>();
            this.RegisterConfig<IOmniaServerRestClientConfig, OmniaServerRestClientConfig>();
            this.RegisterConfig<ICamerasConfig, CamerasConfig>();

            //Tasks
            this.RegisterService<TaskDiagnostic>();

            RegisterType<IOmniaServerRestClient, OmniaServerRestClient>();

            //Images
            RegisterType<IImageDownloader, ImageDownloader>();
            RegisterType<IImageProcessor, ImageProcessor>();
            RegisterType<IAESEncryption, AESEncryption>();
            RegisterType<Encryption.IAES, AES>();

            //TattileDataBase
            RegisterType<ITransitsDbRepository, TransitsDbRepository>();
            RegisterType<IDbContextFactory<TattileContext>, DbContextFactory>();

            // One shared map for the whole process: the diagnostic task keeps the detectors' last status in it.
            RegisterTypeAsSingleton<Dictionary<string, WellKnownDetectionUnitStatusType>>();
        }
    }
}
