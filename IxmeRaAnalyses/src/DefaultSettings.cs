using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// The user's default settings for new analyses (the add-in's user setting Defaults): the
    /// options a task's "Save as defaults" kept, which a new task of the same type starts with.
    /// The settings provider serialises it, so it keeps a public parameterless constructor and plain
    /// public properties.
    /// </summary>
    [Serializable]
    public class DefaultSettings
    {
        /// <summary>
        /// One saved option of a task type: a persisted member with a simple value (a flag, an
        /// enum, a number or a text), written as the workbook's storage writes it.
        /// </summary>
        [Serializable]
        public class Option
        {
            public string Type { get; set; }
            public string Name { get; set; }
            public string Value { get; set; }
        }

        public List<Option> Options { get; set; } = new List<Option>();

        /// <summary>
        /// The defaults in use; the add-in puts its user settings' Defaults here.
        /// </summary>
        public static DefaultSettings Current { get; set; } = new DefaultSettings();

        /// <summary>
        /// Raised when defaults were saved (the add-in then saves its user settings).
        /// </summary>
        public static event Action<DefaultSettings> Saved;

        static IEnumerable<MemberInfo> Members(AnalysisPart part)
        {
            return PersistentStorage.GetPersistentMembers(part.GetType(), int.MaxValue);
        }

        /// <summary>
        /// Keeps the part's options with simple values as the defaults of its type.
        /// </summary>
        public void Save(AnalysisPart part)
        {
            string type = part.GetType().FullName;
            Options.RemoveAll(o => o.Type == type);
            foreach (MemberInfo member in Members(part))
            {
                string value = XMLPersistentStorage.ValueAsString(member.GetMemberValue(part), false);
                if (value != null)
                    Options.Add(new Option { Type = type, Name = member.Name, Value = value });
            }
            if (Saved != null)
                Saved(this);
        }

        /// <summary>
        /// Gives a new part the defaults saved for its type.
        /// </summary>
        public void Apply(AnalysisPart part)
        {
            string type = part.GetType().FullName;
            foreach (MemberInfo member in Members(part))
            {
                Option option = Options.LastOrDefault(o => o.Type == type && o.Name == member.Name);
                object value = option == null ? null : XMLPersistentStorage.ParseSimpleValue(member.GetMemberType(), option.Value, false);
                if (value != null)
                    member.SetValue(part, value);
            }
        }
    }
}
