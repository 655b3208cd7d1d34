// Stand-in for the disk engine control (AxEasyUILib), a device driver that cannot be had here.
// It keeps the engine's state in one XML file (engine.xml in the program folder), writes it back
// after each change and computes every reply from it. DoRequest answers at once; DoDispatch
// works on a worker thread and raises NotifyEvent on the thread that created the control, as an
// ActiveX control's events reach its host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace AxEasyUILib
{
    public delegate void _DEasyUIEvents_NotifyEventEventHandler(object sender, _DEasyUIEvents_NotifyEventEvent e);

    public class _DEasyUIEvents_NotifyEventEvent
    {
        public uint ulCmd;
        public string strEvent;

        public _DEasyUIEvents_NotifyEventEvent(uint ulCmd, string strEvent)
        {
            this.ulCmd = ulCmd;
            this.strEvent = strEvent;
        }
    }

    public class AxEasyUI
    {
        // The engine's command numbers, as the program's eui3CfgCmd names them.
        public const int Refresh = 10, CloneJobs = 11, CloneJobsDel = 12, DiskDetailForClone = 13,
            NoticeUpdGui = 14, AddCloneTask = 15, RunCloneTask = 16, CloneProgress = 17, SetCloneFlags = 18,
            CheckDestination = 36, ClearDestination = 33, Versions = 34, ConvertVmdk = 25, ConvertVhd = 26;
        // Error codes; EasyError.ini holds their texts.
        public const int ErrState = 1001, ErrNoTask = 1002, ErrNoDisk = 1003;

        public static string StateFile = AppDomain.CurrentDomain.BaseDirectory + "engine.xml";
        /// <summary>How long a run takes from 0 to 100 percent.</summary>
        public static int RunMilliseconds = 3000;

        private static readonly object stateLock = new object();
        private static readonly Dictionary<string, int> progress = new Dictionary<string, int>();

        /// <summary>Made on the creating thread; events reach that thread through it.</summary>
        private readonly Control owner = new Control();

        public event _DEasyUIEvents_NotifyEventEventHandler NotifyEvent;

        public AxEasyUI()
        {
            owner.CreateControl();
        }

        /// <summary>The state document, or null when it cannot be read.</summary>
        public static XmlDocument LoadState()
        {
            lock (stateLock)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(StateFile);
                    return doc;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        private static void Save(XmlDocument doc)
        {
            lock (stateLock)
            {
                doc.Save(StateFile);
            }
        }

        private static string Value(XmlNode node, string name)
        {
            XmlNode child = node == null ? null : node.SelectSingleNode(name);
            return child == null ? "" : child.InnerText;
        }

        private static string Error(int code)
        {
            return "<xml><err>" + code + "</err></xml>";
        }

        private static string Ok(string body)
        {
            return "<xml><err>0</err>" + body + "</xml>";
        }

        private static XmlNode Task(XmlDocument state, string num)
        {
            return state.DocumentElement.SelectNodes("task").Cast<XmlNode>().FirstOrDefault(t => Value(t, "num") == num);
        }

        private static XmlNode Disk(XmlDocument state, string id)
        {
            return state.DocumentElement.SelectNodes("Disk").Cast<XmlNode>().FirstOrDefault(d => Value(d, "ID") == id);
        }

        private static XmlElement Add(XmlNode parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.InnerText = text;
            parent.AppendChild(e);
            return e;
        }

        public string DoRequest(uint cmd, string xml)
        {
            XmlDocument request = new XmlDocument();
            request.LoadXml(string.IsNullOrEmpty(xml) ? "<xml/>" : xml);
            XmlNode args = request.DocumentElement;
            lock (stateLock)
            {
                XmlDocument state = LoadState();
                if (state == null) return Error(ErrState);
                XmlNode root = state.DocumentElement;
                switch ((int)cmd)
                {
                    case CloneJobs:
                        return Ok(string.Concat(root.SelectNodes("task").Cast<XmlNode>().Select(t => t.OuterXml)));
                    case ConvertVhd:
                    case ConvertVmdk:
                        return Ok("");
                    case CheckDestination:
                        XmlNode user = root.SelectNodes("task").Cast<XmlNode>()
                            .FirstOrDefault(t => Value(t, "dstID") == Value(args, "dst"));
                        return "<xml><task>" + (user == null ? "0" : Value(user, "num")) + "</task></xml>";
                    case CloneProgress:
                        int percent;
                        lock (progress)
                        {
                            if (!progress.TryGetValue(Value(args, "task"), out percent))
                                percent = Task(state, Value(args, "task")) == null ? -1 : 100;
                        }
                        return percent < 0 ? Error(ErrNoTask) : Ok("<percent>" + percent + "</percent>");
                    case AddCloneTask:
                        if (Disk(state, Value(args, "src")) == null) return Error(ErrNoDisk);
                        return Ok("<task>" + AddTask(state, args) + "</task>");
                    default:
                        return Error(ErrNoTask);
                }
            }
        }

        /// <summary>A new job from the wizard's detail; an image job has no destination disk.</summary>
        private static string AddTask(XmlDocument state, XmlNode args)
        {
            XmlNode root = state.DocumentElement;
            int num = root.SelectNodes("task").Cast<XmlNode>().Select(t => int.Parse(Value(t, "num"))).DefaultIfEmpty(0).Max() + 1;
            bool image = Value(args, "VmType") != "";
            string dst = image ? "0" : Value(args, "dst");
            XmlNode task = state.CreateElement("task");
            Add(task, "resize", "0");
            Add(task, "dstID", dst);
            Add(task, "type", Value(args, "type"));
            Add(task, "save", Value(args, "mirror") == "1" ? DriveOf(state, dst) : "");
            Add(task, "time", "");
            Add(task, "dst", dst);
            Add(task, "num", num.ToString());
            Add(task, "mirror", Value(args, "mirror"));
            Add(task, "quick", "0");
            Add(task, "exctemp", "0");
            Add(task, "srcDisk", Value(args, "src"));
            Add(task, "dstDisk", dst);
            Add(task, "dstName", Value(args, "Dstname"));
            Add(task, "novss", Value(args, "Novss"));
            root.AppendChild(task);
            Save(state);
            return num.ToString();
        }

        /// <summary>The first lettered volume of a disk, where a mirror keeps its versions.</summary>
        private static string DriveOf(XmlDocument state, string diskId)
        {
            XmlNode disk = Disk(state, diskId);
            if (disk == null) return "";
            XmlNode volume = disk.SelectNodes("Volume").Cast<XmlNode>().FirstOrDefault(v => Value(v, "Letter") != "0");
            return volume == null ? "" : Value(volume, "Letter");
        }

        public void DoDispatch(int cmd, string xml)
        {
            if (cmd == RunCloneTask)
            {
                // A run is under way from the moment it is accepted, before the worker starts.
                XmlDocument request = new XmlDocument();
                request.LoadXml(xml);
                string num = Value(request.DocumentElement, "task");
                XmlDocument state = LoadState();
                if (state != null && Task(state, num) != null)
                    lock (progress) progress[num] = 0;
            }
            ThreadPool.QueueUserWorkItem(delegate { Dispatch(cmd, xml); });
        }

        private void Notify(int cmd, string xml)
        {
            owner.BeginInvoke(new Action(() =>
            {
                _DEasyUIEvents_NotifyEventEventHandler handler = NotifyEvent;
                if (handler != null) handler(this, new _DEasyUIEvents_NotifyEventEvent((uint)cmd, xml));
            }));
        }

        private void Dispatch(int cmd, string xml)
        {
            XmlDocument request = new XmlDocument();
            request.LoadXml(string.IsNullOrEmpty(xml) ? "<xml/>" : xml);
            string num = Value(request.DocumentElement, "task");
            string reply;
            int notifyCmd = cmd;
            lock (stateLock)
            {
                XmlDocument state = LoadState();
                if (state == null)
                {
                    reply = Error(ErrState);
                }
                else
                {
                    XmlNode root = state.DocumentElement;
                    XmlNode task = Task(state, num);
                    switch (cmd)
                    {
                        case Refresh:
                            reply = Ok("");
                            break;
                        case DiskDetailForClone:
                            reply = Ok(string.Concat(root.SelectNodes("Disk").Cast<XmlNode>().Select(d => d.OuterXml)));
                            break;
                        case ClearDestination:
                        case CloneJobsDel:
                            notifyCmd = CloneJobsDel;
                            if (task == null)
                            {
                                reply = Error(ErrNoTask);
                                break;
                            }
                            root.RemoveChild(task);
                            foreach (XmlNode ver in root.SelectNodes("ver[@task='" + num + "']"))
                                root.RemoveChild(ver);
                            Save(state);
                            reply = Ok("");
                            break;
                        case Versions:
                            reply = task == null ? Error(ErrNoTask)
                                : Ok(string.Concat(root.SelectNodes("ver[@task='" + num + "']").Cast<XmlNode>().Select(v => v.OuterXml)));
                            break;
                        case SetCloneFlags:
                            if (task == null)
                            {
                                reply = Error(ErrNoTask);
                                break;
                            }
                            foreach (string flag in new[] { "mirror", "quick", "resize" })
                                task.SelectSingleNode(flag).InnerText = Value(request.DocumentElement, flag);
                            Save(state);
                            reply = Ok("");
                            break;
                        case RunCloneTask:
                            reply = task == null ? Error(ErrNoTask) : null;
                            break;
                        default:
                            reply = Error(ErrNoTask);
                            break;
                    }
                }
            }
            if (reply == null)
                Run(num);
            else
                Notify(notifyCmd, reply);
        }

        /// <summary>Moves the task's progress to 100, then stamps it, adds a mirror version and tells the GUI.</summary>
        private void Run(string num)
        {
            for (int percent = 5; percent <= 100; percent += 5)
            {
                Thread.Sleep(RunMilliseconds / 20);
                lock (progress) progress[num] = percent;
            }
            lock (stateLock)
            {
                XmlDocument state = LoadState();
                XmlNode task = state == null ? null : Task(state, num);
                if (task != null)
                {
                    string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    task.SelectSingleNode("time").InnerText = time;
                    if (Value(task, "mirror") == "1")
                    {
                        XmlElement ver = state.CreateElement("ver");
                        ver.SetAttribute("task", num);
                        int count = state.DocumentElement.SelectNodes("ver[@task='" + num + "']").Count;
                        Add(ver, "time", time);
                        Add(ver, "folder", @"DALNETOR\Mirror\v" + (count + 1));
                        Add(ver, "vol", DriveOf(state, Value(task, "dstID")));
                        state.DocumentElement.AppendChild(ver);
                    }
                    Save(state);
                }
            }
            Notify(NoticeUpdGui, "<xml><type>8</type></xml>");
        }
    }
}
