namespace Microsoft.Dexterity.Applications.EnhancedNotesDictionary
{
    using System;
    using Microsoft.Dexterity.Bridge;
    
    /// <summary>
    /// The wrappers' way into the EnhancedNotes dictionary and into script arguments.
    ///</summary>
    internal class root
    {
        
        internal static Dictionary Dictionary
        {
            get
            {
                // Looked up on every call, so the wrappers always reach the host's current
                // dictionary.
                return Host.GetDictionary("EnhancedNotes");
            }
        }
        
        /// <summary>
        /// A Field is a return slot, an out or an in/out parameter: the script may write it.
        ///</summary>
        internal static Argument PrimitiveToArgument<T>(Field<T> field)
        {
            return new Argument(field, true);
        }
        
        /// <summary>
        /// A FieldReadOnly is an input: the script only reads it.
        ///</summary>
        internal static Argument PrimitiveToArgument<T>(FieldReadOnly<T> field)
        {
            return new Argument(field, false);
        }
    }
}
