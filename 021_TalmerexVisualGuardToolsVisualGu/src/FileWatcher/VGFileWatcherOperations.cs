/*
 * Keeps a list of FileSystemWatcher objects and forwards their Changed, Created, Deleted and
 * Renamed notifications through the single OnApplicationChanged event. Each watcher covers a path
 * and filter, including subdirectories. Callers add watchers first, then call StartFileWatcher to
 * begin receiving events. ClearFileWatcher disposes them all and drops the list.
 */
using System.IO;
using System.Windows.Forms;
using System.Collections;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.FileWatcher
{
    internal class VGFileWatcherOperations
    {
        private ArrayList fileWatchers;

        internal event FileSystemEventHandler OnApplicationChanged;

        /// <summary>
        /// VGFileWatcherOperations constructor.
        /// </summary>
        internal VGFileWatcherOperations()
        {
        }

        /// <summary>
        /// Adds a file to watch.
        /// </summary>
        /// <param name="filename">Filename used.</param>
        /// <param name="filter">Filter used.</param>
        internal void AddFileWatcher(string filename, string filter)
        {
            // The list is created on the first add, and again after ClearFileWatcher has set it to
            // null.
            if (fileWatchers == null)
            {
                fileWatchers = new ArrayList();
            }

            // Setup a new FileSystemWatcher and set its filter
            FileSystemWatcher newFileWatcher = new FileSystemWatcher(filename, filter);

            newFileWatcher.IncludeSubdirectories = true;

            // Setup attribute to watch.
            newFileWatcher.NotifyFilter = (NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite);

            // Add event handlers
            newFileWatcher.Changed += new FileSystemEventHandler(FileWatcher_Changed);
            newFileWatcher.Created += new FileSystemEventHandler(FileWatcher_Changed);
            newFileWatcher.Deleted += new FileSystemEventHandler(FileWatcher_Changed);
            // RenamedEventArgs derives from FileSystemEventArgs, so the same handler fits the
            // RenamedEventHandler delegate.
            newFileWatcher.Renamed += new RenamedEventHandler(FileWatcher_Changed);

            fileWatchers.Add(newFileWatcher);
        }

        private void FileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // The watcher as sender and its event data are passed on unchanged. Without a
            // SynchronizingObject, subscribers run on the watcher's callback thread, not the UI
            // thread.
            if (OnApplicationChanged != null)
                OnApplicationChanged(sender, e);
        }

        /// <summary>
        /// Starts the FileSystemWatcher.
        /// </summary>
        internal void StartFileWatcher()
        {
            foreach (FileSystemWatcher fileWatcher in this.fileWatchers)
            {
                // Watchers from AddFileWatcher raise no events until this point.
                fileWatcher.EnableRaisingEvents = true;
            }
        }

        /// <summary>
        /// Clear the FileSystemWatcher.
        /// </summary>
        internal void ClearFileWatcher()
        {
            if (fileWatchers == null)
                return;

            foreach (FileSystemWatcher fileWatcher in this.fileWatchers)
            {
                fileWatcher.Dispose();
            }
            // Dropping the list lets the next AddFileWatcher start from an empty one.
            fileWatchers = null;
        }
    }
}
