/*
 * Appends timestamped lines to per-name .log files under a relative Log folder, on a background
 * task. Writers share one lock. A file larger than ten million bytes is moved to a .bak file
 * before the next append. Failures, including not getting the lock within 500 ms, are swallowed
 * inside the task.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Logging
{
	public static class FileLogger
	{
		#region Constants

		private const string LogPath = "Log";

		#endregion

		#region Static fields

		private static readonly ReaderWriterLock locker = new ReaderWriterLock();

		#endregion

		#region Static methods

		public static void Write(string data, string filename)
		{
			// A blank name is ignored, so nothing is queued.
			if (string.IsNullOrWhiteSpace(filename))
			{
				// DOTHING: Wrong param
				return;
			}

			// Write returns before the line is on disk, so two quick calls may land in either
			// order.
			Task.Run(() =>
				{
					try
					{
						// Get Writer Lock
						locker.AcquireWriterLock(500);

						try
						{
							// Create Dir
							if (!Directory.Exists(LogPath))
							{
								Directory.CreateDirectory(LogPath);
							}

							var filePath = Path.Combine(LogPath, $"{filename}.log");

							// Check file size (10mB)
							if (File.Exists(filePath) && new FileInfo(filePath).Length > 10 * 1000 * 1000)
							{
								// Backup file
								var bakName = Path.Combine(LogPath, $"{filename}.bak");
								// Any earlier backup is discarded first, so each name keeps at
								// most one .bak file.
								File.Delete(bakName);
								File.Move(filePath, bakName);
							}

							using (var writer = new StreamWriter(filePath, true))
							{
								// Each line is the timestamp, a tab, then the data.
								writer.WriteLine($"{Clock.Now.ToStringLocalMs()}\t{data}");
							}
						}
						finally
						{
							locker.ReleaseWriterLock();
						}
					}
					catch
					{
						// DOTHING: Log lock failed
					}
				});
		}

		#endregion
	}
}
