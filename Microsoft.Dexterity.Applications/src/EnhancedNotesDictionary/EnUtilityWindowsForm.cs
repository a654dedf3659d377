/*
 * Wraps the EN_UtilityWindows form of a Dexterity dictionary as a .NET proxy, reached through the
 * lazily created static Instance. Five window proxies are built on first use and cached on that
 * instance, but every field and button property finds its target by name through root.Dictionary
 * each time it is read. Form scripts are exposed as singleton wrappers. Each wrapper packs its
 * arguments, calls the script found by name, and copies returned text back into fields that are
 * not anchored. Table buffers are created on demand against the form, and Dispose removes the form
 * from the dictionary's collection and clears Instance, so the next access builds a new proxy with
 * new holders.
 */
using Microsoft.Dexterity.Bridge;

namespace Microsoft.Dexterity.Applications {
    namespace EnhancedNotesDictionary {
        
        
        /// <summary>
        /// The name attribute and every lookup in this class use the literal EN_UtilityWindows.
        /// Renaming the form in the dictionary means changing the attribute, the base constructor
        /// argument, each window constructor, each field getter, the script lookups and the table
        /// constructors together, or some of these lookups will stop finding it.
        /// </summary>
        [OriginalNameAttribute("EN_UtilityWindows")]
        public class EnUtilityWindowsForm : FormProxy, System.IDisposable {
            
            /// <summary>
            /// Backing field for Instance. It is static, so all callers share it. It outlives any
            /// one caller's use of the proxy until the managed Dispose path sets it back to null.
            /// </summary>
            private static EnUtilityWindowsForm instance;
            /// <summary>
            /// Becomes true once the managed Dispose path has removed the form. It is read and
            /// written only through Disposed_.
            /// </summary>
            private bool disposed;
            /// <summary>
            /// Each of these five window proxies stays null until its property is first read, and
            /// is then reused for the life of this form object. A proxy built by Instance after
            /// Dispose starts with all five null again.
            /// </summary>
            private EnCategoriesWindow _EnCategories;
            private EnUpdateNoteWindow _EnUpdateNote;
            private EnSetupWindow _EnSetup;
            private EnNotifiedWindow _EnNotified;
            private EnNoteRetrievalWindow _EnNoteRetrieval;
            
            /// <summary>
            /// Protected, so code outside this class and its subclasses reaches the form through
            /// Instance. The base constructor receives the form object found by name at the moment
            /// of construction, not a later lookup.
            /// </summary>
            protected EnUtilityWindowsForm() : 
                    base(root.Dictionary.Forms["EN_UtilityWindows"]) {
            }
            
            /// <summary>
            /// Lazily created single instance. Creation is not synchronised, so first access is
            /// expected on one thread. After Dispose clears it, the next access builds a fresh
            /// proxy.
            /// </summary>
            internal static EnUtilityWindowsForm Instance {
                get {
                    if ((instance == null)) {
                        instance = new EnUtilityWindowsForm();
                    }
                    return instance;
                }
            }
            
            /// <summary>
            /// Private accessor over disposed. Dispose is the only member shown that reads or sets
            /// it.
            /// </summary>
            private bool Disposed_ {
                get {
                    return this.disposed;
                }
                set {
                    this.disposed = value;
                }
            }
            
            /// <summary>
            /// The public IDisposable entry passes true, so calling it is what removes the form and
            /// resets Instance. Dispose(false) does nothing.
            /// </summary>
            public void Dispose() {
                this.Dispose(true);
            }
            
            /// <summary>
            /// Only the managed path does any work. The Disposed_ flag makes repeated calls a
            /// no-op, so the form is removed from the dictionary's collection at most once per
            /// instance.
            /// </summary>
            protected virtual void Dispose(bool managedResources) {
                // With false the method returns before touching anything. Nothing is removed,
                // Disposed_ stays false, and Instance still returns this object, so a later
                // Dispose() can still do the work.
                if ((managedResources == false)) {
                    return;
                }
                if ((this.Disposed_ == false)) {
                    // Removes the form from the dictionary's form collection. Once it is gone, any
                    // window, field or script accessor that still looks up EN_UtilityWindows by
                    // name on this instance will fail to find it.
                    root.Dictionary.Forms.Remove(root.Dictionary.Forms["EN_UtilityWindows"]);
                    // The flag is set only after Remove returns. If the lookup or the removal
                    // throws, the flag stays false and instance keeps pointing here, so a later
                    // call tries the removal again.
                    Disposed_ = true;
                    // Clearing the static instance makes Instance build a new proxy instead of
                    // returning this disposed one.
                    instance = null;
                }
            }
            
            /// <summary>
            /// Built on first read and cached in _EnCategories. The window constructor's by-name
            /// lookup therefore runs once per form object, while the window's field properties
            /// still look up their field on every access.
            /// </summary>
            [OriginalNameAttribute("EN_Categories")]
            public EnCategoriesWindow EnCategories {
                get {
                    if ((this._EnCategories == null)) {
                        this._EnCategories = new EnCategoriesWindow();
                    }
                    return this._EnCategories;
                }
            }
            
            /// <summary>
            /// Same lazy pattern as EnCategories: created on the first read, then the cached proxy
            /// is returned. There is no lock around the null check.
            /// </summary>
            [OriginalNameAttribute("EN_UpdateNote")]
            public EnUpdateNoteWindow EnUpdateNote {
                get {
                    if ((this._EnUpdateNote == null)) {
                        this._EnUpdateNote = new EnUpdateNoteWindow();
                    }
                    return this._EnUpdateNote;
                }
            }
            
            /// <summary>
            /// Returns the EN_Setup window proxy, created once per form object. The form's Tables
            /// also expose an EnSetup table, which is a separate proxy of a different kind.
            /// </summary>
            [OriginalNameAttribute("EN_Setup")]
            public EnSetupWindow EnSetup {
                get {
                    if ((this._EnSetup == null)) {
                        this._EnSetup = new EnSetupWindow();
                    }
                    return this._EnSetup;
                }
            }
            
            /// <summary>
            /// Lazily created proxy for EN_Notified. It is cached in _EnNotified until this form
            /// object is discarded.
            /// </summary>
            [OriginalNameAttribute("EN_Notified")]
            public EnNotifiedWindow EnNotified {
                get {
                    if ((this._EnNotified == null)) {
                        this._EnNotified = new EnNotifiedWindow();
                    }
                    return this._EnNotified;
                }
            }
            
            /// <summary>
            /// Lazily created proxy for EN_Note_Retrieval, the window with the most fields here. It
            /// is cached the same way as the other four.
            /// </summary>
            [OriginalNameAttribute("EN_Note_Retrieval")]
            public EnNoteRetrievalWindow EnNoteRetrieval {
                get {
                    if ((this._EnNoteRetrieval == null)) {
                        this._EnNoteRetrieval = new EnNoteRetrievalWindow();
                    }
                    return this._EnNoteRetrieval;
                }
            }
            
            /// <summary>
            /// Proxy for the EN_Categories window, whose base constructor is handed the window
            /// found under the form by name. It exposes one field, typed as a string.
            /// </summary>
            [OriginalNameAttribute("EN_Categories")]
            public class EnCategoriesWindow : WindowProxy {
                
                /// <summary>
                /// Protected internal, so code outside this assembly gets the window through the
                /// form's EnCategories property, which also caches it.
                /// </summary>
                protected internal EnCategoriesWindow() : 
                        base(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Categories"]) {
                }
                
                /// <summary>
                /// Each read walks form, window and field by name, then casts. If the dictionary
                /// field does not map to FieldWithEvents&lt;string&gt;, the cast fails here at
                /// access time, not when the window proxy is built.
                /// </summary>
                [OriginalNameAttribute("Text Field")]
                public Bridge.FieldWithEvents<string> TextField {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Categories"].Fields["Text Field"]));
                    }
                }
            }
            
            /// <summary>
            /// Proxy for EN_UpdateNote. It exposes value fields for Note Index, Line Item Sequence,
            /// User Name, Note Name and Text Field, plus four push buttons whose dictionary names
            /// begin with (L).
            /// </summary>
            [OriginalNameAttribute("EN_UpdateNote")]
            public class EnUpdateNoteWindow : WindowProxy {
                
                protected internal EnUpdateNoteWindow() : 
                        base(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_UpdateNote"]) {
                }
                
                /// <summary>
                /// Note Index is typed decimal, while Line Item Sequence below is int. Each generic
                /// argument must match how the bridge maps the dictionary field, or the cast in the
                /// getter fails.
                /// </summary>
                [OriginalNameAttribute("Note Index")]
                public Bridge.FieldWithEvents<decimal> NoteIndex {
                    get {
                        return ((Bridge.FieldWithEvents<decimal>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_UpdateNote"].Fields["Note Index"]));
                    }
                }
                
                [OriginalNameAttribute("Line Item Sequence")]
                public Bridge.FieldWithEvents<int> LineItemSequence {
                    get {
                        return ((Bridge.FieldWithEvents<int>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_UpdateNote"].Fields["Line Item Sequence"]));
                    }
                }
                
                /// <summary>
                /// A string-typed field looked up afresh on each read. No value is cached in this
                /// proxy, so two reads can return different field objects or values.
                /// </summary>
                [OriginalNameAttribute("User Name")]
                public Bridge.FieldWithEvents<string> UserName {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_UpdateNote"].Fields["User Name"]));
                    }
                }
                
                [OriginalNameAttribute("Text Field")]
                public Bridge.FieldWithEvents<string> TextField {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_UpdateNote"].Fields["Text Field"]));
                    }
                }
                
                /// <summary>
                /// Buttons are cast to Bridge.PushButton rather than to a generic field type. The
                /// same full by-name lookup runs on every read.
                /// </summary>
                [OriginalNameAttribute("(L) BtnSave")]
                public Bridge.PushButton LocalBtnSave {
                    get {
                        return ((Bridge.PushButton)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_UpdateNote"].Fields["(L) BtnSave"]));
                    }
                }
                
                [OriginalNameAttribute("(L) BtnSaveNote")]
                public Bridge.PushButton LocalBtnSaveNote {
                    get {
                        return ((Bridge.PushButton)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_UpdateNote"].Fields["(L) BtnSaveNote"]));
                    }
                }
                
                /// <summary>
                /// Note Name appears in EN_UpdateNote, EN_Notified and EN_Note_Retrieval. Each
                /// property resolves the field under its own window, so the three are separate
                /// field objects.
                /// </summary>
                [OriginalNameAttribute("Note Name")]
                public Bridge.FieldWithEvents<string> NoteName {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_UpdateNote"].Fields["Note Name"]));
                    }
                }
                
                [OriginalNameAttribute("(L) BtnSaveWin")]
                public Bridge.PushButton LocalBtnSaveWin {
                    get {
                        return ((Bridge.PushButton)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_UpdateNote"].Fields["(L) BtnSaveWin"]));
                    }
                }
                
                [OriginalNameAttribute("(L) BtnSaveWinNote")]
                public Bridge.PushButton LocalBtnSaveWinNote {
                    get {
                        return ((Bridge.PushButton)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_UpdateNote"].Fields["(L) BtnSaveWinNote"]));
                    }
                }
            }
            
            /// <summary>
            /// Proxy for EN_Setup, with three boolean fields and a string field. All four getters
            /// resolve their field from the dictionary on each read.
            /// </summary>
            [OriginalNameAttribute("EN_Setup")]
            public class EnSetupWindow : WindowProxy {
                
                protected internal EnSetupWindow() : 
                        base(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Setup"]) {
                }
                
                /// <summary>
                /// Typed as FieldWithEvents&lt;bool&gt;, so the dictionary field must map to bool
                /// for the cast to succeed.
                /// </summary>
                [OriginalNameAttribute("Allow Delete")]
                public Bridge.FieldWithEvents<bool> AllowDelete {
                    get {
                        return ((Bridge.FieldWithEvents<bool>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Setup"].Fields["Allow Delete"]));
                    }
                }
                
                [OriginalNameAttribute("Allow Edit")]
                public Bridge.FieldWithEvents<bool> AllowEdit {
                    get {
                        return ((Bridge.FieldWithEvents<bool>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Setup"].Fields["Allow Edit"]));
                    }
                }
                
                /// <summary>
                /// Same boolean pattern as Allow Delete and Allow Edit. This proxy gives the three
                /// fields no shared logic, so each is read and set on its own.
                /// </summary>
                [OriginalNameAttribute("Include Security Groups")]
                public Bridge.FieldWithEvents<bool> IncludeSecurityGroups {
                    get {
                        return ((Bridge.FieldWithEvents<bool>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Setup"].Fields["Include Security Groups"]));
                    }
                }
                
                [OriginalNameAttribute("Text Field")]
                public Bridge.FieldWithEvents<string> TextField {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Setup"].Fields["Text Field"]));
                    }
                }
            }
            
            /// <summary>
            /// Proxy for EN_Notified. It holds note identity fields (Note Index, Line Item
            /// Sequence, Note Name), a text field, a string field named (L) Tasks, and two push
            /// buttons named (L) BtnLoad and (L) BtnLoadWin.
            /// </summary>
            [OriginalNameAttribute("EN_Notified")]
            public class EnNotifiedWindow : WindowProxy {
                
                protected internal EnNotifiedWindow() : 
                        base(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Notified"]) {
                }
                
                [OriginalNameAttribute("Text Field")]
                public Bridge.FieldWithEvents<string> TextField {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Notified"].Fields["Text Field"]));
                    }
                }
                
                /// <summary>
                /// Same decimal type and name as the Note Index field on EN_UpdateNote, but looked
                /// up under EN_Notified.
                /// </summary>
                [OriginalNameAttribute("Note Index")]
                public Bridge.FieldWithEvents<decimal> NoteIndex {
                    get {
                        return ((Bridge.FieldWithEvents<decimal>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Notified"].Fields["Note Index"]));
                    }
                }
                
                [OriginalNameAttribute("Line Item Sequence")]
                public Bridge.FieldWithEvents<int> LineItemSequence {
                    get {
                        return ((Bridge.FieldWithEvents<int>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Notified"].Fields["Line Item Sequence"]));
                    }
                }
                
                [OriginalNameAttribute("(L) BtnLoad")]
                public Bridge.PushButton LocalBtnLoad {
                    get {
                        return ((Bridge.PushButton)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Notified"].Fields["(L) BtnLoad"]));
                    }
                }
                
                /// <summary>
                /// Exposed as a string field rather than a push button, even though it shares the
                /// (L) prefix with the buttons beside it.
                /// </summary>
                [OriginalNameAttribute("(L) Tasks")]
                public Bridge.FieldWithEvents<string> LocalTasks {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Notified"].Fields["(L) Tasks"]));
                    }
                }
                
                [OriginalNameAttribute("(L) BtnLoadWin")]
                public Bridge.PushButton LocalBtnLoadWin {
                    get {
                        return ((Bridge.PushButton)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Notified"].Fields["(L) BtnLoadWin"]));
                    }
                }
                
                [OriginalNameAttribute("Note Name")]
                public Bridge.FieldWithEvents<string> NoteName {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Notified"].Fields["Note Name"]));
                    }
                }
            }
            
            /// <summary>
            /// Proxy for EN_Note_Retrieval. It covers note identity, Category, Date, Time and User
            /// Name with their Modified counterparts, Due Date, a string named Open Parms, a string
            /// named (L) NoteLineNumbers, and four push buttons.
            /// </summary>
            [OriginalNameAttribute("EN_Note_Retrieval")]
            public class EnNoteRetrievalWindow : WindowProxy {
                
                protected internal EnNoteRetrievalWindow() : 
                        base(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"]) {
                }
                
                /// <summary>
                /// Note Index and Line Item Sequence use the same decimal and int types as on the
                /// other windows, so code that copies them between windows needs no conversion.
                /// </summary>
                [OriginalNameAttribute("Note Index")]
                public Bridge.FieldWithEvents<decimal> NoteIndex {
                    get {
                        return ((Bridge.FieldWithEvents<decimal>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Note Index"]));
                    }
                }
                
                [OriginalNameAttribute("Line Item Sequence")]
                public Bridge.FieldWithEvents<int> LineItemSequence {
                    get {
                        return ((Bridge.FieldWithEvents<int>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Line Item Sequence"]));
                    }
                }
                
                [OriginalNameAttribute("Text Field")]
                public Bridge.FieldWithEvents<string> TextField {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Text Field"]));
                    }
                }
                
                [OriginalNameAttribute("(L) BtnGetNote")]
                public Bridge.PushButton LocalBtnGetNote {
                    get {
                        return ((Bridge.PushButton)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["(L) BtnGetNote"]));
                    }
                }
                
                /// <summary>
                /// A string field, not a number. Any values it holds are text as far as this proxy
                /// is concerned.
                /// </summary>
                [OriginalNameAttribute("(L) NoteLineNumbers")]
                public Bridge.FieldWithEvents<string> LocalNoteLineNumbers {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["(L) NoteLineNumbers"]));
                    }
                }
                
                [OriginalNameAttribute("(L) BtnGetLines")]
                public Bridge.PushButton LocalBtnGetLines {
                    get {
                        return ((Bridge.PushButton)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["(L) BtnGetLines"]));
                    }
                }
                
                [OriginalNameAttribute("Category")]
                public Bridge.FieldWithEvents<string> Category {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Category"]));
                    }
                }
                
                /// <summary>
                /// Date and Time are both typed System.DateTime, as are Modified Date, Modified
                /// Time and Due Date. Each getter casts to FieldWithEvents&lt;System.DateTime&gt;.
                /// </summary>
                [OriginalNameAttribute("Date")]
                public Bridge.FieldWithEvents<System.DateTime> Date {
                    get {
                        return ((Bridge.FieldWithEvents<System.DateTime>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Date"]));
                    }
                }
                
                [OriginalNameAttribute("Time")]
                public Bridge.FieldWithEvents<System.DateTime> Time {
                    get {
                        return ((Bridge.FieldWithEvents<System.DateTime>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Time"]));
                    }
                }
                
                [OriginalNameAttribute("User Name")]
                public Bridge.FieldWithEvents<string> UserName {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["User Name"]));
                    }
                }
                
                [OriginalNameAttribute("Modified Date")]
                public Bridge.FieldWithEvents<System.DateTime> ModifiedDate {
                    get {
                        return ((Bridge.FieldWithEvents<System.DateTime>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Modified Date"]));
                    }
                }
                
                [OriginalNameAttribute("Modified User Name")]
                public Bridge.FieldWithEvents<string> ModifiedUserName {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Modified User Name"]));
                    }
                }
                
                [OriginalNameAttribute("Due Date")]
                public Bridge.FieldWithEvents<System.DateTime> DueDate {
                    get {
                        return ((Bridge.FieldWithEvents<System.DateTime>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Due Date"]));
                    }
                }
                
                [OriginalNameAttribute("Modified Time")]
                public Bridge.FieldWithEvents<System.DateTime> ModifiedTime {
                    get {
                        return ((Bridge.FieldWithEvents<System.DateTime>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Modified Time"]));
                    }
                }
                
                /// <summary>
                /// A plain string field. This proxy adds no parsing or checking of its contents.
                /// </summary>
                [OriginalNameAttribute("Open Parms")]
                public Bridge.FieldWithEvents<string> OpenParms {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Open Parms"]));
                    }
                }
                
                [OriginalNameAttribute("Note Name")]
                public Bridge.FieldWithEvents<string> NoteName {
                    get {
                        return ((Bridge.FieldWithEvents<string>)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["Note Name"]));
                    }
                }
                
                /// <summary>
                /// One of four buttons on this window. Like the others, it is cast to PushButton on
                /// each read.
                /// </summary>
                [OriginalNameAttribute("(L) BtnGetWinLines")]
                public Bridge.PushButton LocalBtnGetWinLines {
                    get {
                        return ((Bridge.PushButton)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["(L) BtnGetWinLines"]));
                    }
                }
                
                [OriginalNameAttribute("(L) BtnGetWinNote")]
                public Bridge.PushButton LocalBtnGetWinNote {
                    get {
                        return ((Bridge.PushButton)(root.Dictionary.Forms["EN_UtilityWindows"].Windows["EN_Note_Retrieval"].Fields["(L) BtnGetWinNote"]));
                    }
                }
            }
            
            /// <summary>
            /// Singleton wrapper for the form procedure GetCategoryPosition. Its only field is the
            /// static instance. Because Dispose does not clear that instance, the same wrapper is
            /// returned before and after the form proxy is rebuilt.
            /// </summary>
            public class GetCategoryPositionProcedure {
                
                /// <summary>
                /// Shared by every FormProcedures object, so all form proxies hand out this one
                /// wrapper.
                /// </summary>
                private static GetCategoryPositionProcedure instance;
                
                /// <summary>
                /// Private, so _Instance is the only way to obtain the wrapper.
                /// </summary>
                private GetCategoryPositionProcedure() {
                }
                
                private Script Script {
                    get {
                        // The script is looked up by name on every call and not cached, so a call
                        // made after the form has been removed from the dictionary will not find
                        // it.
                        return root.Dictionary.Forms["EN_UtilityWindows"].Procedures["GetCategoryPosition"];
                    }
                }
                
                /// <summary>
                /// Created on first read and reused afterwards. Nothing in the class resets it.
                /// </summary>
                internal static GetCategoryPositionProcedure _Instance {
                    get {
                        if ((instance == null)) {
                            instance = new GetCategoryPositionProcedure();
                        }
                        return instance;
                    }
                }
                
                /// <summary>
                /// Wraps the form procedure GetCategoryPosition with three in/out shorts and one
                /// input short. All four are converted to arguments in declaration order before the
                /// call, and the input parameter is never written back.
                /// </summary>
                public void Invoke(ref Field<short> inoutParam1, ref Field<short> inoutParam2, ref Field<short> inoutParam3, FieldReadOnly<short> inParam4) {
                    // One slot per script parameter, in declaration order. In/out and input
                    // parameters are converted the same way, so which ones are outputs is decided
                    // only by what is read back after the call.
                    Argument[] args = new Argument[4];
                    args[0] = root.PrimitiveToArgument(inoutParam1);
                    args[1] = root.PrimitiveToArgument(inoutParam2);
                    args[2] = root.PrimitiveToArgument(inoutParam3);
                    args[3] = root.PrimitiveToArgument(inParam4);
                    // The script hands back its output values on a stack, so they are popped in
                    // reverse of argument order: the third in/out parameter first, then the
                    // second, then the first. Reordering these pops would assign each value to the
                    // wrong parameter.
                    System.Collections.Generic.Stack<string> result = Script.Invoke(args);
                    // An anchored field is bound to a live Dexterity field, so the script has
                    // already written it in place; only unanchored fields are copied back from the
                    // returned stack. The pop happens only inside this branch, so a later pop
                    // takes the next value only if the skipped fields were not expected on the
                    // stack.
                    if ((inoutParam3.IsAnchored == false)) {
                        // FTConverter parses the returned text as a Short value, which is then
                        // cast to short to match the parameter.
                        inoutParam3.Value = ((short)(Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Short, result.Pop())));
                    }
                    // Each in/out field is handled separately. Whether it is anchored decides both
                    // whether it receives a value and whether a value is taken off the stack.
                    if ((inoutParam2.IsAnchored == false)) {
                        inoutParam2.Value = ((short)(Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Short, result.Pop())));
                    }
                    // Example: if inoutParam1 and inoutParam3 are unanchored and inoutParam2 is
                    // anchored, two values are popped. The first goes into inoutParam3; the
                    // inoutParam2 branch is skipped; the second goes into inoutParam1.
                    if ((inoutParam1.IsAnchored == false)) {
                        inoutParam1.Value = ((short)(Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Short, result.Pop())));
                    }
                }
                
                /// <summary>
                /// Convenience overload for plain shorts. Each value is wrapped in a field, passed
                /// to the field-based overload, and then read back into the caller's variable, so
                /// the ref arguments reflect whatever the script returned.
                /// </summary>
                public void Invoke(ref short inoutParam1, ref short inoutParam2, ref short inoutParam3, short inParam4) {
                    // Assigning a short to Field<short> relies on an implicit conversion from the
                    // bridge. The resulting field locals are what the field-based overload reads
                    // and writes.
                    Field<short> arg0Field = inoutParam1;
                    Field<short> arg1Field = inoutParam2;
                    Field<short> arg2Field = inoutParam3;
                    FieldReadOnly<short> arg3Field = inParam4;
                    // The locals are passed by ref, so the field overload can set their Value or
                    // replace them. Either way, the copy-back below reads whatever the locals hold
                    // after the call.
                    Invoke(ref arg0Field, ref arg1Field, ref arg2Field, arg3Field);
                    // The reverse implicit conversion turns each field back into a short. inParam4
                    // is not written back because it is passed by value.
                    inoutParam1 = arg0Field;
                    inoutParam2 = arg1Field;
                    inoutParam3 = arg2Field;
                }
            }
            
            /// <summary>
            /// Entry point for the form-level procedures. It hands out the shared wrapper instance
            /// rather than creating a new one.
            /// </summary>
            public class FormProcedures {
                
                /// <summary>
                /// Protected internal. The form creates its one FormProcedures in a field
                /// initializer, and the Procedures property returns it.
                /// </summary>
                protected internal FormProcedures() {
                }
                
                /// <summary>
                /// Returns the static singleton rather than an object tied to this form proxy.
                /// </summary>
                [OriginalNameAttribute("GetCategoryPosition")]
                public GetCategoryPositionProcedure GetCategoryPosition {
                    get {
                        return GetCategoryPositionProcedure._Instance;
                    }
                }
            }
            
            /// <summary>
            /// Singleton wrapper for the form function GetTopPosition. Unlike the procedure
            /// wrapper, it returns a short and takes one input with no in/out parameters.
            /// </summary>
            public class GetTopPositionFunction {
                
                private static GetTopPositionFunction instance;
                
                private GetTopPositionFunction() {
                }
                
                private Script Script {
                    get {
                        // Looked up under Functions, not Procedures, and again on every call. If
                        // the form is no longer in the dictionary's collection, this lookup will
                        // not find it.
                        return root.Dictionary.Forms["EN_UtilityWindows"].Functions["GetTopPosition"];
                    }
                }
                
                /// <summary>
                /// Lazily created and never reset. Its only field is this static instance.
                /// </summary>
                internal static GetTopPositionFunction _Instance {
                    get {
                        if ((instance == null)) {
                            instance = new GetTopPositionFunction();
                        }
                        return instance;
                    }
                }
                
                /// <summary>
                /// Calls the form function GetTopPosition. Slot 0 holds the return value and slot 1
                /// the input, which is the order the script expects. The result starts at 0 and is
                /// overwritten from the single popped value when unanchored; otherwise 0 or the
                /// anchored value is returned.
                /// </summary>
                public short Invoke(Bridge.FieldReadOnly<short> inParam1) {
                    // Two slots: the function's return value comes first, ahead of its single
                    // input parameter.
                    Bridge.Argument[] args = new Bridge.Argument[2];
                    // Starts at 0 through the implicit short-to-field conversion. This one field
                    // serves both as the slot-0 argument and as the value returned.
                    Bridge.Field<short> result = 0;
                    args[0] = root.PrimitiveToArgument(result);
                    args[1] = root.PrimitiveToArgument(inParam1);
                    // Only the return slot is read back from the stack. The input field is passed
                    // in but nothing is popped for it.
                    System.Collections.Generic.Stack<string> stack = Script.Invoke(args);
                    if ((result.IsAnchored == false)) {
                        // The single returned value is parsed with FTConverter and narrowed to
                        // short.
                        result.Value = ((short)(Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Short, stack.Pop())));
                    }
                    // Returned through an implicit field-to-short conversion. Example: if the
                    // popped text parses to 12, result.Value becomes 12 and the caller receives
                    // 12. If result is anchored, nothing is popped and the field's current value
                    // is returned.
                    return result;
                }
            }
            
            /// <summary>
            /// Singleton wrapper for the form function GetLeftPosition. Its layout matches
            /// GetTopPositionFunction line for line, so a change to one calling convention likely
            /// applies to all three function wrappers.
            /// </summary>
            public class GetLeftPositionFunction {
                
                private static GetLeftPositionFunction instance;
                
                private GetLeftPositionFunction() {
                }
                
                private Script Script {
                    get {
                        // The function name is the only difference from the other two wrappers'
                        // Script lookup.
                        return root.Dictionary.Forms["EN_UtilityWindows"].Functions["GetLeftPosition"];
                    }
                }
                
                internal static GetLeftPositionFunction _Instance {
                    get {
                        if ((instance == null)) {
                            instance = new GetLeftPositionFunction();
                        }
                        return instance;
                    }
                }
                
                /// <summary>
                /// Same calling pattern as GetTopPosition: the return value goes in slot 0 and the
                /// input in slot 1, and one value is popped after the call.
                /// </summary>
                public short Invoke(Bridge.FieldReadOnly<short> inParam1) {
                    Bridge.Argument[] args = new Bridge.Argument[2];
                    // Starts at 0 and doubles as the slot-0 argument. If the script writes nothing
                    // back and the field stays unanchored, whatever is popped decides the result.
                    Bridge.Field<short> result = 0;
                    args[0] = root.PrimitiveToArgument(result);
                    args[1] = root.PrimitiveToArgument(inParam1);
                    System.Collections.Generic.Stack<string> stack = Script.Invoke(args);
                    // One Pop per call. With an anchored result there is no Pop, and the returned
                    // short is the anchored field's value.
                    if ((result.IsAnchored == false)) {
                        result.Value = ((short)(Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Short, stack.Pop())));
                    }
                    return result;
                }
            }
            
            /// <summary>
            /// Singleton wrapper for the form function GetWidth, following the same two-slot
            /// pattern as the position functions.
            /// </summary>
            public class GetWidthFunction {
                
                private static GetWidthFunction instance;
                
                private GetWidthFunction() {
                }
                
                private Script Script {
                    get {
                        // Resolved by name each time Invoke runs. The wrapper itself holds no
                        // script reference.
                        return root.Dictionary.Forms["EN_UtilityWindows"].Functions["GetWidth"];
                    }
                }
                
                internal static GetWidthFunction _Instance {
                    get {
                        if ((instance == null)) {
                            instance = new GetWidthFunction();
                        }
                        return instance;
                    }
                }
                
                /// <summary>
                /// Same calling pattern as GetTopPosition: the return value goes in slot 0 and the
                /// input in slot 1, and one value is popped after the call.
                /// </summary>
                public short Invoke(Bridge.FieldReadOnly<short> inParam1) {
                    Bridge.Argument[] args = new Bridge.Argument[2];
                    // Field initialised to 0 and used as both the return slot and the returned
                    // value.
                    Bridge.Field<short> result = 0;
                    args[0] = root.PrimitiveToArgument(result);
                    args[1] = root.PrimitiveToArgument(inParam1);
                    System.Collections.Generic.Stack<string> stack = Script.Invoke(args);
                    // Parsed with FTConverter as a Short and narrowed with a cast before it is
                    // stored.
                    if ((result.IsAnchored == false)) {
                        result.Value = ((short)(Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Short, stack.Pop())));
                    }
                    return result;
                }
            }
            
            /// <summary>
            /// Entry point for the form-level functions. Each property returns the shared wrapper
            /// for that function.
            /// </summary>
            public class FormFunctions {
                
                /// <summary>
                /// Protected internal. The form builds its single FormFunctions in a field
                /// initializer.
                /// </summary>
                protected internal FormFunctions() {
                }
                
                /// <summary>
                /// Each of the three properties returns a static wrapper, so FormFunctions itself
                /// holds no state and any instance gives the same results.
                /// </summary>
                [OriginalNameAttribute("GetTopPosition")]
                public GetTopPositionFunction GetTopPosition {
                    get {
                        return GetTopPositionFunction._Instance;
                    }
                }
                
                [OriginalNameAttribute("GetLeftPosition")]
                public GetLeftPositionFunction GetLeftPosition {
                    get {
                        return GetLeftPositionFunction._Instance;
                    }
                }
                
                [OriginalNameAttribute("GetWidth")]
                public GetWidthFunction GetWidth {
                    get {
                        return GetWidthFunction._Instance;
                    }
                }
            }
            
            /// <summary>
            /// Table buffers scoped to this form. Each one is created on first access with the form
            /// name, so it is opened against EN_UtilityWindows, and it is then cached for this
            /// FormTables instance.
            /// </summary>
            public class FormTables {
                
                /// <summary>
                /// Each table field is null until its property is first read. Nothing here resets
                /// them, so one FormTables object keeps returning the same buffer object for its
                /// lifetime.
                /// </summary>
                private SyNotesMstrTable _SyNotesMstr;
                private SyRecordNotesMstrTable _SyRecordNotesMstr;
                private SyUserNotesMstrTable _SyUserNotesMstr;
                private EnWinNotesExtensionTable _EnWinNotesExtension;
                private EnWinNotesNotifiedTable _EnWinNotesNotified;
                private EnWinNotesTaskTable _EnWinNotesTask;
                private SyUsersMstrTable _SyUsersMstr;
                private SySecurityMstrRoleTable _SySecurityMstrRole;
                private EnNotesTaskTable _EnNotesTask;
                private EnNotesNotifiedTable _EnNotesNotified;
                private EnSetupTable _EnSetup;
                private SySecurityAssignUserRoleTable _SySecurityAssignUserRole;
                private EnNotesExtensionTable _EnNotesExtension;
                private EnNotesCategoryTable _EnNotesCategory;
                
                /// <summary>
                /// Protected internal. The form creates its FormTables in a field initializer.
                /// </summary>
                protected internal FormTables() {
                }
                
                [OriginalNameAttribute("SY_Notes_MSTR")]
                public SyNotesMstrTable SyNotesMstr {
                    get {
                        if ((this._SyNotesMstr == null)) {
                            // The form name passed here ties the buffer to EN_UtilityWindows, the
                            // same literal the rest of the class uses for lookups.
                            this._SyNotesMstr = new SyNotesMstrTable("EN_UtilityWindows");
                        }
                        return this._SyNotesMstr;
                    }
                }
                
                [OriginalNameAttribute("SY_Record_Notes_MSTR")]
                public SyRecordNotesMstrTable SyRecordNotesMstr {
                    get {
                        if ((this._SyRecordNotesMstr == null)) {
                            this._SyRecordNotesMstr = new SyRecordNotesMstrTable("EN_UtilityWindows");
                        }
                        return this._SyRecordNotesMstr;
                    }
                }
                
                [OriginalNameAttribute("SY_User_Notes_MSTR")]
                public SyUserNotesMstrTable SyUserNotesMstr {
                    get {
                        if ((this._SyUserNotesMstr == null)) {
                            this._SyUserNotesMstr = new SyUserNotesMstrTable("EN_UtilityWindows");
                        }
                        return this._SyUserNotesMstr;
                    }
                }
                
                [OriginalNameAttribute("EN_WinNotes_Extension")]
                public EnWinNotesExtensionTable EnWinNotesExtension {
                    get {
                        if ((this._EnWinNotesExtension == null)) {
                            this._EnWinNotesExtension = new EnWinNotesExtensionTable("EN_UtilityWindows");
                        }
                        return this._EnWinNotesExtension;
                    }
                }
                
                [OriginalNameAttribute("EN_WinNotes_Notified")]
                public EnWinNotesNotifiedTable EnWinNotesNotified {
                    get {
                        if ((this._EnWinNotesNotified == null)) {
                            this._EnWinNotesNotified = new EnWinNotesNotifiedTable("EN_UtilityWindows");
                        }
                        return this._EnWinNotesNotified;
                    }
                }
                
                [OriginalNameAttribute("EN_WinNotes_Task")]
                public EnWinNotesTaskTable EnWinNotesTask {
                    get {
                        if ((this._EnWinNotesTask == null)) {
                            this._EnWinNotesTask = new EnWinNotesTaskTable("EN_UtilityWindows");
                        }
                        return this._EnWinNotesTask;
                    }
                }
                
                [OriginalNameAttribute("SY_Users_MSTR")]
                public SyUsersMstrTable SyUsersMstr {
                    get {
                        if ((this._SyUsersMstr == null)) {
                            this._SyUsersMstr = new SyUsersMstrTable("EN_UtilityWindows");
                        }
                        return this._SyUsersMstr;
                    }
                }
                
                /// <summary>
                /// The attribute keeps the dictionary's lower-case spelling sySecurityMSTRRole,
                /// while the C# property and table class are Pascal-cased. sySecurityAssignUserRole
                /// below follows the same pattern.
                /// </summary>
                [OriginalNameAttribute("sySecurityMSTRRole")]
                public SySecurityMstrRoleTable SySecurityMstrRole {
                    get {
                        if ((this._SySecurityMstrRole == null)) {
                            this._SySecurityMstrRole = new SySecurityMstrRoleTable("EN_UtilityWindows");
                        }
                        return this._SySecurityMstrRole;
                    }
                }
                
                [OriginalNameAttribute("EN_Notes_Task")]
                public EnNotesTaskTable EnNotesTask {
                    get {
                        if ((this._EnNotesTask == null)) {
                            this._EnNotesTask = new EnNotesTaskTable("EN_UtilityWindows");
                        }
                        return this._EnNotesTask;
                    }
                }
                
                [OriginalNameAttribute("EN_Notes_Notified")]
                public EnNotesNotifiedTable EnNotesNotified {
                    get {
                        if ((this._EnNotesNotified == null)) {
                            this._EnNotesNotified = new EnNotesNotifiedTable("EN_UtilityWindows");
                        }
                        return this._EnNotesNotified;
                    }
                }
                
                /// <summary>
                /// A table named EN_Setup, separate from the form's EnSetup window property. The
                /// two share a dictionary name but are different proxy types held in different
                /// places.
                /// </summary>
                [OriginalNameAttribute("EN_Setup")]
                public EnSetupTable EnSetup {
                    get {
                        if ((this._EnSetup == null)) {
                            this._EnSetup = new EnSetupTable("EN_UtilityWindows");
                        }
                        return this._EnSetup;
                    }
                }
                
                [OriginalNameAttribute("sySecurityAssignUserRole")]
                public SySecurityAssignUserRoleTable SySecurityAssignUserRole {
                    get {
                        if ((this._SySecurityAssignUserRole == null)) {
                            this._SySecurityAssignUserRole = new SySecurityAssignUserRoleTable("EN_UtilityWindows");
                        }
                        return this._SySecurityAssignUserRole;
                    }
                }
                
                [OriginalNameAttribute("EN_Notes_Extension")]
                public EnNotesExtensionTable EnNotesExtension {
                    get {
                        if ((this._EnNotesExtension == null)) {
                            this._EnNotesExtension = new EnNotesExtensionTable("EN_UtilityWindows");
                        }
                        return this._EnNotesExtension;
                    }
                }
                
                [OriginalNameAttribute("EN_Notes_Category")]
                public EnNotesCategoryTable EnNotesCategory {
                    get {
                        if ((this._EnNotesCategory == null)) {
                            this._EnNotesCategory = new EnNotesCategoryTable("EN_UtilityWindows");
                        }
                        return this._EnNotesCategory;
                    }
                }
            }
            
            /// <summary>
            /// No form commands are exposed; this class exists only so Commands has a type to
            /// return.
            /// </summary>
            public class FormCommands {
                
                /// <summary>
                /// Protected internal constructor for the empty commands holder the form creates
                /// with itself.
                /// </summary>
                protected internal FormCommands() {
                }
            }
            
            /// <summary>
            /// These holders are created along with the form proxy, so a proxy rebuilt after
            /// Dispose starts with a new set of holders and freshly cached tables.
            /// </summary>
            private FormProcedures procedures = new FormProcedures();
            /// <summary>
            /// Instance field initializers run before the FormProxy base constructor, so these
            /// holders already exist while the base class is being built from the looked-up form.
            /// </summary>
            private FormFunctions functions = new FormFunctions();
            private FormTables tables = new FormTables();
            private FormCommands commands = new FormCommands();
            
            /// <summary>
            /// Returns the holder created with this proxy. Its wrapper is static and shared across
            /// proxies.
            /// </summary>
            public FormProcedures Procedures {
                get {
                    return this.procedures;
                }
            }
            
            /// <summary>
            /// Returns this proxy's FormFunctions. Every property on it returns a static wrapper,
            /// so the holder carries no per-proxy state.
            /// </summary>
            public FormFunctions Functions {
                get {
                    return this.functions;
                }
            }
            
            /// <summary>
            /// A caller that keeps this Tables object across Dispose keeps its cached buffers,
            /// whereas Instance.Tables read afterwards is a different object with none cached.
            /// </summary>
            public FormTables Tables {
                get {
                    return this.tables;
                }
            }
            
            public FormCommands Commands {
                get {
                    return this.commands;
                }
            }
        }
    }
}
