/*
 * Buffers DTOs and writes them in batches to a stored procedure via link.BulkCopy, using the given
 * type and parameter names. Add queues items under a lock and calls Flush in three cases: when a
 * flush expression matches, when MaxRows is reached, or later from a timer that Add starts. Flush
 * maps each buffered item to a row of a table shaped from T, sends the table, then clears both the
 * table and the buffer. A batch rejected with DatabaseException is split in halves recursively
 * until single bad rows are logged and dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public abstract class MassiveCommandBase<T> : IMassiveCommand<T>, IMassiveCommand, IDisposable
        where T : class
    {
        protected readonly IDatabaseLink link;
        private readonly IMapperResolver mapper;
        private readonly ITimerFactory timerFactory;
        private readonly IMassiveCommandOptions options;
        private readonly string storedProcedure;
        private readonly string typeName;
        private readonly string parameterName;
        private DataTable dataTable;
        /// <summary>
        /// Built lazily from T on first use and reused for every batch; it is cleared, not
        /// recreated, after each flush.
        /// </summary>
        private DataTable DataTable => dataTable ??= CreateDataTable();
        private ITimer timerFlush;
        private readonly Guid guid = Guid.NewGuid();
        private readonly object locker = new object();
        private readonly List<T> buffer = new List<T>();
        /// <summary>
        /// Set by subclasses to compare a new item with buffered ones; null disables the check.
        /// </summary>
        protected Func<T, T, bool> flushExpression;

        protected MassiveCommandBase(IDatabaseLink link,
            IMapperResolver mapper,
            ITimerFactory timerFactory,
            IMassiveCommandOptions options,
            string storedProcedure,
            string typeName,
            string parameterName)
        {
            if (string.IsNullOrWhiteSpace(storedProcedure))
            {
                throw new ArgumentException("Can't be null", nameof(storedProcedure));
            }

            if (string.IsNullOrWhiteSpace(typeName))
            {
                throw new ArgumentException("Can't be null", nameof(typeName));
            }

            if (string.IsNullOrWhiteSpace(parameterName))
            {
                throw new ArgumentException("Can't be null", nameof(parameterName));
            }

            this.link = link ?? throw new ArgumentNullException(nameof(link));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.timerFactory = timerFactory ?? throw new ArgumentNullException(nameof(timerFactory));
            this.options = options ?? throw new ArgumentNullException(nameof(options));
            this.storedProcedure = storedProcedure;
            this.typeName = typeName;
            this.parameterName = parameterName;
            // Changes the injected link itself, so anything else sharing that link also runs as a
            // stored procedure.
            this.link.CommandType = CommandType.StoredProcedure;
        }

        public Type ExecuteType => typeof(T);

        /// <summary>
        /// Read without the lock, so the count can be stale while another thread adds or flushes.
        /// </summary>
        public int PendingRows => buffer.Count;

        public void Add(object dto)
        {
            Add((T)dto);
        }

        public void Add(T dto)
        {
            lock (locker)
            {
                if (flushExpression == null || buffer.Count == 0)
                {
                    buffer.Add(dto);
                }
                else
                {
                    // If a buffered item matches the new one under flushExpression, the current
                    // batch is sent first, so the two never share a batch.
                    if (buffer.FindIndex(dto, flushExpression).HasValue)
                    {
                        Flush("FlushExpression");
                    }

                    buffer.Add(dto);
                }

                // With MaxRows 100 the hundredth Add flushes; with MaxRows 0 or 1 every Add
                // flushes.
                if (buffer.Count >= options.MaxRows)
                {
                    Flush("MaxRows");
                    // Returns before the timer check, so an Add that flushes on size does not
                    // start a timer.
                    return;
                }

                // Interval -1 disables timed flushing; the timer is created once and kept until
                // Dispose.
                if (timerFlush == null && options.Interval != -1)
                {
                    timerFlush = timerFactory.CreateInstance(Flush, "Timer", options).Start();
                }
            }
        }

        public void Flush()
        {
            Flush("Flush");
        }

        private void Flush(object sender)
        {
            // Monitor is reentrant, so calls from Add or Dispose, which already hold the lock, get
            // in; a timer tick while another thread holds the lock skips this round and leaves the
            // rows for later.
            if (!System.Threading.Monitor.TryEnter(locker))
            {
                Logger.Debug($"{sender}. Rows count: {buffer.Count} for {GetType().Name} but cannot take lock - exiting");
                return;
            }
            try
            {
                foreach (T execute in buffer)
                {
                    try
                    {
                        // An item that fails to map is logged and left out, but it is still
                        // cleared from the buffer after the send.
                        DataTable.Rows.Add(mapper.Map(execute, DataTable.NewRow(), execute.GetType(), typeof(DataRow)) as DataRow);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex, nameof(Flush), GetType().Name);
                    }
                }
                Execute(sender, DataTable);
                DataTable.Clear();
                buffer.Clear();
            }
            catch (Exception ex)
            {
                // A thrown batch clears only the table; the buffer keeps its items, so the next
                // Flush maps and sends them again.
                Logger.Log(ex, nameof(Flush), GetType().Name);
                dataTable?.Clear();
            }
            finally
            {
                System.Threading.Monitor.Exit(locker);
            }
        }

        private void Execute(object sender, DataTable dt)
        {
            try
            {
                link.BulkCopy(storedProcedure, typeName, parameterName, dt);
                Logger.Debug($"{sender}. Bulk copy: {dt.Rows.Count} rows", nameof(Execute), GetType().Name);
            }
            catch (DatabaseException dex)
            {
                if (dt.Rows.Count == 1)
                {
                    // A single failing row is logged and dropped, so one bad row does not block
                    // the rest.
                    Logger.Error($"{sender}. Execute error, discart row. {dex.Message}. {dt.Rows[0].ToStringLog()}");
                }
                else
                {
                    Logger.Warn($"{sender}. Execute error. Create dichotomic execute. {dex.Message}");
                    // Five rows split into rows 0-1 and rows 2-4; each half retries and splits
                    // again on failure, down to single rows.
                    int rows = dt.Rows.Count / 2;
                    DataTable dt1 = dt.ExportRows(0, rows);
                    DataTable dt2 = dt.ExportRows(rows, dt.Rows.Count - rows);
                    try
                    {
                        if (dt1.Rows.Count > 0)
                        {
                            Execute(sender, dt1);
                        }
                        if (dt2.Rows.Count > 0)
                        {
                            Execute(sender, dt2);
                        }
                    }
                    finally
                    {
                        dt1.Dispose();
                        dt2.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, nameof(Execute), GetType().Name);
                // Other exceptions propagate to Flush, which keeps the buffer for another attempt.
                throw;
            }
        }

        private DataTable CreateDataTable()
        {
            lock (locker)
            {
                return dataTable ?? typeof(T).ToDataTable();
            }
        }

        public override string ToString()
        {
            return $"{GetType().Name} | {guid} | Buffer: {buffer.Count}";
        }

        protected virtual void Dispose(bool disposing)
        {
            // Pending rows are flushed only on an explicit Dispose; the finalizer path discards
            // them.
            if (disposing && buffer.Count > 0)
            {
                lock (locker)
                {
                    Flush("Dispose");
                }
            }
            dataTable?.Dispose();
            dataTable = null;
            timerFlush?.Stop();
            timerFlush?.Dispose();
            timerFlush = null;
            buffer.Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~MassiveCommandBase()
        {
            Dispose(false);
        }
    }
}
