/*
 * Adapts FileSystemWatcher to IFileSystemWatcher. It holds one private watcher, forwards every
 * setting and method to it, and re-raises its five events through handlers attached in the
 * constructor. The only added behavior is a richer FileNotFoundException when watching is switched
 * on. Dispose detaches the handlers before disposing the inner watcher.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Braroro.Elvovia.Libs.IO
{
    public class FileSystemWatcherWrapper : IFileSystemWatcher, IDisposable
    {
        /// <summary>
        /// Created once per wrapper and never replaced, and every property reads or writes straight
        /// through to it.
        /// </summary>
        private readonly FileSystemWatcher realWatcher;

        public event FileSystemEventHandler Changed;

        public event FileSystemEventHandler Created;

        public event FileSystemEventHandler Deleted;

        public event ErrorEventHandler Error;

        public event RenamedEventHandler Renamed;

        /// <summary>
        /// Hooks each inner event once, and Dispose(true) removes exactly these five handlers.
        /// </summary>
        public FileSystemWatcherWrapper()
        {
            this.realWatcher = new FileSystemWatcher();
            this.realWatcher.Changed += RealWatcher_Changed;
            this.realWatcher.Created += RealWatcher_Created;
            this.realWatcher.Deleted += RealWatcher_Deleted;
            this.realWatcher.Error += RealWatcher_Error;
            this.realWatcher.Renamed += RealWatcher_Renamed;
        }

        /// <summary>
        /// Passes on the inner watcher's sender, so subscribers see the FileSystemWatcher as sender
        /// rather than this wrapper. With no subscribers the null-conditional call does nothing.
        /// </summary>
        private void RealWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            Renamed?.Invoke(sender, e);
        }

        private void RealWatcher_Error(object sender, ErrorEventArgs e)
        {
            Error?.Invoke(sender, e);
        }

        private void RealWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            Deleted?.Invoke(sender, e);
        }

        private void RealWatcher_Created(object sender, FileSystemEventArgs e)
        {
            Created?.Invoke(sender, e);
        }

        private void RealWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            Changed?.Invoke(sender, e);
        }

        public bool EnableRaisingEvents
        {
            get => this.realWatcher.EnableRaisingEvents;
            // Only FileNotFoundException is rewrapped: ". Path: " and the current Path are
            // appended to its message, and the original is kept as the inner exception. Other
            // exceptions pass through unchanged.
            set
            {
                try
                {
                    this.realWatcher.EnableRaisingEvents = value;
                }
                catch (FileNotFoundException ex)
                {
                    throw new FileNotFoundException(ex.Message + ". Path: " + this.Path, ex);
                }
            }
        }

        public string Filter
        {
            get => this.realWatcher.Filter;
            set => this.realWatcher.Filter = value;
        }

        public bool IncludeSubdirectories
        {
            get => this.realWatcher.IncludeSubdirectories;
            set => this.realWatcher.IncludeSubdirectories = value;
        }

        public int InternalBufferSize
        {
            get => this.realWatcher.InternalBufferSize;
            set => this.realWatcher.InternalBufferSize = value;
        }

        public NotifyFilters NotifyFilter
        {
            get => this.realWatcher.NotifyFilter;
            set => this.realWatcher.NotifyFilter = value;
        }

        public string Path
        {
            get => this.realWatcher.Path;
            set => this.realWatcher.Path = value;
        }

        public ISite Site
        {
            get => this.realWatcher.Site;
            set => this.realWatcher.Site = value;
        }

        /// <summary>
        /// When set, FileSystemWatcher marshals event calls through this object. When it is null,
        /// events arrive on thread-pool threads and may run concurrently with other code.
        /// </summary>
        public ISynchronizeInvoke SynchronizingObject
        {
            get => this.realWatcher.SynchronizingObject;
            set => this.realWatcher.SynchronizingObject = value;
        }

        public void BeginInit()
        {
            this.realWatcher.BeginInit();
        }

        public void EndInit()
        {
            this.realWatcher.EndInit();
        }

        public WaitForChangedResult WaitForChanged(WatcherChangeTypes changeType)
        {
            return this.realWatcher.WaitForChanged(changeType);
        }

        /// <summary>
        /// The timeout is in milliseconds, and the result reports TimedOut when nothing changed in
        /// time.
        /// </summary>
        public WaitForChangedResult WaitForChanged(WatcherChangeTypes changeType, int timeout)
        {
            return this.realWatcher.WaitForChanged(changeType, timeout);
        }

        #region IDisposable Support

        /// <summary>
        /// With disposing true, the five handlers are removed before the inner watcher is disposed.
        /// The finalizer path touches nothing, because the inner watcher may already have been
        /// finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.realWatcher.Changed -= RealWatcher_Changed;
                this.realWatcher.Created -= RealWatcher_Created;
                this.realWatcher.Deleted -= RealWatcher_Deleted;
                this.realWatcher.Error -= RealWatcher_Error;
                this.realWatcher.Renamed -= RealWatcher_Renamed;

                this.realWatcher?.Dispose();
            }
        }

        ~FileSystemWatcherWrapper()
        {
            Dispose(false);
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            // Cleanup has already run, so the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Support
    }
}
