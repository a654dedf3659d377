// Stand-in of the Dexterity host's runtime (Microsoft.Dexterity.Bridge), not the host itself:
// written from what the EnhancedNotes wrappers and the add-in call, plus what the host's part
// (tests, example) needs to drive them. Dictionaries, forms, windows, fields, scripts and tables
// live in memory; every script call goes into a journal.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Microsoft.Dexterity.Shell;

namespace Microsoft.Dexterity.Bridge
{
    /// <summary>
    /// The host's state: dictionaries by name, table rows and buffers, and the journal of script
    /// calls. Reset starts a fresh state.
    /// </summary>
    public static class Host
    {
        private static Dictionary<string, Dictionary> dictionaries;
        private static Dictionary<string, List<Dictionary<string, object>>> tables;
        private static Dictionary<string, TableBuffer.State> buffers;

        static Host()
        {
            Reset();
        }

        /// <summary>
        /// Every script call in order: the script's name and its argument values.
        /// </summary>
        public static List<ScriptCall> Journal { get; private set; }

        public static void Reset()
        {
            dictionaries = new Dictionary<string, Dictionary>();
            tables = new Dictionary<string, List<Dictionary<string, object>>>();
            buffers = new Dictionary<string, TableBuffer.State>();
            Journal = new List<ScriptCall>();
            EnhancedNotesScripts.Register(GetDictionary("EnhancedNotes"));
            Applications.Dynamics.Register(GetDictionary("Dynamics"));
        }

        public static Dictionary GetDictionary(string name)
        {
            return GetOrAdd(dictionaries, name, () => new Dictionary());
        }

        /// <summary>
        /// The rows of a table, shared by every buffer of it; the host's part adds and reads them.
        /// </summary>
        public static List<Dictionary<string, object>> Table(string name)
        {
            return GetOrAdd(tables, name, () => new List<Dictionary<string, object>>());
        }

        /// <summary>
        /// The host's part adds a row: column, value, column, value...
        /// </summary>
        public static void AddRow(string table, params object[] cells)
        {
            Dictionary<string, object> row = new Dictionary<string, object>();
            for (int i = 0; i < cells.Length; i += 2)
            {
                row[(string)cells[i]] = cells[i + 1];
            }
            Table(table).Add(row);
        }

        internal static TableBuffer.State Buffer(string table, string form)
        {
            return GetOrAdd(buffers, form + "/" + table, () => new TableBuffer.State());
        }

        internal static T GetOrAdd<T>(Dictionary<string, T> items, string name, Func<T> create)
        {
            T item;
            if (!items.TryGetValue(name, out item))
            {
                items[name] = item = create();
            }
            return item;
        }
    }

    public class ScriptCall
    {
        public ScriptCall(string name, params object[] arguments)
        {
            Name = name;
            Arguments = arguments;
        }

        public string Name { get; private set; }

        public object[] Arguments { get; private set; }
    }

    /// <summary>
    /// Items found by name; one looked up for the first time is made there and then.
    /// </summary>
    public class NamedCollection<T>
    {
        private readonly Dictionary<string, T> items = new Dictionary<string, T>();
        private readonly Func<string, T> create;

        internal NamedCollection(Func<string, T> create)
        {
            this.create = create;
        }

        public T this[string name]
        {
            get { return Host.GetOrAdd(items, name, () => create(name)); }
        }

        public void Remove(T item)
        {
            foreach (string name in items.Where(pair => ReferenceEquals(pair.Value, item)).Select(pair => pair.Key).ToList())
            {
                items.Remove(name);
            }
        }
    }

    public class Dictionary
    {
        internal Dictionary()
        {
            Forms = new NamedCollection<Form>(form => new Form(form));
            Procedures = new NamedCollection<Script>(script => new Script(script));
            Functions = new NamedCollection<Script>(script => new Script(script));
            Globals = new FieldCollection();
        }

        public NamedCollection<Form> Forms { get; private set; }

        public NamedCollection<Script> Procedures { get; private set; }

        public NamedCollection<Script> Functions { get; private set; }

        public FieldCollection Globals { get; private set; }
    }

    public class Form
    {
        internal Form(string name)
        {
            Name = name;
            Windows = new NamedCollection<Window>(window => new Window(this));
            Procedures = new NamedCollection<Script>(script => new Script(script));
            Functions = new NamedCollection<Script>(script => new Script(script));
        }

        public string Name { get; private set; }

        public short ProductId { get; set; }

        public short FormId { get; set; }

        public NamedCollection<Window> Windows { get; private set; }

        public NamedCollection<Script> Procedures { get; private set; }

        public NamedCollection<Script> Functions { get; private set; }

        public bool IsOpen { get; private set; }

        public bool IsChanged { get; set; }

        /// <summary>
        /// The factory registered for this form with the shell, if any.
        /// </summary>
        public FormFactory Factory { get; internal set; }

        /// <summary>
        /// The window the shell showed when the form last opened through its factory.
        /// </summary>
        public DexForm DexForm { get; private set; }

        public event EventHandler CloseAfterOriginal;

        public void Open()
        {
            IsOpen = true;
            if (Factory != null)
            {
                DexForm = Factory.Open(this);
                DexForm.Show();
            }
        }

        public void Close()
        {
            IsOpen = false;
            CloseAfterOriginal?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Window
    {
        internal Window(Form form)
        {
            Form = form;
            Fields = new FieldCollection();
        }

        public Form Form { get; private set; }

        public FieldCollection Fields { get; private set; }

        public bool IsChanged { get; set; }

        public event CancelEventHandler CloseBeforeOriginal;

        public event CancelEventHandler PrintBeforeOriginal;

        /// <summary>
        /// The host's part prints the window; true when the host's own print ran.
        /// </summary>
        public bool Print()
        {
            return Raise(this, PrintBeforeOriginal);
        }

        /// <summary>
        /// The host's part closes the window and with it the form; true when the close ran.
        /// </summary>
        public bool Close()
        {
            if (!Raise(this, CloseBeforeOriginal))
            {
                return false;
            }
            Form.Close();
            return true;
        }

        /// <summary>
        /// Raises a Before event; true when no handler cancelled, so the original runs.
        /// </summary>
        internal static bool Raise(object sender, CancelEventHandler before)
        {
            CancelEventArgs e = new CancelEventArgs();
            before?.Invoke(sender, e);
            return !e.Cancel;
        }
    }

    public class FieldCollection
    {
        private readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        /// <summary>
        /// The field of that name, typed by the cast the caller writes.
        /// </summary>
        public FieldReference this[string name]
        {
            get { return new FieldReference(this, name); }
        }

        internal TField Get<TField>(string name, Func<TField> create)
        {
            return (TField)Host.GetOrAdd(fields, name, () => (object)create());
        }
    }

    public sealed class FieldReference
    {
        internal FieldReference(FieldCollection owner, string name)
        {
            Owner = owner;
            Name = name;
        }

        internal FieldCollection Owner { get; private set; }

        internal string Name { get; private set; }
    }

    internal interface IField
    {
        object Value { get; set; }

        bool IsAnchored { get; }
    }

    public class FieldReadOnly<T> : IField
    {
        internal T value;

        public FieldReadOnly(T value)
        {
            this.value = value;
        }

        public T Value
        {
            get { return value; }
        }

        /// <summary>
        /// True for a window's or a global's field, false for one made from a value.
        /// </summary>
        public bool IsAnchored { get; internal set; }

        object IField.Value
        {
            get { return value; }
            set { this.value = (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture); }
        }

        public static implicit operator FieldReadOnly<T>(T value)
        {
            return new FieldReadOnly<T>(value);
        }

        public static implicit operator T(FieldReadOnly<T> field)
        {
            return field.value;
        }
    }

    public class Field<T> : FieldReadOnly<T>
    {
        public Field(T value) : base(value)
        {
        }

        public new T Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public void Clear()
        {
            value = default(T);
        }

        public static implicit operator Field<T>(T value)
        {
            return new Field<T>(value);
        }
    }

    public class FieldWithEvents<T> : Field<T>
    {
        public FieldWithEvents(T value) : base(value)
        {
        }

        public event EventHandler ValidateAfterOriginal;

        /// <summary>
        /// The host's part runs the field's validate.
        /// </summary>
        public void Validate()
        {
            ValidateAfterOriginal?.Invoke(this, EventArgs.Empty);
        }

        public static explicit operator FieldWithEvents<T>(FieldReference field)
        {
            return field.Owner.Get(field.Name, () => new FieldWithEvents<T>(default(T)) { IsAnchored = true });
        }
    }

    public class PushButton
    {
        private PushButton()
        {
            Enabled = true;
        }

        public bool Enabled { get; private set; }

        public event CancelEventHandler ClickBeforeOriginal;

        public void Enable()
        {
            Enabled = true;
        }

        public void Disable()
        {
            Enabled = false;
        }

        /// <summary>
        /// The host's part clicks the button; true when the button's own script ran.
        /// </summary>
        public bool Click()
        {
            return Window.Raise(this, ClickBeforeOriginal);
        }

        public static explicit operator PushButton(FieldReference field)
        {
            return field.Owner.Get(field.Name, () => new PushButton());
        }
    }

    public class Argument
    {
        /// <param name="field">A Field or FieldReadOnly.</param>
        /// <param name="writable">True for a return slot, an out or an in/out parameter.</param>
        public Argument(object field, bool writable)
        {
            Field = (IField)field;
            IsWritable = writable;
        }

        internal IField Field { get; private set; }

        internal bool IsWritable { get; private set; }
    }

    public class Script
    {
        internal Script(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// What the script does with its argument values; it may write the writable ones. A
        /// script with no body only journals.
        /// </summary>
        public Action<object[]> Body { get; set; }

        /// <summary>
        /// Runs the script. A writable argument comes back written into its field when anchored,
        /// else pushed onto the returned stack in argument order.
        /// </summary>
        public Stack<string> Invoke(Argument[] arguments)
        {
            object[] values = arguments.Select(argument => argument.Field.Value).ToArray();
            Host.Journal.Add(new ScriptCall(Name, (object[])values.Clone()));
            Body?.Invoke(values);
            Stack<string> written = new Stack<string>();
            for (int i = 0; i < arguments.Length; i++)
            {
                if (!arguments[i].IsWritable)
                {
                    continue;
                }
                if (arguments[i].Field.IsAnchored)
                {
                    arguments[i].Field.Value = values[i];
                }
                else
                {
                    written.Push(values[i] is DateTime ? ((DateTime)values[i]).ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(values[i], CultureInfo.InvariantCulture));
                }
            }
            return written;
        }
    }

    public enum FieldType
    {
        Short = 0,
        String = 9,
        Date = 11,
        Boolean = 20,
        Long
    }

    public static class FTConverter
    {
        public static object FromString(FieldType type, string text)
        {
            switch (type)
            {
                case FieldType.Short:
                    return short.Parse(text, CultureInfo.InvariantCulture);
                case FieldType.Long:
                    return int.Parse(text, CultureInfo.InvariantCulture);
                case FieldType.Boolean:
                    return bool.Parse(text);
                case FieldType.Date:
                    return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                default:
                    return text;
            }
        }

        public static object FromString(int type, string text)
        {
            return FromString((FieldType)type, text);
        }
    }

    public class FormProxy
    {
        public FormProxy(Form form)
        {
            Form = form;
        }

        public Form Form { get; private set; }

        public bool IsChanged
        {
            get { return Form.IsChanged; }
            set { Form.IsChanged = value; }
        }

        public event EventHandler CloseAfterOriginal
        {
            add { Form.CloseAfterOriginal += value; }
            remove { Form.CloseAfterOriginal -= value; }
        }

        public void Open()
        {
            Form.Open();
        }

        public void Close()
        {
            Form.Close();
        }
    }

    public class WindowProxy
    {
        public WindowProxy(Window window)
        {
            Window = window;
        }

        public Window Window { get; private set; }

        public bool IsChanged
        {
            get { return Window.IsChanged; }
            set { Window.IsChanged = value; }
        }

        public event CancelEventHandler CloseBeforeOriginal
        {
            add { Window.CloseBeforeOriginal += value; }
            remove { Window.CloseBeforeOriginal -= value; }
        }

        public event CancelEventHandler PrintBeforeOriginal
        {
            add { Window.PrintBeforeOriginal += value; }
            remove { Window.PrintBeforeOriginal -= value; }
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class OriginalNameAttribute : Attribute
    {
        public OriginalNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// An add-in's start: the host creates the class and calls Initialize.
    /// </summary>
    public interface IDexterityAddIn
    {
        void Initialize();
    }
}
