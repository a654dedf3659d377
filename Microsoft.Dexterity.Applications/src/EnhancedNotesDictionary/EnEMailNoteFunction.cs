namespace Microsoft.Dexterity.Applications.EnhancedNotesDictionary
{
    using System;
    using Microsoft.Dexterity.Bridge;
    
    /// <summary>
    ///This function is used to copy or duplicates a note to a selected user or list.
    ///</summary>
    public class EnEMailNoteFunction
    {
        
        /// <summary>
        /// The single shared wrapper is created on first use by _Instance; the private constructor
        /// means no other code can make another.
        /// </summary>
        private static EnEMailNoteFunction instance;
        
        private EnEMailNoteFunction()
        {
        }

        private Script Script
        {
            get
            {
                // The script is looked up by name on every call, so the name must match the
                // function in the dictionary exactly.
                return root.Dictionary.Functions["EN_EMailNote"];
            }
        }
                
        internal static EnEMailNoteFunction _Instance
        {
            get
            {
                // This lazy creation has no lock, so two threads arriving at once could each build
                // an instance; the wrapper holds no state, so either one works.
                if ((instance == null))
                {
                    instance = new EnEMailNoteFunction();
                }
                return instance;
            }
        }
        
        /// <summary>
        /// This function is to copy a note to a selected user or list.
        ///
        ///@param inParam1
        ///inParam1 note title
        ///
        ///@param inParam3
        ///inParam3 iscopyfavoriteObject
        ///
        ///@param inParam4
        ///inParam4 effectiveDate
        ///</summary>
        public string Invoke(FieldReadOnly<string> inParam1, FieldReadOnly<decimal> inParam2, FieldReadOnly<int> inParam3, FieldReadOnly<System.DateTime> inParam4)
        {
            // Slot 0 is reserved for the return value and the four inputs follow in the script's
            // parameter order; inParam2 must stay in slot 2 even though it has no description.
            Argument[] args = new Argument[5];
            Field<string> _return = (string)null;
            args[0] = root.PrimitiveToArgument(_return);
            args[1] = root.PrimitiveToArgument(inParam1);
            args[2] = root.PrimitiveToArgument(inParam2);
            args[3] = root.PrimitiveToArgument(inParam3);
            args[4] = root.PrimitiveToArgument(inParam4);
            System.Collections.Generic.Stack<string> ret = this.Script.Invoke(args);
            // An anchored field is tied directly to script storage and already holds the result,
            // so the value is popped from the returned stack only when it is not anchored.
            if ((_return.IsAnchored == false))
            {
                _return.Value = ((string)(FTConverter.FromString(FieldType.String, ret.Pop())));
            }
            return _return;
        }
    }
}
