// Stands in for the Task Scheduler's managed wrapper (Microsoft.Win32.TaskScheduler: TaskService,
// TaskFolder, Task), whose TaskService cannot start on this system. Only the members the program
// calls. Each task is one XML file in the Task Scheduler's task format, kept in a folder tree under
// the user's local application data (TaskScheduler/Tasks), or under the folder named by the
// TASKSCHEDULER_PATH environment variable. A subfolder is a task folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    /// <summary>
    /// The local task store.
    /// </summary>
    public sealed class TaskService : IDisposable
    {
        public TaskService()
        {
            string store = Environment.GetEnvironmentVariable("TASKSCHEDULER_PATH");
            if (string.IsNullOrEmpty(store))
            {
                store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler", "Tasks");
            }
            Directory.CreateDirectory(store);
            RootFolder = new TaskFolder(store, @"\");
        }

        public TaskFolder RootFolder { get; private set; }

        /// <summary>
        /// Every task of every folder.
        /// </summary>
        public IEnumerable<Task> AllTasks
        {
            get { return RootFolder.AllTasks; }
        }

        /// <summary>
        /// The task at a path relative to the root folder, or null when there is none.
        /// </summary>
        public Task GetTask(string taskPath)
        {
            string name;
            TaskFolder folder = RootFolder.FolderOf(taskPath, out name);
            string file = folder.FileOf(name);
            return File.Exists(file) ? Task.Load(folder, file) : null;
        }

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A task folder: a directory of the store.
    /// </summary>
    public sealed class TaskFolder
    {
        private readonly string _directory;

        internal TaskFolder(string directory, string path)
        {
            _directory = directory;
            Path = path;
        }

        public string Path { get; private set; }

        internal IEnumerable<Task> AllTasks
        {
            get
            {
                foreach (string file in Directory.GetFiles(_directory).OrderBy(f => f))
                {
                    yield return Task.Load(this, file);
                }
                foreach (string dir in Directory.GetDirectories(_directory).OrderBy(d => d))
                {
                    TaskFolder sub = new TaskFolder(dir, Path.TrimEnd('\\') + @"\" + System.IO.Path.GetFileName(dir));
                    foreach (Task task in sub.AllTasks)
                    {
                        yield return task;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the definition under a name (or a path relative to this folder), replacing a task
        /// of that name.
        /// </summary>
        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            string name;
            TaskFolder folder = FolderOf(path, out name);
            string file = folder.FileOf(name);
            Directory.CreateDirectory(folder._directory);
            definition.ToXml().Save(file);
            return Task.Load(folder, file);
        }

        /// <summary>
        /// Removes a task; a name that is not there throws FileNotFoundException.
        /// </summary>
        public void DeleteTask(string name)
        {
            string file = FileOf(name);
            if (!File.Exists(file))
            {
                throw new FileNotFoundException("The task does not exist.", name);
            }
            File.Delete(file);
        }

        /// <summary>
        /// The file of a task path relative to this folder ("name" or "sub\\name").
        /// </summary>
        internal string FileOf(string taskPath)
        {
            string name;
            return System.IO.Path.Combine(FolderOf(taskPath, out name)._directory, name);
        }

        /// <summary>
        /// The folder that holds a task path relative to this folder, and the task's own name.
        /// </summary>
        internal TaskFolder FolderOf(string taskPath, out string name)
        {
            string[] parts = taskPath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            TaskFolder folder = this;
            for (int i = 0; i < parts.Length - 1; i++)
            {
                folder = new TaskFolder(System.IO.Path.Combine(folder._directory, parts[i]), folder.Path.TrimEnd('\\') + @"\" + parts[i]);
            }
            name = parts[parts.Length - 1];
            return folder;
        }
    }

    /// <summary>
    /// A registered task.
    /// </summary>
    public sealed class Task
    {
        private string _file;

        public string Name { get; private set; }

        public string Path { get; private set; }

        public TaskFolder Folder { get; private set; }

        public TaskDefinition Definition { get; private set; }

        /// <summary>
        /// Setting it rewrites the task's file.
        /// </summary>
        public bool Enabled
        {
            get { return Definition.Settings.Enabled; }
            set
            {
                Definition.Settings.Enabled = value;
                Definition.ToXml().Save(_file);
            }
        }

        internal static Task Load(TaskFolder folder, string file)
        {
            string name = System.IO.Path.GetFileName(file);
            return new Task
            {
                _file = file,
                Name = name,
                Folder = folder,
                Path = folder.Path.TrimEnd('\\') + @"\" + name,
                Definition = TaskDefinition.FromXml(System.Xml.Linq.XDocument.Load(file))
            };
        }
    }
}
