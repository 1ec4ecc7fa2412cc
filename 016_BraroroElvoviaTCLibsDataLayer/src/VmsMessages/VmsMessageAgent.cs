/*
 * Gives one entry point to VMS message storage spread over every registered message provider.
 * Reads by message type, optionally narrowed by source type, concatenate all providers' rows into
 * a list built at call time. Inserts and updates go to every provider and report success only when
 * each one does, using Min over bools. Queueing a message for a panel is the exception: it goes to
 * the first provider alone and hands back its DataTable.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.VmsMessages
{
    public class VmsMessageAgent : IVmsMessageAgent
    {
        private readonly IDataProviderManager providerManager;

        public VmsMessageAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <summary>
        /// Uses SelectManySafe from the shared extensions instead of plain SelectMany, unlike the
        /// other reads in this class. The list is built here.
        /// </summary>
        public IReadOnlyList<MessageExpirationInfo> SelectMessageExpirationInfos()
        {
            return providerManager
                .GetProviders<IVmsMessageProvider>()
                .SelectManySafe(p => p.SelectMessageExpirationInfos())
                .ToList();
        }

        /// <summary>
        /// Every provider gets the same type and parameters. Rows are appended in provider order,
        /// so with providers A and B the list holds all of A's messages, then all of B's.
        /// </summary>
        public IEnumerable<VmsMessage> Select(VmsMessageType vmsMessageType, VmsMessageParameters parameters)
        {
            return providerManager
                .GetProviders<IVmsMessageProvider>()
                .SelectMany(p => p.Select(vmsMessageType, parameters))
                .ToList();
        }

        /// <summary>
        /// Same merge as the two-argument overload, with the source type passed through to each
        /// provider.
        /// </summary>
        public IEnumerable<VmsMessage> Select(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType,
            VmsMessageParameters parameters)
        {
            return providerManager
                .GetProviders<IVmsMessageProvider>()
                .SelectMany(p => p.Select(vmsMessageType, vmsMessageSourceType, parameters))
                .ToList();
        }

        /// <summary>
        /// Returns detail rows rather than message rows, merged from all providers in order.
        /// </summary>
        public IEnumerable<VmsMessageDetail> SelectDetail(VmsMessageType vmsMessageType, VmsMessageParameters
            parameters)
        {
            return providerManager
                .GetProviders<IVmsMessageProvider>()
                .SelectMany(p => p.SelectDetail(vmsMessageType, parameters))
                .ToList();
        }

        public IEnumerable<VmsMessageDetail> SelectDetail(VmsMessageType vmsMessageType,
            VmsMessageSourceType vmsMessageSourceType, VmsMessageParameters parameters)
        {
            return providerManager
                .GetProviders<IVmsMessageProvider>()
                .SelectMany(p => p.SelectDetail(vmsMessageType, vmsMessageSourceType, parameters))
                .ToList();
        }

        /// <summary>
        /// Font and char decoder tables are merged the same way. An empty list means no provider
        /// returned any row.
        /// </summary>
        public IEnumerable<VmsMessageFont> SelectFont()
        {
            return providerManager
                .GetProviders<IVmsMessageProvider>()
                .SelectMany(p => p.SelectFont())
                .ToList();
        }

        public IEnumerable<VmsMessageFontCharDecoder> SelectFontCharDecoder()
        {
            return providerManager
                .GetProviders<IVmsMessageProvider>()
                .SelectMany(p => p.SelectFontCharDecoder())
                .ToList();
        }

        /// <summary>
        /// Takes Min over the providers' bools, so it is true only when every insert succeeded; for
        /// example, true and false gives false. Every provider still runs, and with none registered
        /// Min throws InvalidOperationException.
        /// </summary>
        public bool Insert(VmsMessageType vmsMessageType, VmsMessage value)
        {
            return providerManager.GetProviders<IVmsMessageProvider>().Min(p => p.Insert(vmsMessageType, value));
        }

        public bool Insert(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessage value)
        {
            return providerManager.GetProviders<IVmsMessageProvider>()
                .Min(p => p.Insert(vmsMessageType, vmsMessageSourceType, value));
        }

        public bool InsertDetail(VmsMessageType vmsMessageType, VmsMessageDetail value)
        {
            return providerManager.GetProviders<IVmsMessageProvider>().Min(p => p.InsertDetail(vmsMessageType, value));
        }

        public bool InsertDetail(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType,
            VmsMessageDetail value)
        {
            return providerManager.GetProviders<IVmsMessageProvider>()
                .Min(p => p.InsertDetail(vmsMessageType, vmsMessageSourceType, value));
        }

        /// <summary>
        /// Only the first provider in the manager's order is used. With no provider, the ?.
        /// operator makes the result null instead of calling anything.
        /// </summary>
        public DataTable InsertMessageInVuQueue(PanelStatus panelStatus)
        {
            return providerManager.GetProviders<IVmsMessageProvider>()
                .FirstOrDefault()?.InsertMessageInVuQueue(panelStatus);
        }

        /// <summary>
        /// The four Update overloads differ only in which of source type and command type they pass
        /// on. Each combines provider results with Min, as Insert does.
        /// </summary>
        public bool Update(VmsMessageType vmsMessageType, VmsMessage value)
        {
            return providerManager.GetProviders<IVmsMessageProvider>().Min(p => p.Update(vmsMessageType, value));
        }

        public bool Update(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType,
            VmsMessage value)
        {
            return providerManager.GetProviders<IVmsMessageProvider>()
                .Min(p => p.Update(vmsMessageType, vmsMessageSourceType, value));
        }

        public bool Update(VmsMessageType vmsMessageType, VmsMessageCommandType vmsMessageCommandType,
            VmsMessage value)
        {
            return providerManager.GetProviders<IVmsMessageProvider>()
                .Min(p => p.Update(vmsMessageType, vmsMessageCommandType, value));
        }

        public bool Update(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType,
            VmsMessageCommandType vmsMessageCommandType, VmsMessage value)
        {
            return providerManager.GetProviders<IVmsMessageProvider>().Min(p =>
                p.Update(vmsMessageType, vmsMessageSourceType, vmsMessageCommandType, value));
        }
    }
}
