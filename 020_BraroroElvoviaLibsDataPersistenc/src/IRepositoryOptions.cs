/*
 * RepositoryBuffer reads BufferSize and FlushInterval, and treats FlushInterval as milliseconds.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite {
   
   public interface IRepositoryOptions {
      public int BufferSize { get; }

      public int FlushInterval { get; }
      
      public ITimerOptions CleanTimer { get; }
   }

}
