namespace Microsoft.Dexterity.Applications.EnhancedNotesDictionary
{
    using System;
    using Microsoft.Dexterity.Bridge;
    
    /// <summary>
    /// This script is to copy or duplicate an existing note to multiple user or a list. 
    ///</summary>
    public class EnEmailNoteWinFunction
    {
        
        /// <summary>
        /// This is the one shared instance, created lazily by _Instance.
        /// </summary>
        private static EnEmailNoteWinFunction instance;
        
        private EnEmailNoteWinFunction()
        {
        }

        private Script Script
        {
            get
            {
                // The script named EN_EmailNoteWin must exist in the dictionary, and the name must
                // match exactly.
                return root.Dictionary.Functions["EN_EmailNoteWin"];
            }
        }
                
        internal static EnEmailNoteWinFunction _Instance
        {
            get
            {
                if ((instance == null))
                {
                    instance = new EnEmailNoteWinFunction();
                }
                return instance;
            }
        }
        
        /// <summary>
        /// This script is to copy or duplicate an existing note to multiple user or a list.
        ///
        ///@param inParam1
        ///- Note Title
        ///
        ///@param inParam3
        ///- Copy Note Favorite Individually
        ///
        ///@param inParam4
        ///- Effective Date
        ///</summary>
        public string Invoke(FieldReadOnly<string> inParam1, FieldReadOnly<string> inParam2, FieldReadOnly<int> inParam3, FieldReadOnly<System.DateTime> inParam4)
        {
            // The return value goes in slot 0, followed by the inputs in parameter order; inParam2
            // is a string here, unlike the decimal in EnEMailNoteFunction.
            Argument[] args = new Argument[5];
            Field<string> _return = (string)null;
            args[0] = root.PrimitiveToArgument(_return);
            args[1] = root.PrimitiveToArgument(inParam1);
            args[2] = root.PrimitiveToArgument(inParam2);
            args[3] = root.PrimitiveToArgument(inParam3);
            args[4] = root.PrimitiveToArgument(inParam4);
            System.Collections.Generic.Stack<string> ret = this.Script.Invoke(args);
            // The result string is popped only when the return field is unanchored; it starts as
            // null.
            if ((_return.IsAnchored == false))
            {
                _return.Value = ((string)(FTConverter.FromString(FieldType.String, ret.Pop())));
            }
            return _return;
        }
    }
}
