namespace Microsoft.Dexterity.Applications.EnhancedNotesDictionary
{
    using System;
    using Microsoft.Dexterity.Bridge;
    
    /// <summary>
    /// Assigns a note to a selected list or user, based on a task name. A result code is returned in outParam5.
    ///</summary>
    public class EnAssignNoteWinFunction
    {
        
        /// <summary>
        /// This is the one shared instance, created lazily by _Instance.
        /// </summary>
        private static EnAssignNoteWinFunction instance;
        
        private EnAssignNoteWinFunction()
        {
        }

        private Script Script
        {
            get
            {
                // The name must match the EN_AssignNoteWin script in the dictionary.
                return root.Dictionary.Functions["EN_AssignNoteWin"];
            }
        }
                
        internal static EnAssignNoteWinFunction _Instance
        {
            get
            {
                if ((instance == null))
                {
                    instance = new EnAssignNoteWinFunction();
                }
                return instance;
            }
        }
        
        /// <summary>
        /// Assigns a note to a selected list or user, based on a task name. A result code is returned in outParam5.
        ///
        ///@param inParam1
        ///inParam1  - Task Name
        ///
        ///@param inParam2
        ///inParam2  - User/List
        ///
        ///@param inParam3
        ///inParam3  - User ID or List ID
        ///
        ///@param inParam4
        ///inParam4  - Company ID
        ///
        ///@param outParam5
        ///outParam5  - Result code
        ///</summary>
        public bool Invoke(FieldReadOnly<string> inParam1, FieldReadOnly<string> inParam2, FieldReadOnly<string> inParam3, FieldReadOnly<string> inParam4, ref Field<int> outParam5)
        {
            // Slot 0 holds the return value, slots 1 to 4 hold task name, user or list, ID and
            // company, and slot 5 holds the result code.
            Argument[] args = new Argument[6];
            Field<bool> _return = false;
            args[0] = root.PrimitiveToArgument(_return);
            args[1] = root.PrimitiveToArgument(inParam1);
            args[2] = root.PrimitiveToArgument(inParam2);
            args[3] = root.PrimitiveToArgument(inParam3);
            args[4] = root.PrimitiveToArgument(inParam4);
            args[5] = root.PrimitiveToArgument(outParam5);
            System.Collections.Generic.Stack<string> ret = this.Script.Invoke(args);
            // The result code is popped first and the return value after it; swapping these blocks
            // would mix up the two values.
            if ((outParam5.IsAnchored == false))
            {
                // The script returns a Long, so the result code is read as 32 bits.
                outParam5.Value = ((int)(FTConverter.FromString(FieldType.Long, ret.Pop())));
            }
            if ((_return.IsAnchored == false))
            {
                // This is popped after the result code, so it reads the boolean return value.
                _return.Value = ((bool)(FTConverter.FromString(FieldType.Boolean, ret.Pop())));
            }
            return _return;
        }
        
        /// <summary>
        /// Assigns a note to a selected list or user, based on a task name. A result code is returned in outParam5.
        ///
        ///@param inParam1
        ///inParam1  - Task Name
        ///
        ///@param inParam2
        ///inParam2  - User/List
        ///
        ///@param inParam3
        ///inParam3  - User ID or List ID
        ///
        ///@param inParam4
        ///inParam4  - Company ID
        ///
        ///@param outParam5
        ///outParam5  - Result code
        ///</summary>
        public bool Invoke(string inParam1, string inParam2, string inParam3, string inParam4, out System.Int32 outParam5)
        {
            // Plain arguments are wrapped by implicit conversion before the call is forwarded to
            // the Field overload.
            Microsoft.Dexterity.Bridge.FieldReadOnly<string> __inParam1 = inParam1;
            Microsoft.Dexterity.Bridge.FieldReadOnly<string> __inParam2 = inParam2;
            Microsoft.Dexterity.Bridge.FieldReadOnly<string> __inParam3 = inParam3;
            Microsoft.Dexterity.Bridge.FieldReadOnly<string> __inParam4 = inParam4;
            // The result code starts at 0 and is copied out after the call returns.
            Microsoft.Dexterity.Bridge.Field<System.Int32> __outParam5 = 0;
            bool __result = this.Invoke(__inParam1, __inParam2, __inParam3, __inParam4, ref __outParam5);
            outParam5 = __outParam5;
            return __result;
        }
    }
}
