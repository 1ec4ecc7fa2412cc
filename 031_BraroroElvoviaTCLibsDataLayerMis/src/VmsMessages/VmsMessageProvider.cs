/*
 * Turns VMS message reads and writes into calls on query and command objects that are looked up by
 * name from the dependency resolver at call time, so one provider serves many message kinds. Each
 * method builds a registration key from the names of the enum values it receives and resolves the
 * matching query or command. Selects hand the caller's parameters to the query through the Execute
 * callback and map the DTO result into a list of domain objects. Inserts and updates map the
 * domain object to a DTO first and then execute the command. No state is kept between calls apart
 * from the three injected collaborators.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.VmsMessages;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    /// <summary>
    /// Implements <see cref="IVmsMessageProvider"/> to expose a way to access information about VmsMessage.
    /// </summary>
    public class VmsMessageProvider : IVmsMessageProvider
    {
        /// <summary>
        /// Converts in both directions: domain objects to DTOs before inserts and updates, and DTO
        /// query results into domain lists after selects.
        /// </summary>
        private readonly IMapperResolver mapper;
        /// <summary>
        /// The one query injected directly instead of resolved by key; only
        /// SelectMessageExpirationInfos uses it.
        /// </summary>
        private readonly IQuery<MessageExpirationInfo> msgExpirationInfosQuery;
        /// <summary>
        /// Consulted on every call, so which SQL runs depends entirely on the keyed registrations
        /// it holds.
        /// </summary>
        private readonly IDependencyResolver dependencyResolver;

        /// <summary>
        /// Initializes a new instance of the <see cref="VmsMessageProvider"/> class.
        /// </summary>
        /// <param name="mapper">Defines a contract that converts an object of one type to another.</param>
        /// <param name="msgExpirationInfosQuery">Defines a query class.</param>
        /// <param name="dependencyResolver">Defines an interface to retrieve registered instances.</param>
        public VmsMessageProvider(IMapperResolver mapper, IQuery<MessageExpirationInfo> msgExpirationInfosQuery, IDependencyResolver dependencyResolver)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.msgExpirationInfosQuery = msgExpirationInfosQuery;
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

        /// <inheritdoc/>
        public IReadOnlyList<MessageExpirationInfo> SelectMessageExpirationInfos()
        {
            // ToList runs the query and copies all rows into a list before returning, so callers
            // never get a lazy sequence and each call queries again.
            return this.msgExpirationInfosQuery.Execute().ToList();
        }

        /// <inheritdoc/>
        public IEnumerable<VmsMessage> Select(VmsMessageType vmsMessageType, VmsMessageParameters parameters)
        {
            // The key is the enum member name alone; a value with no defined member turns into its
            // number instead, so 7 gives the key "7", which would then need a registration under
            // that string.
            var query = this.dependencyResolver.Resolve<IQuery<VmsMessageDto>>(vmsMessageType.ToString());
            // The callback receives the query object and casts it to IVmsMessageSelect; a
            // registration that does not implement that interface fails with an
            // InvalidCastException when the callback runs.
            var queryResult = query.Execute(q =>
            {
                ((IVmsMessageSelect)q).Parameters = parameters;
            });

            // The whole DTO result is mapped at once into a new list of domain messages.
            return this.mapper.Map<List<VmsMessage>>(queryResult);
        }

        /// <inheritdoc/>
        public IEnumerable<VmsMessage> Select(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessageParameters parameters)
        {
            // Names are joined with no separator: a type named A and a source named B resolve the
            // registration "AB".
            var commandName = $"{vmsMessageType}{vmsMessageSourceType}";
            var query = this.dependencyResolver.Resolve<IQuery<VmsMessageDto>>(commandName);
            var queryResult = query.Execute(q =>
            {
                ((IVmsMessageSelect)q).Parameters = parameters;
            });

            return this.mapper.Map<List<VmsMessage>>(queryResult);
        }

        /// <inheritdoc/>
        public IEnumerable<VmsMessageDetail> SelectDetail(VmsMessageType vmsMessageType, VmsMessageParameters parameters)
        {
            // Same lookup as Select, but among the detail DTO registrations, so one key can name
            // both a header query and a detail query.
            var query = this.dependencyResolver.Resolve<IQuery<VmsMessageDetailDto>>(vmsMessageType.ToString());
            var queryResult = query.Execute(p =>
            {
               ((IVmsMessageSelect)p).Parameters = parameters;
            });

            return this.mapper.Map<List<VmsMessageDetail>>(queryResult);
        }

        /// <inheritdoc/>
        public IEnumerable<VmsMessageDetail> SelectDetail(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessageParameters parameters)
        {
            var commandName = $"{vmsMessageType}{vmsMessageSourceType}";
            var query = this.dependencyResolver.Resolve<IQuery<VmsMessageDetailDto>>(commandName);
            var queryResult = query.Execute(p =>
            {
                ((IVmsMessageSelect)p).Parameters = parameters;
            });

            return this.mapper.Map<List<VmsMessageDetail>>(queryResult);
        }

        /// <inheritdoc/>
        public IEnumerable<VmsMessageFont> SelectFont()
        {
            // No key is given, so the unnamed registration of the font query is used.
            var query = this.dependencyResolver.Resolve<IQuery<VmsMessageFontDto>>();
            // Parameters is set to null; the resolved query must still implement IVmsMessageSelect
            // for the cast to succeed.
            var queryResult = query.Execute(p =>
            {
                ((IVmsMessageSelect)p).Parameters = null;
            });

            return this.mapper.Map<List<VmsMessageFont>>(queryResult);
        }

        /// <inheritdoc/>
        public IEnumerable<VmsMessageFontCharDecoder> SelectFontCharDecoder()
        {
            // Same pattern as SelectFont: unnamed registration, null parameters.
            var query = this.dependencyResolver.Resolve<IQuery<VmsMessageFontCharDecoderDto>>();
            var queryResult = query.Execute(p =>
            {
                ((IVmsMessageSelect)p).Parameters = null;
            });

            return this.mapper.Map<List<VmsMessageFontCharDecoder>>(queryResult);
        }

        /// <inheritdoc/>
        public bool Insert(VmsMessageType vmsMessageType, VmsMessage value)
        {
            // Interpolating a single enum gives the same key as ToString, matching the keys used
            // by the one-argument Select overload.
            var insertCommandName = $"{vmsMessageType}";
            var executor = this.dependencyResolver.Resolve<IInsertCommand<VmsMessageDto>>(insertCommandName);
            // The value is mapped to a DTO before the command runs, and the command's bool result
            // is returned unchanged.
            var dto = this.mapper.Map<VmsMessageDto>(value);
            return executor.Execute(dto);
        }

        /// <inheritdoc/>
        public bool Insert(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessage value)
        {
            var insertCommandName = $"{vmsMessageType}{vmsMessageSourceType}";
            var executor = this.dependencyResolver.Resolve<IInsertCommand<VmsMessageDto>>(insertCommandName);
            var dto = this.mapper.Map<VmsMessageDto>(value);
            return executor.Execute(dto);
        }

        /// <inheritdoc/>
        public bool InsertDetail(VmsMessageType vmsMessageType, VmsMessageDetail value)
        {
            var insertCommandName = $"{vmsMessageType}";
            var executor = this.dependencyResolver.Resolve<IInsertCommand<VmsMessageDetailDto>>(insertCommandName);
            var dto = this.mapper.Map<VmsMessageDetailDto>(value);
            return executor.Execute(dto);
        }

        /// <inheritdoc/>
        public bool InsertDetail(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessageDetail value)
        {
            // Detail inserts have their own registrations under the same type-plus-source key.
            var insertCommandName = $"{vmsMessageType}{vmsMessageSourceType}";
            var executor = this.dependencyResolver.Resolve<IInsertCommand<VmsMessageDetailDto>>(insertCommandName);
            var dto = this.mapper.Map<VmsMessageDetailDto>(value);
            return executor.Execute(dto);
        }

        /// <inheritdoc/>
        public DataTable InsertMessageInVuQueue(PanelStatus value)
        {
            // Resolved without a key and run through ExecuteQuery, so the caller gets back a table
            // of rows from the command instead of a bool.
            var executor = this.dependencyResolver.Resolve<ICommand<PanelStatus>>();
            return executor.ExecuteQuery(value);
        }

        /// <inheritdoc/>
        public bool Update(VmsMessageType vmsMessageType, VmsMessage value)
        {
            var updateCommandName = $"{vmsMessageType}";
            var executor = this.dependencyResolver.Resolve<IUpdateCommand<VmsMessageDto>>(updateCommandName);
            var dto = this.mapper.Map<VmsMessageDto>(value);
            return executor.Execute(dto);
        }

        /// <inheritdoc/>
        public bool Update(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessage value)
        {
            var updateCommandName = $"{vmsMessageType}{vmsMessageSourceType}";
            var executor = this.dependencyResolver.Resolve<IUpdateCommand<VmsMessageDto>>(updateCommandName);
            var dto = this.mapper.Map<VmsMessageDto>(value);
            return executor.Execute(dto);
        }

        /// <inheritdoc/>
        public bool Update(VmsMessageType vmsMessageType, VmsMessageCommandType vmsMessageCommandType, VmsMessage value)
        {
            // Joined the same way as the source overloads; if a source name and a command name
            // were equal, both overloads would resolve the same command.
            var updateCommandName = $"{vmsMessageType}{vmsMessageCommandType}";
            var executor = this.dependencyResolver.Resolve<IUpdateCommand<VmsMessageDto>>(updateCommandName);
            var dto = this.mapper.Map<VmsMessageDto>(value);
            return executor.Execute(dto);
        }

        /// <inheritdoc/>
        public bool Update(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessageCommandType vmsMessageCommandType, VmsMessage value)
        {
            // The order is always type, then source, then command: names A, B and C give "ABC".
            var updateCommandName = $"{vmsMessageType}{vmsMessageSourceType}{vmsMessageCommandType}";
            var executor = this.dependencyResolver.Resolve<IUpdateCommand<VmsMessageDto>>(updateCommandName);
            var dto = this.mapper.Map<VmsMessageDto>(value);
            return executor.Execute(dto);
        }
    }
}
