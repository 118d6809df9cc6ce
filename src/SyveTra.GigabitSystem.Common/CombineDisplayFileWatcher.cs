/*
 * Watches two files, each with its own FileSystemWatcher on the file's folder filtered by file
 * name, and raises one parameterless event for every create, change, delete or rename.
 * StartWatcher builds the watchers and StopWatcher disposes and clears them. The proxy argument is
 * not stored. Events are raised on thread-pool threads, so UI handlers must marshal to the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 监视组合屏配置文件和发送卡序列号匹配文件，文件被创建、修改、删除或改名时发出通知
    /// </summary>
    public class CombineDisplayFileWatcher
    {
        #region 字段
        private readonly string[] _fileNames;
        private readonly List<FileSystemWatcher> _watchers = new List<FileSystemWatcher>();
        #endregion

        /// <summary>
        /// 被监视的文件发生了变化(在文件监视线程上发出)
        /// </summary>
        public event EventHandler CombineDisplayFileIsChangedEvent;

        /// <param name="proxy">通信代理(监视文件时不使用)</param>
        /// <param name="supperDisplayConfigFile">组合屏配置文件</param>
        /// <param name="senderSNMatchFile">发送卡序列号匹配文件</param>
        public CombineDisplayFileWatcher(ILCTServerBaseProxy proxy, string supperDisplayConfigFile, string senderSNMatchFile)
        {
            _fileNames = new[] { supperDisplayConfigFile, senderSNMatchFile };
        }

        /// <summary>
        /// 开始监视(文件夹不存在时创建)
        /// </summary>
        public void StartWatcher()
        {
            // Each call adds a new set of watchers, so StopWatcher should run before StartWatcher
            // is called again, or each change is reported twice.
            foreach (string fileName in _fileNames)
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
                // FileSystemWatcher's constructor throws when the folder does not exist, so the
                // folder is created first.
                Directory.CreateDirectory(folder);
                // The filter is the bare file name, so other files in the same folder do not
                // trigger events.
                FileSystemWatcher watcher = new FileSystemWatcher(folder, Path.GetFileName(fileName));
                watcher.Changed += OnFileChanged;
                // One save often raises Changed more than once, so handlers can receive several
                // events per edit.
                watcher.Created += OnFileChanged;
                watcher.Deleted += OnFileChanged;
                watcher.Renamed += OnFileChanged;
                watcher.EnableRaisingEvents = true;
                _watchers.Add(watcher);
            }
        }

        /// <summary>
        /// 停止监视
        /// </summary>
        public void StopWatcher()
        {
            foreach (FileSystemWatcher watcher in _watchers)
            {
                watcher.Dispose();
            }
            _watchers.Clear();
        }

        private void OnFileChanged(object sender, FileSystemEventArgs e)
        {
            // The local copy keeps an unsubscribe between the null check and the call from causing
            // a null call.
            EventHandler handler = CombineDisplayFileIsChangedEvent;
            if (handler != null)
            {
                // Passes this as the sender and drops the path and change type, so handlers can't
                // tell which file changed.
                handler(this, EventArgs.Empty);
            }
        }
    }
}
