/*
 * Describes a file-system watcher with the same events, settings and wait calls as
 * FileSystemWatcher, so code can depend on this interface and receive FileSystemWatcherWrapper
 * from the factory.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Braroro.Elvovia.Libs.IO
{
    public interface IFileSystemWatcher : IDisposable
    {
        event FileSystemEventHandler Changed;

        event FileSystemEventHandler Created;

        event FileSystemEventHandler Deleted;

        event ErrorEventHandler Error;

        event RenamedEventHandler Renamed;

        /// <summary>
        /// Setting this to true starts watching Path. The wrapper appends the path to any
        /// FileNotFoundException raised here.
        /// </summary>
        bool EnableRaisingEvents { get; set; }
        string Filter { get; set; }
        bool IncludeSubdirectories { get; set; }
        int InternalBufferSize { get; set; }
        NotifyFilters NotifyFilter { get; set; }
        string Path { get; set; }
        ISite Site { get; set; }
        ISynchronizeInvoke SynchronizingObject { get; set; }
        void BeginInit();
        void EndInit();
        WaitForChangedResult WaitForChanged(WatcherChangeTypes changeType);
        WaitForChangedResult WaitForChanged(WatcherChangeTypes changeType, int timeout);
    }
}
