/*
 * Holds added entities in memory and writes them to the database in batches. AddRange fills a bag
 * and flushes it once the bag reaches BufferSize. Otherwise it starts a timer, once, that calls
 * Flush after FlushInterval milliseconds. Every read, update, delete and extract flushes first, so
 * those calls see and act on rows that are still buffered. Flush swaps out the bag's contents
 * under the buffer lock, then saves them with one context under the base class's lockObj.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite {
   
   internal class RepositoryBuffer<TEntity>: Repository<TEntity> where TEntity: class {
      /// <summary>
      /// AddRange and Flush both lock this bag, so an add cannot land between Flush's ToArray and
      /// Clear and then be cleared without being saved.
      /// </summary>
      private readonly ConcurrentBag<TEntity> buffer = new ConcurrentBag<TEntity>();
      private readonly ITimerFactory timerFactory;

      private readonly IRepositoryOptions options;
      /// <summary>
      /// Created by CheckTimer and never replaced, so each buffer has at most one timer.
      /// </summary>
      private ITimer timer;

      public RepositoryBuffer(IDbContextFactory contextFactory, ITimerFactory timerFactory, IRepositoryOptions options): base(contextFactory) {
         this.timerFactory = timerFactory ?? throw new ArgumentNullException(nameof(timerFactory));
         // Null options fall back to zero settings: every add flushes immediately and no timer
         // starts.
         this.options = options ?? new RepositoryOptions();
      }

      public int BufferCount => buffer.Count();

      public override void AddRange(IEnumerable<TEntity> entities) {
         // Null or empty input returns before any lock or flush.
         if(entities == null || !entities.Any()) {
            return;
         }

         lock(buffer) {
            buffer.AddRange(entities);
         }

         // Count is read outside the lock, so another flush may already have emptied the bag, and
         // Flush then returns early. For example, with BufferSize 100 and 60 pending, adding 50
         // gives 110 and all 110 are flushed.
         if(buffer.Count >= options.BufferSize) {
            Flush("MaxRows");
         }
         else {
            CheckTimer();
         }
      }

      /// <summary>
      /// Flushing first ensures pending inserts exist in the database before the update is applied
      /// to them.
      /// </summary>
      public override void Update(TEntity entity) {
         Flush("Update");
         base.Update(entity);
      }

      public override async Task UpdateAsync(TEntity entity) {
         Flush("Update");
         await base.UpdateAsync(entity);
      }

      public override async Task UpdateAsync(IEnumerable<TEntity> entities) {
         Flush("Update");
         await base.UpdateAsync(entities);
      }

      /// <summary>
      /// Flushing first lets the results include rows that are still buffered.
      /// </summary>
      public override TEntity[] GetAll() {
         Flush("GetAll");
         return base.GetAll();
      }

      public override TEntity[] GetAll(Expression<Func<TEntity, bool>> predicate) {
         Flush("GetAll");
         return base.GetAll(predicate);
      }

      public override TEntity Get(object[] keyValues) {
         Flush("Get");
         return base.Get(keyValues);
      }

      public override TEntity Get(Expression<Func<TEntity, bool>> expresion) {
         Flush("Get");
         return base.Get(expresion);
      }

      public override TEntity GetOrAdd(object[] keyvalues, Func<TEntity> entityFactory) {
         Flush("GetOrAdd");
         return base.GetOrAdd(keyvalues, entityFactory);
      }

      public override void Delete(TEntity entity) {
         Flush("Delete");
         base.Delete(entity);
      }

      public override TEntity[] Delete(Expression<Func<TEntity, bool>> expresion) {
         Flush("Delete");
         return base.Delete(expresion);
      }

      public override int Delete(IEnumerable<TEntity> entities) {
         Flush("Delete");
         return base.Delete(entities);
      }

      public override async Task DeleteAsync(TEntity entity) {
         Flush("Delete");
         await base.DeleteAsync(entity);
      }

      public override async Task DeleteAsync(IEnumerable<TEntity> entities) {
         Flush("Delete");
         await base.DeleteAsync(entities);
      }

      public override TEntity[] Extract() {
         Flush("GetAll");
         return base.Extract();
      }

      public override TEntity[] Extract(Expression<Func<TEntity, bool>> predicate) {
         Flush("GetAll");
         return base.Extract(predicate);
      }

      private void CheckTimer() {
         // A FlushInterval of 0 disables the timer, and the null check keeps a second timer from
         // being created.
         if(timer == null && options.FlushInterval != 0) {
            timer = timerFactory.CreateInstance(
               s => Flush("Timer"),
               null,
               new TimerOptions { Interval = options.FlushInterval, Unit = TimeUnit.Millisecond }
            );

            timer.Start();
         }
      }

      /// <summary>
      /// The sender value only labels the log lines.
      /// </summary>
      private void Flush(object sender) {
         TEntity[] tempBuffer;

         lock(buffer) {
            // An empty bag returns without opening a context, so a timer tick with nothing pending
            // costs only the lock.
            if(!buffer.Any()) {
               return;
            }

            tempBuffer = buffer.ToArray();
            
            buffer.Clear();
         }

         try {
            // lockObj comes from the base class, and holding it keeps the batch writes of two
            // flushes from overlapping.
            lock(lockObj) {
               // A fresh context for each batch, disposed after saving, so no tracked entities
               // carry over into the next batch.
               using(var db = contextFactory.GetContext()) {
                  db.AddRange(tempBuffer);

                  db.SaveChanges();
                  
                  Logger.Trace($"{typeof(TEntity).Name} - {sender} flush {tempBuffer.Length:N0} items");
               }
            }
         }
         catch(Exception ex) {
            // SaveChanges runs in one transaction, so nothing of the batch was stored. Each row is
            // then saved on its own; a row that fails alone is logged and dropped, so it cannot
            // block later flushes, and the failure is rethrown to the call that forced the flush.
            Logger.Error($"{typeof(TEntity).Name} - {sender}: {ex.Message}", ex);
            // Stays false if every row saves on its own, in which case the batch error is logged
            // but not rethrown.
            var dropped = false;

            lock(lockObj) {
               foreach(var entity in tempBuffer) {
                  try {
                     // A new context for each row, so a failed row's tracked state cannot break
                     // the saves of the rows after it.
                     using var db = contextFactory.GetContext();
                     db.Add(entity);
                     db.SaveChanges();
                  }
                  catch(Exception rowEx) {
                     dropped = true;
                     Logger.Error($"{typeof(TEntity).Name} - {sender}: row dropped. {rowEx.Message}", rowEx);
                  }
               }
            }

            // With three rows where only row 2 fails alone, rows 1 and 3 are stored and the
            // original batch exception, not the row exception, propagates.
            if(dropped) {
               throw;
            }
         }
      }
   }
}
