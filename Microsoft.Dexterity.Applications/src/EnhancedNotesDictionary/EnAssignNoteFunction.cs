namespace Microsoft.Dexterity.Applications.EnhancedNotesDictionary
{
    using System;
    using Microsoft.Dexterity.Bridge;
    
    /// <summary>
    ///This function is to assign a note to a selected list or user. A result code is returned in outParam5.
    ///</summary>
    public class EnAssignNoteFunction
    {
        
        /// <summary>
        /// This is the one shared instance, created lazily by _Instance.
        /// </summary>
        private static EnAssignNoteFunction instance;
        
        private EnAssignNoteFunction()
        {
        }

        private Script Script
        {
            get
            {
                // The name must match the EN_AssignNote script in the dictionary.
                return root.Dictionary.Functions["EN_AssignNote"];
            }
        }
                
        internal static EnAssignNoteFunction _Instance
        {
            get
            {
                if ((instance == null))
                {
                    instance = new EnAssignNoteFunction();
                }
                return instance;
            }
        }
        
        /// <summary>
        /// This function is to assign a note to a selected list or user. A result code is returned in outParam5.
        ///
        ///@param inParam1
        ///inParam1  - Note Template
        ///
        ///@param inParam2
        ///inParam2  - Activation Date
        ///
        ///@param inParam3
        ///inParam3  - User/List
        ///
        ///@param inParam4
        ///inParam4  - User ID or List ID
        ///
        ///@param outParam5
        ///outParam5  - Result code
        ///</summary>
        public bool Invoke(FieldReadOnly<decimal> inParam1, FieldReadOnly<string> inParam2, FieldReadOnly<string> inParam3, FieldReadOnly<string> inParam4, ref Field<int> outParam5)
        {
            // There are six slots: the return value at 0, the four inputs at 1 to 4, and the
            // result code at 5, in the script's parameter order.
            Argument[] args = new Argument[6];
            Field<bool> _return = false;
            args[0] = root.PrimitiveToArgument(_return);
            args[1] = root.PrimitiveToArgument(inParam1);
            args[2] = root.PrimitiveToArgument(inParam2);
            args[3] = root.PrimitiveToArgument(inParam3);
            args[4] = root.PrimitiveToArgument(inParam4);
            // outParam5 is passed in like an input so the script can write the result code into
            // it.
            args[5] = root.PrimitiveToArgument(outParam5);
            // The returned stack holds the values written back by the script.
            System.Collections.Generic.Stack<string> ret = this.Script.Invoke(args);
            // The result code is popped before the return value, so these two blocks must stay in
            // this order or each would read the other's value.
            if ((outParam5.IsAnchored == false))
            {
                // The script returns a Long, so the result code is read as the 32-bit int it is
                // exposed as.
                outParam5.Value = ((int)(FTConverter.FromString(FieldType.Long, ret.Pop())));
            }
            if ((_return.IsAnchored == false))
            {
                // This runs after outParam5 has popped its entry, so the next item on the stack is
                // the boolean result.
                _return.Value = ((bool)(FTConverter.FromString(FieldType.Boolean, ret.Pop())));
            }
            return _return;
        }
        
        /// <summary>
        /// This function is to assign a note to a selected list or user. A result code is returned in outParam5.
        ///
        ///@param inParam1
        ///inParam1  - Note Template
        ///
        ///@param inParam2
        ///inParam2  - Activation Date
        ///
        ///@param inParam3
        ///inParam3  - User/List
        ///
        ///@param inParam4
        ///inParam4  - User ID or List ID
        ///
        ///@param outParam5
        ///outParam5  - Result code
        ///</summary>
        public bool Invoke(decimal inParam1, string inParam2, string inParam3, string inParam4, out System.Int32 outParam5)
        {
            // These implicit conversions wrap plain values so that callers do not need to build
            // Field objects themselves.
            Microsoft.Dexterity.Bridge.FieldReadOnly<decimal> __inParam1 = inParam1;
            Microsoft.Dexterity.Bridge.FieldReadOnly<string> __inParam2 = inParam2;
            Microsoft.Dexterity.Bridge.FieldReadOnly<string> __inParam3 = inParam3;
            Microsoft.Dexterity.Bridge.FieldReadOnly<string> __inParam4 = inParam4;
            // The result code starts at 0, so 0 is returned if the script leaves it unchanged.
            Microsoft.Dexterity.Bridge.Field<System.Int32> __outParam5 = 0;
            bool __result = this.Invoke(__inParam1, __inParam2, __inParam3, __inParam4, ref __outParam5);
            // The Field is converted back to a plain int to fill the out parameter.
            outParam5 = __outParam5;
            return __result;
        }
    }
}
