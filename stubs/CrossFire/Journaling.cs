// Stand-in for the host framework (SoftwareHouse.CrossFire.Common.LogMessageFormats.Journaling):
// the journal. Each entry is rendered with the suite's own message format class (the subclass of
// the log type's FormatBaseType whose MessageId is the entry's format id): its DefaultFormatString
// filled with the values of its MessageItemTags, in order. The line goes to standard output and
// to Trace, and the entry is kept in memory (Journaling.Entries).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.Shared;

namespace SoftwareHouse.CrossFire.Common.LogMessageFormats
{
    /// <summary>One journal entry as written.</summary>
    public partial class JournalEntry
    {
        public string LogType { get; set; }

        public int MessageId { get; set; }

        public string FormatKey { get; set; }

        public string Text { get; set; }

        public DateTime MessageUTC { get; set; }

        public Dictionary<string, string> Items { get; set; }

        public override string ToString() { return LogType + " " + MessageId + ": " + Text; }
    }

    /// <summary>A journal message: its log type, objects, items and message code; Send writes it.</summary>
    public partial class Journaling
    {
        private static readonly List<JournalEntry> _entries = new List<JournalEntry>();

        private readonly Type _logType;
        private readonly Dictionary<string, string> _items = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>logType: a JournalLogTypeBase subclass (e.g. SystemActivity, or the suite's own log types).</summary>
        public Journaling(Type logType)
        {
            _logType = logType;
            MessageUTC = DateTime.UtcNow;
            MessageDateTime = DateTime.Now;
        }

        /// <summary>The entries written in this process, oldest first (a copy).</summary>
        public static List<JournalEntry> Entries
        {
            get { lock (_entries) return _entries.ToList(); }
        }

        public DateTime MessageUTC { get; set; }

        public DateTime MessageDateTime { get; set; }

        public int MessageLocaleOffset { get; set; }

        public int PartitionID { get; set; }

        public ObjectKey PrimaryObjectKey { get; set; }

        public string PrimaryObjectType { get; set; }

        public string PrimaryObjectName { get; set; }

        public ObjectKey SecondaryObjectKey { get; set; }

        public string SecondaryObjectType { get; set; }

        public string SecondaryObjectName { get; set; }

        public int FormatId { get; private set; }

        public void AddMessageItem(string tag, string value)
        {
            _items[tag] = value;
        }

        /// <summary>Sets the message code item (tag = code) and the id of the format that renders the entry.</summary>
        public void SetMessageCode(string tag, string code, int formatId)
        {
            _items[tag] = code;
            FormatId = formatId;
        }

        /// <summary>Renders the entry with its format, writes it as one line and keeps it.</summary>
        public ServerResult Send()
        {
            var result = new ServerResult();
            string logTypeName = _logType.Name;
            string text;
            var logType = Activator.CreateInstance(_logType) as JournalLogTypeBase;
            LogMessageFormat format = logType == null ? null : FindFormat(logType.FormatBaseType, FormatId);
            if (logType != null)
                logTypeName = logType.Name;
            if (format != null)
            {
                object[] values = format.MessageItemTags.Select(t => (object)Value(t.Tag)).ToArray();
                try
                {
                    text = string.Format(CultureInfo.InvariantCulture, format.DefaultFormatString, values);
                }
                catch (FormatException)
                {
                    text = format.DefaultFormatString + " [" + string.Join(", ", values) + "]";
                }
            }
            else
            {
                text = "(no message format " + FormatId + ") " + string.Join(", ", _items.Select(i => i.Key + "=" + i.Value));
                result.Fault = new ServerFault("No message format " + FormatId + " for journal type " + logTypeName);
            }
            var entry = new JournalEntry
            {
                LogType = logTypeName,
                MessageId = FormatId,
                FormatKey = format?.FormatKey,
                Text = text,
                MessageUTC = MessageUTC,
                Items = new Dictionary<string, string>(_items, StringComparer.OrdinalIgnoreCase)
            };
            lock (_entries)
                _entries.Add(entry);
            string line = "JOURNAL " + MessageUTC.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + logTypeName + " " + FormatId + ": " + text;
            Console.Out.WriteLine(line);
            Console.Out.Flush();
            Trace.WriteLine(line);
            return result;
        }

        private string Value(string tag)
        {
            string value;
            if (_items.TryGetValue(tag, out value))
                return value;
            switch (tag)
            {
                case "PrimaryObjectName": return PrimaryObjectName;
                case "PrimaryObjectType": return PrimaryObjectType;
                case "SecondaryObjectName": return SecondaryObjectName;
                case "SecondaryObjectType": return SecondaryObjectType;
            }
            return "";
        }

        private static bool _programAssembliesLoaded;

        /// <summary>Loads the assemblies in the program's folder once (the message formats live in
        /// the plug-ins' own assemblies, which may not be loaded yet).</summary>
        private static void LoadProgramAssemblies()
        {
            if (_programAssembliesLoaded)
                return;
            _programAssembliesLoaded = true;
            var loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name), StringComparer.OrdinalIgnoreCase);
            foreach (string file in System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                if (loaded.Contains(System.IO.Path.GetFileNameWithoutExtension(file)))
                    continue;
                try
                {
                    Assembly.Load(AssemblyName.GetAssemblyName(file));
                }
                catch (Exception)
                {
                }
            }
        }

        private static readonly Dictionary<string, LogMessageFormat> _formats = new Dictionary<string, LogMessageFormat>();

        /// <summary>The message format under the base type with the message id, from the loaded assemblies.</summary>
        private static LogMessageFormat FindFormat(Type formatBaseType, int messageId)
        {
            string cacheKey = formatBaseType.FullName + "#" + messageId;
            lock (_formats)
            {
                LogMessageFormat format;
                if (_formats.TryGetValue(cacheKey, out format))
                    return format;
                LoadProgramAssemblies();
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    foreach (Type type in types.Where(t => !t.IsAbstract && formatBaseType.IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null))
                    {
                        var candidate = (LogMessageFormat)Activator.CreateInstance(type);
                        if (candidate.MessageId == messageId)
                        {
                            _formats[cacheKey] = candidate;
                            return candidate;
                        }
                    }
                }
                return null;
            }
        }
    }
}
