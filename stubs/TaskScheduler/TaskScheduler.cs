// Stand-in for the Windows Task Scheduler (Microsoft.Win32.TaskScheduler from the TaskScheduler
// package, whose TaskService throws under Mono). It runs nothing: it only keeps the registered tasks
// (folder, name, trigger time, program, arguments, working folder) in the XML file
// TaskService.StoreFile, by default ~/.config/castviewer/TaskScheduler.xml, where a person can read
// them. Only the members castviewer's FrmAutoScan uses exist.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    public class TaskService : IDisposable
    {
        public static string StoreFile { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "castviewer", "TaskScheduler.xml");

        public TaskFolder RootFolder => new TaskFolder(null);

        public TaskFolder GetFolder(string folderName) =>
            RootFolder.EnumerateFolders().FirstOrDefault(f => f.Name == folderName)
            ?? throw new DirectoryNotFoundException(folderName);

        public TaskDefinition NewTask() => new TaskDefinition();

        /// <summary>
        /// This stub holds nothing, so Dispose releases nothing; the library's TaskService
        /// disconnects from the Task Scheduler service here.
        /// </summary>
        public void Dispose() { }

        internal static XDocument Load() =>
            File.Exists(StoreFile) ? XDocument.Load(StoreFile) : new XDocument(new XElement("TaskScheduler"));

        internal static void Save(XDocument doc)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(StoreFile));
            doc.Save(StoreFile);
        }
    }

    public class TaskFolder
    {
        public string Name { get; }

        internal TaskFolder(string name) { Name = name; }

        XElement Find(XDocument doc) => doc.Root.Elements("Folder").First(f => (string)f.Attribute("Name") == Name);

        public IEnumerable<TaskFolder> EnumerateFolders() =>
            Name != null ? new TaskFolder[0] :
            TaskService.Load().Root.Elements("Folder").Select(f => new TaskFolder((string)f.Attribute("Name"))).ToList();

        public TaskFolder CreateFolder(string subFolderName)
        {
            var doc = TaskService.Load();
            doc.Root.Add(new XElement("Folder", new XAttribute("Name", subFolderName)));
            TaskService.Save(doc);
            return new TaskFolder(subFolderName);
        }

        /// <summary>
        /// The root folder (Name null) gives no tasks in this stub, while the library lists the
        /// tasks registered at the root.
        /// </summary>
        public IReadOnlyList<Task> Tasks =>
            Name == null ? new Task[0] : Find(TaskService.Load()).Elements("Task").Select(t => new Task(t)).ToList();

        public void DeleteTask(string name)
        {
            var doc = TaskService.Load();
            Find(doc).Elements("Task").Where(t => (string)t.Attribute("Name") == name).Remove();
            TaskService.Save(doc);
        }

        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            var doc = TaskService.Load();
            var folder = Find(doc);
            folder.Elements("Task").Where(t => (string)t.Attribute("Name") == path).Remove();
            var e = new XElement("Task", new XAttribute("Name", path));
            foreach (var t in definition.Triggers)
                e.Add(new XElement("Trigger", t.StartBoundary.ToString("yyyy-MM-dd'T'HH:mm:ss")));
            foreach (var a in definition.Actions.OfType<ExecAction>())
                e.Add(new XElement("Exec", new XAttribute("Program", a.Path), new XAttribute("Arguments", a.Arguments ?? ""),
                    new XAttribute("WorkingDirectory", a.WorkingDirectory ?? "")));
            folder.Add(e);
            TaskService.Save(doc);
            return new Task(e);
        }
    }

    public class Task
    {
        public string Name { get; }
        public TaskDefinition Definition { get; } = new TaskDefinition();

        internal Task(XElement e)
        {
            Name = (string)e.Attribute("Name");
            foreach (var t in e.Elements("Trigger"))
                Definition.Triggers.Add(new TimeTrigger((DateTime)t));
            foreach (var a in e.Elements("Exec"))
                Definition.Actions.Add(new ExecAction((string)a.Attribute("Program"), (string)a.Attribute("Arguments"),
                    (string)a.Attribute("WorkingDirectory")));
        }
    }

    public class TaskDefinition
    {
        public List<Trigger> Triggers { get; } = new List<Trigger>();
        public List<Action> Actions { get; } = new List<Action>();
    }

    public abstract class Trigger
    {
        public DateTime StartBoundary { get; set; }
    }

    public class TimeTrigger : Trigger
    {
        public TimeTrigger(DateTime startBoundary) { StartBoundary = startBoundary; }
    }

    public abstract class Action
    {
    }

    public class ExecAction : Action
    {
        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }

        public ExecAction(string path, string arguments = null, string workingDirectory = null)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }
    }
}
