/*
 * Typed buffers for the EnhancedNotes dictionary's own tables and for the host tables it reads,
 * each tied to a form by the name passed to its constructor. A buffer holds one row at a time.
 * Each field property builds a new TableField on this buffer and the named column, so what it
 * reads belongs to whatever row the last GetFirst or GetNext left in the buffer. For that reason
 * EnhancedNotesWrapper.Rows yields the buffer itself, reads the fields inside the loop, and closes
 * the buffer at the end. The notes window takes its lines from the two extension tables and fills
 * its choices from the category, user, role, membership and setup tables.
 */
namespace Microsoft.Dexterity.Applications.EnhancedNotesDictionary
{
    using System;
    using Microsoft.Dexterity.Bridge;
    
    /// <summary>
    /// A form's buffer of the SY_Notes_MSTR table.
    ///</summary>
    [OriginalNameAttribute("SY_Notes_MSTR")]
    public class SyNotesMstrTable : TableBuffer
    {
        
        /// <summary>
        /// Only code in this assembly or a subclass can build a buffer. The first argument names
        /// the table as the dictionary does, and the second names the form that owns this buffer.
        /// </summary>
        protected internal SyNotesMstrTable(string formName) : 
                base("SY_Notes_MSTR", formName)
        {
        }
    }
    
    /// <summary>
    /// A form's buffer of the SY_Record_Notes_MSTR table.
    ///</summary>
    [OriginalNameAttribute("SY_Record_Notes_MSTR")]
    public class SyRecordNotesMstrTable : TableBuffer
    {
        
        protected internal SyRecordNotesMstrTable(string formName) : 
                base("SY_Record_Notes_MSTR", formName)
        {
        }
    }
    
    /// <summary>
    /// A form's buffer of the SY_User_Notes_MSTR table.
    ///</summary>
    [OriginalNameAttribute("SY_User_Notes_MSTR")]
    public class SyUserNotesMstrTable : TableBuffer
    {
        
        protected internal SyUserNotesMstrTable(string formName) : 
                base("SY_User_Notes_MSTR", formName)
        {
        }
    }
    
    /// <summary>
    /// A form's buffer of the EN_WinNotes_Extension table.
    ///</summary>
    [OriginalNameAttribute("EN_WinNotes_Extension")]
    public class EnWinNotesExtensionTable : TableBuffer
    {
        
        /// <summary>
        /// One row per saved line of a window note. AddEnhancedWindowNotes shows only the rows
        /// whose Note Name equals the name it is given.
        /// </summary>
        protected internal EnWinNotesExtensionTable(string formName) : 
                base("EN_WinNotes_Extension", formName)
        {
        }
        
        /// <summary>
        /// AddEnhancedWindowNotes compares this key with the string == operator, which is ordinal.
        /// A name that differs only in case finds no lines.
        /// </summary>
        [OriginalNameAttribute("Note Name")]
        public TableField<string> NoteName
        {
            get
            {
                return new TableField<string>(this, "Note Name");
            }
        }
        
        /// <summary>
        /// Only the date part is shown in the first column, through ToShortDateString. Any time of
        /// day is dropped from view.
        /// </summary>
        [OriginalNameAttribute("Date")]
        public TableField<System.DateTime> Date
        {
            get
            {
                return new TableField<System.DateTime>(this, "Date");
            }
        }
        
        [OriginalNameAttribute("User Name")]
        public TableField<string> UserName
        {
            get
            {
                return new TableField<string>(this, "User Name");
            }
        }
        
        [OriginalNameAttribute("Category")]
        public TableField<string> Category
        {
            get
            {
                return new TableField<string>(this, "Category");
            }
        }
        
        [OriginalNameAttribute("Text Field")]
        public TableField<string> TextField
        {
            get
            {
                return new TableField<string>(this, "Text Field");
            }
        }
    }
    
    /// <summary>
    /// A form's buffer of the EN_WinNotes_Notified table.
    ///</summary>
    [OriginalNameAttribute("EN_WinNotes_Notified")]
    public class EnWinNotesNotifiedTable : TableBuffer
    {
        
        protected internal EnWinNotesNotifiedTable(string formName) : 
                base("EN_WinNotes_Notified", formName)
        {
        }
    }
    
    /// <summary>
    /// A form's buffer of the EN_WinNotes_Task table.
    ///</summary>
    [OriginalNameAttribute("EN_WinNotes_Task")]
    public class EnWinNotesTaskTable : TableBuffer
    {
        
        protected internal EnWinNotesTaskTable(string formName) : 
                base("EN_WinNotes_Task", formName)
        {
        }
    }
    
    /// <summary>
    /// A form's buffer of the SY_Users_MSTR table.
    ///</summary>
    [OriginalNameAttribute("SY_Users_MSTR")]
    public class SyUsersMstrTable : TableBuffer
    {
        
        /// <summary>
        /// LoadControlValues turns every row into one GPUser built from User ID and User Name.
        /// These users head the assignee list in table order.
        /// </summary>
        protected internal SyUsersMstrTable(string formName) : 
                base("SY_Users_MSTR", formName)
        {
        }
        
        /// <summary>
        /// Role membership looks up users by this ID. A membership row whose user has no row here
        /// adds no one to its role.
        /// </summary>
        [OriginalNameAttribute("User ID")]
        public TableField<string> UserId
        {
            get
            {
                return new TableField<string>(this, "User ID");
            }
        }
        
        [OriginalNameAttribute("User Name")]
        public TableField<string> UserName
        {
            get
            {
                return new TableField<string>(this, "User Name");
            }
        }
    }
    
    /// <summary>
    /// A form's buffer of the sySecurityMSTRRole table.
    ///</summary>
    [OriginalNameAttribute("sySecurityMSTRRole")]
    public class SySecurityMstrRoleTable : TableBuffer
    {
        
        /// <summary>
        /// Read only when EN_Setup's Include Security Groups is true. Each row becomes a
        /// GPUserClass, listed after all users.
        /// </summary>
        protected internal SySecurityMstrRoleTable(string formName) : 
                base("sySecurityMSTRRole", formName)
        {
        }
        
        [OriginalNameAttribute("Security Role ID")]
        public TableField<string> SecurityRoleId
        {
            get
            {
                return new TableField<string>(this, "Security Role ID");
            }
        }
        
        [OriginalNameAttribute("Security Role Name")]
        public TableField<string> SecurityRoleName
        {
            get
            {
                return new TableField<string>(this, "Security Role Name");
            }
        }
    }
    
    /// <summary>
    /// A form's buffer of the EN_Notes_Task table.
    ///</summary>
    [OriginalNameAttribute("EN_Notes_Task")]
    public class EnNotesTaskTable : TableBuffer
    {
        
        protected internal EnNotesTaskTable(string formName) : 
                base("EN_Notes_Task", formName)
        {
        }
    }
    
    /// <summary>
    /// A form's buffer of the EN_Notes_Notified table.
    ///</summary>
    [OriginalNameAttribute("EN_Notes_Notified")]
    public class EnNotesNotifiedTable : TableBuffer
    {
        
        protected internal EnNotesNotifiedTable(string formName) : 
                base("EN_Notes_Notified", formName)
        {
        }
    }
    
    /// <summary>
    /// A form's buffer of the EN_Setup table.
    ///</summary>
    [OriginalNameAttribute("EN_Setup")]
    public class EnSetupTable : TableBuffer
    {
        
        /// <summary>
        /// Only the first row counts, through Take(1). With no row at all, AllowDelete stays false
        /// and roles are not listed.
        /// </summary>
        protected internal EnSetupTable(string formName) : 
                base("EN_Setup", formName)
        {
        }
        
        [OriginalNameAttribute("Allow Delete")]
        public TableField<bool> AllowDelete
        {
            get
            {
                return new TableField<bool>(this, "Allow Delete");
            }
        }
        
        [OriginalNameAttribute("Include Security Groups")]
        public TableField<bool> IncludeSecurityGroups
        {
            get
            {
                return new TableField<bool>(this, "Include Security Groups");
            }
        }
    }
    
    /// <summary>
    /// A form's buffer of the sySecurityAssignUserRole table.
    ///</summary>
    [OriginalNameAttribute("sySecurityAssignUserRole")]
    public class SySecurityAssignUserRoleTable : TableBuffer
    {
        
        /// <summary>
        /// Each row puts one user into one role's Users list. The row is skipped unless both IDs
        /// match loaded rows. For example, ann/QA adds Ann to the QA role. Where IDs repeat, the
        /// first match wins, and a repeated row adds the user again.
        /// </summary>
        protected internal SySecurityAssignUserRoleTable(string formName) : 
                base("sySecurityAssignUserRole", formName)
        {
        }
        
        [OriginalNameAttribute("User ID")]
        public TableField<string> UserId
        {
            get
            {
                return new TableField<string>(this, "User ID");
            }
        }
        
        [OriginalNameAttribute("Security Role ID")]
        public TableField<string> SecurityRoleId
        {
            get
            {
                return new TableField<string>(this, "Security Role ID");
            }
        }
    }
    
    /// <summary>
    /// A form's buffer of the EN_Notes_Extension table.
    ///</summary>
    [OriginalNameAttribute("EN_Notes_Extension")]
    public class EnNotesExtensionTable : TableBuffer
    {
        
        /// <summary>
        /// Lines of a record note. AddEnhancedRecordNotes shows the rows whose Note Index equals
        /// the decimal it is given, in table order.
        /// </summary>
        protected internal EnNotesExtensionTable(string formName) : 
                base("EN_Notes_Extension", formName)
        {
        }
        
        /// <summary>
        /// A decimal key, compared by value. This means 1 and 1.00 select the same note's lines.
        /// </summary>
        [OriginalNameAttribute("Note Index")]
        public TableField<decimal> NoteIndex
        {
            get
            {
                return new TableField<decimal>(this, "Note Index");
            }
        }
        
        [OriginalNameAttribute("Date")]
        public TableField<System.DateTime> Date
        {
            get
            {
                return new TableField<System.DateTime>(this, "Date");
            }
        }
        
        [OriginalNameAttribute("User Name")]
        public TableField<string> UserName
        {
            get
            {
                return new TableField<string>(this, "User Name");
            }
        }
        
        [OriginalNameAttribute("Category")]
        public TableField<string> Category
        {
            get
            {
                return new TableField<string>(this, "Category");
            }
        }
        
        [OriginalNameAttribute("Text Field")]
        public TableField<string> TextField
        {
            get
            {
                return new TableField<string>(this, "Text Field");
            }
        }
    }
    
    /// <summary>
    /// A form's buffer of the EN_Notes_Category table.
    ///</summary>
    [OriginalNameAttribute("EN_Notes_Category")]
    public class EnNotesCategoryTable : TableBuffer
    {
        
        /// <summary>
        /// Each row adds its Category text to the category list in table order. Repeated values
        /// stay in the list, and an empty table leaves only the "no category" choice, which reads
        /// as an empty string.
        /// </summary>
        protected internal EnNotesCategoryTable(string formName) : 
                base("EN_Notes_Category", formName)
        {
        }
        
        [OriginalNameAttribute("Category")]
        public TableField<string> Category
        {
            get
            {
                return new TableField<string>(this, "Category");
            }
        }
    }
}
