using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite {
   public class RepositoryOptions: IRepositoryOptions {
      public RepositoryOptions() { }
      /// <summary>
      /// Arguments are the interval first, then the size: new RepositoryOptions(500, 100) flushes
      /// after 500 ms or at 100 rows.
      /// </summary>
      public RepositoryOptions(int flushInterval, int bufferSize) {
         FlushInterval = flushInterval;
         BufferSize = bufferSize;
      }

      /// <summary>
      /// 0 here means RepositoryBuffer starts no flush timer.
      /// </summary>
      public int FlushInterval { get; set; }
   
      /// <summary>
      /// 0 here makes every RepositoryBuffer add flush at once.
      /// </summary>
      public int BufferSize { get; set; }

      public ITimerOptions CleanTimer { get; set; } = new TimerOptions {
         Unit = TimeUnit.Hour,
         Interval = 10
      };
   }

}
