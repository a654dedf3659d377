/*
 * Exposes the EnhancedNotes dictionary's forms, global procedures and global functions as static
 * read-only properties, each returning an instance held by its wrapper class rather than building
 * a new one. The add-in reaches the dictionary through these: the base notes form factory calls
 * Functions.CanLaunch before the enhanced window is built, and the notes window reads every table
 * it shows from Forms.EnUtilityWindows. For the function wrappers whose code appears here,
 * _Instance creates the object on first read, and each Invoke looks up its script by the same name
 * that OriginalNameAttribute carries.
 */
namespace Microsoft.Dexterity.Applications.EnhancedNotes
{
    using System;
    using Microsoft.Dexterity.Bridge;
    using Microsoft.Dexterity.Applications.EnhancedNotesDictionary;
    
    /// <summary>
    /// The EnhancedNotes dictionary's forms; each property returns the shared proxy.
    ///</summary>
    public static class Forms
    {
        
        /// <summary>
        /// The notes window reads its categories, users, setup row, security roles, role members
        /// and saved note lines from this form's Tables, and its row reader closes each table in a
        /// finally block, so every read starts again from the first row.
        /// </summary>
        [OriginalNameAttribute("EN_UtilityWindows")]
        public static EnUtilityWindowsForm EnUtilityWindows
        {
            get
            {
                return EnUtilityWindowsForm.Instance;
            }
        }
    }
    
    /// <summary>
    /// The EnhancedNotes dictionary's global procedures; each property returns the shared wrapper.
    ///</summary>
    public static class Procedures
    {
        
        /// <summary>
        /// The attribute holds the dictionary's own resource name, which may contain spaces, as
        /// Command Triggers does, while the property name is a C# identifier made from it.
        /// </summary>
        [OriginalNameAttribute("AddShortcuts")]
        public static AddShortcutsProcedure AddShortcuts
        {
            get
            {
                return AddShortcutsProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("Command Triggers")]
        public static CommandTriggersProcedure CommandTriggers
        {
            get
            {
                return CommandTriggersProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("Create Security")]
        public static CreateSecurityProcedure CreateSecurity
        {
            get
            {
                return CreateSecurityProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("ELZ_About")]
        public static ElzAboutProcedure ElzAbout
        {
            get
            {
                return ElzAboutProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EN_AddDueDate")]
        public static EnAddDueDateProcedure EnAddDueDate
        {
            get
            {
                return EnAddDueDateProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EN_AddDueDateWin")]
        public static EnAddDueDateWinProcedure EnAddDueDateWin
        {
            get
            {
                return EnAddDueDateWinProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EN_AddNotified")]
        public static EnAddNotifiedProcedure EnAddNotified
        {
            get
            {
                return EnAddNotifiedProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EN_AddNotifiedWin")]
        public static EnAddNotifiedWinProcedure EnAddNotifiedWin
        {
            get
            {
                return EnAddNotifiedWinProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EN_AddTask")]
        public static EnAddTaskProcedure EnAddTask
        {
            get
            {
                return EnAddTaskProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EN_AddTaskWin")]
        public static EnAddTaskWinProcedure EnAddTaskWin
        {
            get
            {
                return EnAddTaskWinProcedure._Instance;
            }
        }
        
        /// <summary>
        /// The notes window exposes AllowDelete, read from the first EN_Setup row and false when
        /// that table has no rows; this getter checks nothing and returns the wrapper however it is
        /// reached.
        /// </summary>
        [OriginalNameAttribute("EN_DeleteNoteHistory")]
        public static EnDeleteNoteHistoryProcedure EnDeleteNoteHistory
        {
            get
            {
                return EnDeleteNoteHistoryProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EN_DeleteNoteHistoryWin")]
        public static EnDeleteNoteHistoryWinProcedure EnDeleteNoteHistoryWin
        {
            get
            {
                return EnDeleteNoteHistoryWinProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EN_SwitchCompany")]
        public static EnSwitchCompanyProcedure EnSwitchCompany
        {
            get
            {
                return EnSwitchCompanyProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EnhancedNotes_CloseCommand")]
        public static EnhancedNotesCloseCommandProcedure EnhancedNotesCloseCommand
        {
            get
            {
                return EnhancedNotesCloseCommandProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EnhancedNotes_OpenCommand")]
        public static EnhancedNotesOpenCommandProcedure EnhancedNotesOpenCommand
        {
            get
            {
                return EnhancedNotesOpenCommandProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EnhancedNotes_Report")]
        public static EnhancedNotesReportProcedure EnhancedNotesReport
        {
            get
            {
                return EnhancedNotesReportProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("EnhancedWindowNotes_Report")]
        public static EnhancedWindowNotesReportProcedure EnhancedWindowNotesReport
        {
            get
            {
                return EnhancedWindowNotesReportProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("GetCategoryPosition")]
        public static GetCategoryPositionProcedure GetCategoryPosition
        {
            get
            {
                return GetCategoryPositionProcedure._Instance;
            }
        }
        
        [OriginalNameAttribute("ShowWarning")]
        public static ShowWarningProcedure ShowWarning
        {
            get
            {
                return ShowWarningProcedure._Instance;
            }
        }
    }
    
    /// <summary>
    /// The EnhancedNotes dictionary's global functions; each property returns the shared wrapper.
    ///</summary>
    public static class Functions
    {
        
        /// <summary>
        /// The base factory's registration check returns this function's Invoke result unchanged,
        /// so any change to what CanLaunch returns decides whether the enhanced window can be
        /// built.
        /// </summary>
        [OriginalNameAttribute("CanLaunch")]
        public static CanLaunchFunction CanLaunch
        {
            get
            {
                return CanLaunchFunction._Instance;
            }
        }
        
        /// <summary>
        /// In the function wrappers shown, _Instance is internal and the constructor private, so
        /// code outside this assembly reaches those wrappers only through these properties.
        /// </summary>
        [OriginalNameAttribute("CheckRegistration")]
        public static CheckRegistrationFunction CheckRegistration
        {
            get
            {
                return CheckRegistrationFunction._Instance;
            }
        }
        
        [OriginalNameAttribute("CheckTables")]
        public static CheckTablesFunction CheckTables
        {
            get
            {
                return CheckTablesFunction._Instance;
            }
        }
        
        /// <summary>
        /// The EN_AssignNote wrapper passes six argument slots, the return value first, and pops
        /// the result code before the boolean return; its plain-value overload starts the result
        /// code at 0, so 0 comes back when the script leaves it untouched.
        /// </summary>
        [OriginalNameAttribute("EN_AssignNote")]
        public static EnAssignNoteFunction EnAssignNote
        {
            get
            {
                return EnAssignNoteFunction._Instance;
            }
        }
        
        /// <summary>
        /// EN_AssignNoteWin differs from EN_AssignNote in its inputs: a task name string in place
        /// of the decimal first input, and a company ID as the fourth; both report their result
        /// code the same way through outParam5.
        /// </summary>
        [OriginalNameAttribute("EN_AssignNoteWin")]
        public static EnAssignNoteWinFunction EnAssignNoteWin
        {
            get
            {
                return EnAssignNoteWinFunction._Instance;
            }
        }
        
        /// <summary>
        /// EN_EMailNote's Invoke returns a string rather than a boolean, has no result-code output,
        /// and takes a decimal second input that carries no description of its own.
        /// </summary>
        [OriginalNameAttribute("EN_EMailNote")]
        public static EnEMailNoteFunction EnEMailNote
        {
            get
            {
                return EnEMailNoteFunction._Instance;
            }
        }
        
        [OriginalNameAttribute("EN_EmailNoteWin")]
        public static EnEmailNoteWinFunction EnEmailNoteWin
        {
            get
            {
                return EnEmailNoteWinFunction._Instance;
            }
        }
        
        [OriginalNameAttribute("EN_MailEnabled")]
        public static EnMailEnabledFunction EnMailEnabled
        {
            get
            {
                return EnMailEnabledFunction._Instance;
            }
        }
        
        [OriginalNameAttribute("IsSuperUser")]
        public static IsSuperUserFunction IsSuperUser
        {
            get
            {
                return IsSuperUserFunction._Instance;
            }
        }
        
        [OriginalNameAttribute("RegDate")]
        public static RegDateFunction RegDate
        {
            get
            {
                return RegDateFunction._Instance;
            }
        }
        
        [OriginalNameAttribute("Registration")]
        public static RegistrationFunction Registration
        {
            get
            {
                return RegistrationFunction._Instance;
            }
        }
        
        [OriginalNameAttribute("UserHasRole")]
        public static UserHasRoleFunction UserHasRole
        {
            get
            {
                return UserHasRoleFunction._Instance;
            }
        }
    }
}
