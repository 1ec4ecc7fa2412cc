/*
 * Registers the Omnia notification data layer with the dependency factory: a mapping config,
 * lookup queries, insert and update commands, and the notification provider. Most registrations
 * are unkeyed. The INotificationSelect lookups share one interface and are told apart by a name
 * key. The factory is returned so that setup calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Notifications;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries;
using Braroro.Elvovia.TC.Libs.DataModels.Notifications;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications
{
    static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerNotifications(this IDependencyFactory dependencyFactory)
        {
            // Registered with RegisterTypeAsSingleton, like the provider below, while the other
            // entries use RegisterType.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, NotificationMappings>(typeof(NotificationMappings).FullName);
            // Each INotificationSelect implementation is keyed by its own full type name, so a
            // caller must resolve it by that name to get that specific lookup.
            dependencyFactory.RegisterType<INotificationSelect, GetRecipientTypes>(typeof(GetRecipientTypes).FullName);
            dependencyFactory.RegisterType<INotificationSelect, GetSenderTypes>(typeof(GetSenderTypes).FullName);
            dependencyFactory.RegisterType<INotificationSelect, GetSituationTypes>(typeof(GetSituationTypes).FullName);
            dependencyFactory.RegisterType<INotificationSelect, GetSubSituationTypes>(typeof(GetSubSituationTypes).FullName);
            dependencyFactory.RegisterType<INotificationSelect, GetActions>(typeof(GetActions).FullName);
            // Registered without a key, unlike GetActions above.
            dependencyFactory.RegisterType<IGetActionsTemplate, GetActionsTemplate>();
            dependencyFactory.RegisterType<INotificationSelect, GetIcons>(typeof(GetIcons).FullName);
            dependencyFactory.RegisterType<ITemplateSelect, TemplateSelect>();
            dependencyFactory.RegisterType<IInsertCommand<NotificationInsertDto>, NotificationInsert>();
            dependencyFactory.RegisterType<IInsertCommand<ActionInstanceDto>, ActionInstanceInsert>();
            // Keyed by the fixed name "Omnia" rather than a type name.
            dependencyFactory.RegisterTypeAsSingleton<INotificationProvider, NotificationProvider>("Omnia");
            dependencyFactory.RegisterType<IGetNotificationUserRecipients, GetNotificationUserRecipients>();
            dependencyFactory.RegisterType<IGetNotificationEscalationUserRecipients, GetNotificationEscalationUserRecipients>();
            // GetPendingNotificationInstances is registered again below under
            // IPendingNotificationInstance, so either interface resolves to this class.
            dependencyFactory.RegisterType<IQuery<NotificationInstance>, GetPendingNotificationInstances>();
            dependencyFactory.RegisterType<INoficationDataQuery, GetNotificationData>();
            dependencyFactory.RegisterType<IExistNotificationQuery, ExistNotificationQuery>();
            dependencyFactory.RegisterType<IFullnameQuery, FullnameQuery>();
            dependencyFactory.RegisterType<IPendingNotificationInstance, GetPendingNotificationInstances>();
            // Command handlers are resolved through ICommand of their payload type, for example
            // ICommand<IncrementSendCountCmd> for the handler in this folder.
            dependencyFactory.RegisterType<ICommand<IncrementSendCountCmd>, IncrementSendCountCmdHandler>();
            dependencyFactory.RegisterType<ICommand<SetEscalatedCmd>, SetEscalatedCmdHandler>();
            dependencyFactory.RegisterType<ITemplateParametersQuery, TemplateParametersQuery>();
            dependencyFactory.RegisterType<ICommand<CleanNotificationCommandDto>, CleanNotificationCommand>();
            return dependencyFactory;
        }
    }
}
