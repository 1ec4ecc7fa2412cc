/*
 * Registers the VMS message part of the Mistic data layer. Most queries and commands are keyed by
 * an enum member's name, so one service type such as IQuery<VmsMessageDto> carries many
 * implementations and the caller picks one by key. The same key may appear under different service
 * types: QueueVu names both a select and an insert, and they do not clash because the service
 * types differ. The mapping and provider are singletons, and everything else uses RegisterType.
 */
using System.Collections.Generic;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Config;
using Braroro.Elvovia.TC.Libs.DataLayer.VmsMessages;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Abstractions;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages;

internal static class DependencyFactoryExtensions
{
	internal static IDependencyFactory UseDataLayerVmsMessages(this IDependencyFactory dependencyFactory)
	{
		// Mapping
		dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, VmsMessageMappings>(typeof(VmsMessageMappings).FullName);

		// Provider
		dependencyFactory.RegisterTypeAsSingleton<IVmsMessageProvider, VmsMessageProvider>(DataSourceType.Mistic.ToString());

		// Library Queries
		dependencyFactory.RegisterType<IQuery<VmsMessageDetailDto>, VmsMessageLibraryVuDetailSelect>(VmsMessageId.LibraryVuDetail.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageLibraryRecoverySelect>(VmsMessageId.LibraryRecovery.ToString());

		// Library Inserts
		dependencyFactory.RegisterType<IInsertCommand<VmsMessageDetailDto>, VmsMessageLibraryDetailInsert>(VmsMessageId.LibraryDetail.ToString());

		// Library Updates
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageLibraryUpdate>(VmsMessageLevel.Library.ToString());
		
		// Queue Queries
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageQueueVuSelect>(VmsMessageId.QueueVu.ToString());
		// Queue selects are keyed by VmsMessageId. Resolving IQuery<VmsMessageDto> with
		// QueuePreQueue yields VmsMessageQueuePreQueueSelect, and with QueuePreQueueQueue it
		// yields VmsMessageQueuePreQueueQueueSelect.
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageQueuePreQueueSelect>(VmsMessageId.QueuePreQueue.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageQueuePreQueueQueueSelect>(VmsMessageId.QueuePreQueueQueue.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageQueueDynamicContentSelect>(VmsMessageId.QueueDynamicContent.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageQueueRecoverySelect>(VmsMessageId.QueueRecovery.ToString());
		// Queue detail selects return VmsMessageDetailDto. QueueVuDetail here and the
		// QueueVuDetail update below share a key but not a service type.
		dependencyFactory.RegisterType<IQuery<VmsMessageDetailDto>, VmsMessageQueueVuDetailSelect>(VmsMessageId.QueueVuDetail.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDetailDto>, VmsMessageQueuePreQueueDetailSelect>(VmsMessageId.QueuePreQueueDetail.ToString());

		// Queue Inserts
		dependencyFactory.RegisterType<IInsertCommand<VmsMessageDto>, VmsMessageQueueInsert>(VmsMessageLevel.Queue.ToString());
		// These queue header inserts differ only by their VmsMessageId key. The QueueVu key here
		// matches the QueueVu select above, but under IInsertCommand instead of IQuery.
		dependencyFactory.RegisterType<IInsertCommand<VmsMessageDto>, VmsMessageQueueVuInsert>(VmsMessageId.QueueVu.ToString());
		dependencyFactory.RegisterType<IInsertCommand<VmsMessageDto>, VmsMessageQueueVuHeaderDetailInsert>(VmsMessageId.QueueVuHeaderDetail.ToString());
		dependencyFactory.RegisterType<IInsertCommand<VmsMessageDto>, VmsMessageQueueHeaderDefaultInsert>(VmsMessageId.QueueHeaderDefault.ToString());
		dependencyFactory.RegisterType<IInsertCommand<VmsMessageDto>, VmsMessageQueueHeaderDetailInsert>(VmsMessageId.QueueHeaderDetail.ToString());
		dependencyFactory.RegisterType<IInsertCommand<VmsMessageDto>, VmsMessageQueuePreQueueHeaderDefaultInsert>(VmsMessageId.QueuePreQueueHeaderDefault.ToString());
		dependencyFactory.RegisterType<IInsertCommand<VmsMessageDto>, VmsMessageQueuePreQueueHeaderDetailInsert>(VmsMessageId.QueuePreQueueHeaderDetail.ToString());
		// This is the only queue insert taking VmsMessageDetailDto, so it is resolved as
		// IInsertCommand<VmsMessageDetailDto> with the QueueDetail key.
		dependencyFactory.RegisterType<IInsertCommand<VmsMessageDetailDto>, VmsMessageQueueDetailInsert>(VmsMessageId.QueueDetail.ToString());

		// Queue Updates
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageQueueUpdate>(VmsMessageLevel.Queue.ToString());
		// The key is two enum names joined with no separator: VmsMessageType.Queue and
		// VmsMessageCommandType.UpdateExpiry give "QueueUpdateExpiry". A caller must build the
		// same concatenation to resolve this command.
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageQueueUpdateExpiry>(VmsMessageType.Queue.ToString() + VmsMessageCommandType.UpdateExpiry.ToString());
		// This update is keyed by QueuePreQueueQueueUpdateExpiry, which is distinct from the
		// QueuePreQueueUpdateExpiry key used for VmsMessageQueueUpdateScenarioExpiry below.
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageQueuePreQueueUpdateExpiry>(VmsMessageId.QueuePreQueueQueueUpdateExpiry.ToString());
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageQueueVuDetailUpdate>(VmsMessageId.QueueVuDetail.ToString());
		// Locking, unlocking and authorization status changes on queue VU messages are three
		// separate commands, each chosen by its own VmsMessageId key.
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageQueueVuUpdateLocked>(VmsMessageId.QueueVuUpdateLocked.ToString());
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageQueueVuUpdateUnLocked>(VmsMessageId.QueueVuUpdateUnLocked.ToString());
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageQueueVuUpdateAuthStatus>(VmsMessageId.QueueVuUpdateAuthStatus.ToString());
		// VmsMessageQueueUpdateScenarioExpiry is reached through the QueuePreQueueUpdateExpiry
		// key, not through a Scenario key.
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageQueueUpdateScenarioExpiry>(VmsMessageId.QueuePreQueueUpdateExpiry.ToString());

		// Scenario Queries
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageScenarioSelect>(VmsMessageId.Scenario.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageScenarioPeriodsSelect>(VmsMessageId.ScenarioPeriod.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageScenarioPanelsSelect>(VmsMessageId.ScenarioPanel.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageScenarioRecoverySelect>(VmsMessageId.ScenarioRecovery.ToString());
		// Scenario default and detail selects return VmsMessageDetailDto. The ScenarioDefault and
		// ScenarioDetail keys are reused below for inserts of VmsMessageDetailDto and for updates
		// of VmsMessageDto.
		dependencyFactory.RegisterType<IQuery<VmsMessageDetailDto>, VmsMessageScenarioVuDefaultSelect>(VmsMessageId.ScenarioVuDefault.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDetailDto>, VmsMessageScenarioDefaultSelect>(VmsMessageId.ScenarioDefault.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDetailDto>, VmsMessageScenarioVuDetailSelect>(VmsMessageId.ScenarioVuDetail.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDetailDto>, VmsMessageScenarioDetailSelect>(VmsMessageId.ScenarioDetail.ToString());

		// Scenario Inserts
		dependencyFactory.RegisterType<IInsertCommand<VmsMessageDetailDto>, VmsMessageScenarioDefaultInsert>(VmsMessageId.ScenarioDefault.ToString());
		dependencyFactory.RegisterType<IInsertCommand<VmsMessageDetailDto>, VmsMessageScenarioDetailInsert>(VmsMessageId.ScenarioDetail.ToString());

		// Scenario Updates
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageScenarioUpdate>(VmsMessageLevel.Scenario.ToString());
		// This key is also a concatenation: VmsMessageType.Vu plus UpdateExpiry gives
		// "VuUpdateExpiry". That key selects the scenario expiry update, even though its type part
		// is Vu.
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageScenarioUpdateExpiry>(VmsMessageType.Vu.ToString() + VmsMessageCommandType.UpdateExpiry.ToString());
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageScenarioDefaultUpdate>(VmsMessageId.ScenarioDefault.ToString());
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageScenarioDetailUpdate>(VmsMessageId.ScenarioDetail.ToString());

		// Status Queries
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageStatusRecoverySelect>(VmsMessageId.StatusRecovery.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDetailDto>, VmsMessageStatusDetailSelect>(VmsMessageId.StatusDetail.ToString());

		// Catalogue Updates
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageStatusUpdate>(VmsMessageId.Status.ToString());
		// PanelInsert is registered without a name key, as the only ICommand<PanelStatus> here. It
		// sends a panel's module statuses to a stored procedure as one table-valued parameter.
		dependencyFactory.RegisterType<ICommand<PanelStatus>, PanelInsert>();

		// Proposal
		dependencyFactory.RegisterType<IUpdateCommand<VmsMessageDto>, VmsMessageProposalVuUpdate>(VmsMessageId.Proposal.ToString());
		// The proposal reads are a VU select, a VU detail select and a recovery select, each under
		// its own VmsMessageId key. The Proposal key above names the update command.
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageProposalVuSelect>(VmsMessageId.ProposalVu.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDetailDto>, VmsMessageProposalVuDetailSelect>(VmsMessageId.ProposalVuDetail.ToString());
		dependencyFactory.RegisterType<IQuery<VmsMessageDto>, VmsMessageProposalRecoverySelect>(VmsMessageId.ProposalRecovery.ToString());

		//Message Expirations
		dependencyFactory.RegisterType<IQuery<MessageExpirationInfo>, MessageExpirationInfosSelect>();

		//Font
		dependencyFactory.RegisterType<IQuery<VmsMessageFontDto>, VmsMessageFontSelect>();
		// Both font queries and the expiration query are registered without a name key, with one
		// implementation per service type.
		dependencyFactory.RegisterType<IQuery<VmsMessageFontCharDecoderDto>, VmsMessageFontCharDecoderSelect>();

		// Return
		return dependencyFactory;
	}
}
