/*
 * Passes command requests from the data lake to OMNIA over the IPC and returns their acks.
 * ExecuteAsync registers this process on the IPC, starts a 100 ms timer and subscribes OnCommands
 * to the incoming queue. OnCommands builds each command's bytes with ToByteArray and sends them to
 * the OMNIA process, publishing a KO ack itself only when a command cannot be built or sent. Acks
 * for commands that did go out arrive later as IPC feedback, which OnTimerElapsed drains and
 * forwards. Both paths publish through SendAck.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Config;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.PubSub;
using Braroro.Italia.TC.Libs.OmniaTcp;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Services
{
    /// <summary>
    /// Takes the controller commands from IncomingQueue, sends each to OMNIA over its IPC and
    /// publishes to OutcomingQueue the ack OMNIA answers, or a failed ack for a command that cannot
    /// be sent.
    /// </summary>
    internal class CommandActivationService : HostedServiceBase
    {
        /// <summary>
        /// Name this process registers under on the IPC; OmniaProcess is the addressee of every
        /// command sent.
        /// </summary>
        private const string ProcessName = "DataLakeAdapter";
        private const string OmniaProcess = "OMNIA";

        private readonly IServiceConfig config;
        private readonly IEvdavelBroker messageBroker;
        private readonly IIPC ipc;
        private readonly IStatusMap statusMap;
        private readonly IJsonSerializer jsonSerializer;

        public CommandActivationService(IServiceConfig config, IEvdavelBroker messageBroker, IIPC ipc, IStatusMap statusMap, IJsonSerializer jsonSerializer)
        {
            this.config = config ?? throw new ArgumentNullException(nameof(config));
            this.messageBroker = messageBroker ?? throw new ArgumentNullException(nameof(messageBroker));
            this.ipc = ipc ?? throw new ArgumentNullException(nameof(ipc));
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
            this.jsonSerializer = jsonSerializer ?? throw new ArgumentNullException(nameof(jsonSerializer));
        }

        protected override Task ExecuteAsync(CancellationToken cancellationToken)
        {
            // When disabled, none of the IPC registration, the timer or the subscription happens,
            // so no command is read and no ack is published.
            if (!config.Enabled)
            {
                Logger.Info("CommandActivationService is not enabled");
                return Task.CompletedTask;
            }

            // A non-zero result is only logged; the timer and the subscription still start, so
            // commands keep being attempted.
            if (ipc.Init_SPX(ProcessName) != 0)
            {
                Logger.Error(ipc.GetError_SPX());
            }

            // The acks OMNIA answers are read on the timer.
            StartTimer(new TimerOptions { Unit = TimeUnit.Millisecond, Interval = 100 });
            messageBroker.Subscribe(config.IncomingQueue, OnCommands);
            return Task.CompletedTask;
        }

        public override async Task StopAsync(CancellationToken cancellationToken)
        {
            await base.StopAsync(cancellationToken);
            ipc.Close_SPX();
        }

        private void OnCommands(object sender, EvdavelMessageEventArgs e)
        {
            // Each command has its own try block, so one that fails to build or send still lets
            // the rest of the collection go out.
            foreach (var command in ((CommandActivationCollection)e.Message).CommandActivations)
            {
                try
                {
                    var data = command.ToByteArray(statusMap);
                    // A negative result means the bytes never left, so a KO ack with the COMM_ERR
                    // status message is published at once. On success no ack is published here;
                    // OMNIA's own feedback is forwarded later by OnTimerElapsed.
                    if (ipc.SendData(data, data.Length, OmniaProcess) < 0)
                    {
                        SendAck(command.CommandID, CommandAckData.GetStatusMessage((byte)OmniaCommandStatus.COMMAND_RESULT_COMM_ERR));
                    }
                    else
                    {
                        Logger.Info($"Command <{command.CommandID}> <{command.CommandType}> sent to <{command.ObjectGUID}>");
                    }
                }
                catch (Exception ex)
                {
                    // ToByteArray names the failure as the ack status message, in the parameter
                    // name of an ArgumentNullException.
                    Logger.Warn($"Command <{command.CommandID}> refused", ex);
                    SendAck(command.CommandID, (ex as ArgumentNullException)?.ParamName ?? ex.Message);
                }
            }
        }

        protected override void OnTimerElapsed(object state)
        {
            // Drains every packet waiting on the IPC in one tick, looping while ReceiveData
            // returns a positive length; a packet that GetInstance cannot read is logged as hex
            // and skipped, and the loop goes on with the next.
            while (ipc.ReceiveData(out var data, "anysender") > 0)
            {
                try
                {
                    SendAck(CommandAckData.GetInstance(data));
                }
                catch (Exception ex)
                {
                    Logger.Warn($"Dropped command feedback {BitConverter.ToString(data).Replace("-", string.Empty)}", ex);
                }
            }
        }

        /// <summary>
        /// Failure ack for a command that never reached OMNIA: status KO, with the given text as
        /// its message.
        /// </summary>
        private void SendAck(string commandId, string statusMessage) =>
            SendAck(new CommandAckData { CommandID = commandId, Status = CommandAckData.CommandAckStatus.KO, StatusMessage = statusMessage });

        private void SendAck(CommandAckData ack)
        {
            // A failed publish is only logged; the ack is not retried.
            if (!messageBroker.Send(config.OutcomingQueue, jsonSerializer.SerializeBytes(ack)))
            {
                Logger.Warn($"Ack of command <{ack.CommandID}> not sent");
            }
        }
    }
}
