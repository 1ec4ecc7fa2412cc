/*
 * Exposes the notification store to the rest of the program by resolving a query or command object
 * for each call, filling in its inputs, running it and mapping the rows it yields into data-model
 * types. Most lookup reads share one pattern: they resolve a query by a type's full name, return
 * null if nothing is registered under that name, and otherwise map each row. Save inserts a
 * notification with its receivers. It then inserts one action row per action, tied to the
 * notification id that the insert returned. The other methods serve recipient lookup,
 * pending-instance processing, escalation, send counting and cleanup.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataLayer.Notifications;
    using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;
    using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries;
    using Braroro.Elvovia.TC.Libs.DataModels;
    using Braroro.Elvovia.TC.Libs.DataModels.Notifications;
    using Notification = Braroro.Elvovia.TC.Libs.DataModels.Notifications.Notification;

    public class NotificationProvider : INotificationProvider
    {
        /// <summary>
        /// Supplies every query and command object. The lookups pass a full type name as the key,
        /// which picks the concrete query behind the shared INotificationSelect interface.
        /// </summary>
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;

        public NotificationProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
        {
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        public IEnumerable<RecipientType> GetRecipientTypes()
        {
            // The key is the full name of the query class, so only a registration under that exact
            // name is found. When there is none, the method returns null rather than an empty
            // sequence.
            INotificationSelect query = this.dependencyResolver.Resolve<INotificationSelect>(typeof(GetRecipientTypes).FullName);
            if (query is null)
            {
                return null;
            }

            // The mapping sits inside Select, so each row is mapped only when the caller
            // enumerates the result, and again on every enumeration.
            return query.Execute().Select(x => this.mapper.Map<RecipientType>(x));
        }

        public IEnumerable<Sender> GetSenders()
        {
            INotificationSelect query = this.dependencyResolver.Resolve<INotificationSelect>(typeof(GetSenders).FullName);
            if (query is null)
            {
                return null;
            }

            return query.Execute().Select(x => this.mapper.Map<Sender>(x));
        }

        public IEnumerable<SenderType> GetSenderTypes()
        {
            INotificationSelect query = this.dependencyResolver.Resolve<INotificationSelect>(typeof(GetSenderTypes).FullName);
            if (query is null)
            {
                return null;
            }

            return query.Execute().Select(x => this.mapper.Map<SenderType>(x));
        }

        /// <summary>
        /// Builds each situation type with its sub-types attached by combining two lookups,
        /// matching each sub-type to its parent through SituationTypeId.
        /// </summary>
        public IEnumerable<SituationType> GetSituationTypes()
        {
            INotificationSelect querySituationType = this.dependencyResolver.Resolve<INotificationSelect>(typeof(GetSituationTypes).FullName);

            INotificationSelect querySubSituationType = this.dependencyResolver.Resolve<INotificationSelect>(typeof(GetSubSituationTypes).FullName);

            // Both queries must be registered. If either is missing, the whole result is null
            // rather than a list of types without sub-types.
            if (querySituationType is null || querySubSituationType is null)
            {
                return null;
            }

            var situationType = querySituationType.Execute().Select(x => this.mapper.Map<SituationType>(x));
            // The cast requires the sub-situation query to yield SubSituationTypeDto items; any
            // other sequence type throws InvalidCastException here.
            var subSituationType = (IEnumerable<SubSituationTypeDto>)querySubSituationType.Execute();

            // The mapped types are copied into a list because situationType is a deferred Select.
            // Enumerating it again would map fresh objects and lose the SubType set in the loop.
            List<SituationType> typeResult = new List<SituationType>();

            foreach (SituationType type in situationType)
            {
                // This is a deferred filter. For a type with Id 3, SubType yields only rows whose
                // SituationTypeId is 3, or an empty sequence when none match, and it is
                // re-evaluated each time SubType is enumerated.
                type.SubType = subSituationType
                    .Where(subType => subType.SituationTypeId == type.Id)
                    .Select(subType => new SubSituationType { Id = subType.Id, Name = subType.Name, Description = subType.Description });

                typeResult.Add(type);
            }

            return typeResult;
        }

        public IEnumerable<ActionLink> GetActions()
        {
            INotificationSelect query = this.dependencyResolver.Resolve<INotificationSelect>(typeof(GetActions).FullName);
            if (query is null)
            {
                return null;
            }

            return query.Execute().Select(x => this.mapper.Map<ActionLink>(x));
        }

        /// <summary>
        /// A null templateId reaches the query as DBNull, and the query then returns the actions of
        /// every template instead of one.
        /// </summary>
        public IEnumerable<ActionTemplate> GetActionsTemplate(int? templateId)
        {
            IGetActionsTemplate query = this.dependencyResolver.Resolve<IGetActionsTemplate>();
            query.TemplateId = templateId;

            if (query is null)
            {
                return null;
            }

            return query.Execute().Select(x => this.mapper.Map<ActionTemplate>(x));
        }

        public IEnumerable<Icon> GetIcons()
        {
            INotificationSelect query = this.dependencyResolver.Resolve<INotificationSelect>(typeof(GetIcons).FullName);
            if (query is null)
            {
                return null;
            }

            return query.Execute().Select(x => this.mapper.Map<Icon>(x));
        }

        public IEnumerable<NotificationTemplate> TemplateSelect(int situationType, int subSituationType)
        {
            ITemplateSelect query = this.dependencyResolver.Resolve<ITemplateSelect>();
            if (query is null)
            {
                return null;
            }

            query.SituationTypeId = situationType;
            query.SubSituationTypeId = subSituationType;

            return query.Execute().Select(x => this.mapper.Map<NotificationTemplate>(x));
        }

        public IEnumerable<NotificationTemplate> TemplateSelect(IEnumerable<int> templateIds)
        {
            ITemplateSelect query = this.dependencyResolver.Resolve<ITemplateSelect>();
            if (query is null)
            {
                return null;
            }

            // ToHashSet collapses duplicate ids, so ids 2, 2, 5 reach the query as the set {2, 5}.
            query.TemplateIds = templateIds.ToHashSet();

            return query.Execute().Select(x => this.mapper.Map<NotificationTemplate>(x));
        }

        /// <summary>
        /// Returns true when the notification insert yields no rows or when every action insert
        /// succeeded, and false if any action insert failed.
        /// </summary>
        public bool Save(Notification notification, IEnumerable<ActionInstance> actions, IEnumerable<int> receivers)
        {
            var isOk = true;
            var notificationId = 0;
            var actionIsOk = true;
            // Receivers are passed as a deferred Select, so each id becomes a
            // NotificationReceiversDto only when the insert command enumerates them. A null
            // receivers argument throws ArgumentNullException here.
            var result = this.dependencyResolver.Resolve<IInsertCommand<NotificationInsertDto>>()
                .ExecuteQuery(new NotificationInsertDto
                {
                    Notification = this.mapper.Map<NotificationDto>(notification),
                    Receivers = receivers.Select(
                        id => new NotificationReceiversDto
                        {
                            UserId = id,
                        }),
                });

            if (result.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in result.Rows)
                {
                    var notificationResult = this.mapper.Map<NotificationInsertResultDto>(row);

                    // Actions are inserted once per change of NotificationId between consecutive
                    // rows. Rows with ids 5, 5, 7 insert the action set for 5 and then again for
                    // 7, so repeated rows for one notification do not repeat the actions.
                    if (notificationId != notificationResult.NotificationId)
                    {
                        notificationId = notificationResult.NotificationId;

                        if (notificationId > 0 && actions != null)
                        {
                            foreach (var action in actions)
                            {
                                action.NotificationId = notificationId;

                                // Execute comes before && actionIsOk, so every remaining action is
                                // still inserted after an earlier failure, while any single false
                                // keeps actionIsOk false.
                                actionIsOk = this.dependencyResolver.Resolve<IInsertCommand<ActionInstanceDto>>().Execute(this.mapper.Map<ActionInstanceDto>(action)) && actionIsOk;
                            }
                        }
                    }
                }

                isOk = actionIsOk;
            }

            return isOk;
        }

        public IReadOnlyList<int> GetNotificationUserRecipients(Notification notification)
        {
            IGetNotificationUserRecipients query = this.dependencyResolver.Resolve<IGetNotificationUserRecipients>();
            query.Notification = notification;

            // Distinct drops repeated user ids, so 4, 4, 9 becomes 4, 9. ToList runs the query
            // before the method returns.
            return query.Execute().Select(d => d.UserId).Distinct().ToList();
        }

        public IReadOnlyList<int> GetNotificationEscalationUserRecipients(Notification notification)
        {
            IGetNotificationEscalationUserRecipients query = this.dependencyResolver.Resolve<IGetNotificationEscalationUserRecipients>();
            query.Notification = notification;

            return query.Execute().Select(d => d.UserId).Distinct().ToList();
        }

        public bool ExistNotification(string deduplicationKey)
        {
            var query = this.dependencyResolver.Resolve<IExistNotificationQuery>();
            query.DeduplicationKey = deduplicationKey;

            // First expects the stored procedure to return a row; an empty result throws
            // InvalidOperationException instead of reporting false.
            var result = query.Execute().First();

            return result.Exists;
        }

        public IReadOnlyList<NotificationInstance> GetPendingNotificationInstances(int retrieveXMin)
        {
            IPendingNotificationInstance query = this.dependencyResolver.Resolve<IPendingNotificationInstance>();
            // The argument is handed to the query's RetriveXMin property, and ToList below runs
            // the query at once.
            query.RetriveXMin = retrieveXMin;

            return query.Execute().ToList();
        }

        public bool IncrementSendCount(HashSet<int> instances)
        {
            return this.dependencyResolver.Resolve<ICommand<IncrementSendCountCmd>>().Execute(
                new IncrementSendCountCmd
                {
                    Instances = instances,
                });
        }

        public bool SetEscalated(HashSet<int> instances)
        {
            return this.dependencyResolver.Resolve<ICommand<SetEscalatedCmd>>().Execute(
                new SetEscalatedCmd
                {
                    Instances = instances,
                });
        }

        public string GetFullname(int userId)
        {
            var query = this.dependencyResolver.Resolve<IFullnameQuery>();
            query.UserId = userId;

            // Yields null when the user has no row, and the first name when several rows come
            // back.
            return query.Execute().Select(d => d.Fullname).FirstOrDefault();
        }

        public IReadOnlyList<NotificationData> GetNotificationData(HashSet<int> notificationIds)
        {
            var query = this.dependencyResolver.Resolve<INoficationDataQuery>();
            query.NotificationIds = notificationIds;

            return query.Execute().ToList();
        }

        public ILookup<int, Parameter> GetTemplateParameters(HashSet<int> templateIds)
        {
            var query = this.dependencyResolver.Resolve<ITemplateParametersQuery>();
            query.TemplateIds = templateIds;

            // Groups parameters by template id. Looking up a template that has no parameters
            // returns an empty sequence, not an error.
            return query.Execute().ToLookup(
                d => d.TemplateId,
                d => this.mapper.Map<Parameter>(d));
        }

        /// <summary>
        /// Hands the retention window, batch size and iteration cap to the cleanup command. Its
        /// result is discarded, so the caller is not told of a failure.
        /// </summary>
        public void CleanNotifications(int hoursToRetain, int batchSize, int nMaxIterations)
        {
            this.dependencyResolver.Resolve<ICommand<CleanNotificationCommandDto>>().Execute(
                new CleanNotificationCommandDto
                {
                    BatchSize = batchSize,
                    NMaxIterations = nMaxIterations,
                    HoursToRetain = hoursToRetain,
                });
        }
    }
}
