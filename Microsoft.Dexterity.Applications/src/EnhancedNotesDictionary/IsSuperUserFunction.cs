namespace Microsoft.Dexterity.Applications.EnhancedNotesDictionary
{
    using System;
    using Microsoft.Dexterity.Bridge;
    
    /// <summary>
    ///This function is to determine if the user is a super user.
    ///</summary>
    public class IsSuperUserFunction
    {
        
        /// <summary>
        /// Only one wrapper is ever used, reached through _Instance.
        /// </summary>
        private static IsSuperUserFunction instance;
        
        private IsSuperUserFunction()
        {
        }

        private Script Script
        {
            get
            {
                return root.Dictionary.Functions["IsSuperUser"];
            }
        }
                
        internal static IsSuperUserFunction _Instance
        {
            get
            {
                // Without a lock, concurrent first calls may each create an instance; since none
                // of them holds state, this does no harm.
                if ((instance == null))
                {
                    instance = new IsSuperUserFunction();
                }
                return instance;
            }
        }
        
        /// <summary>
        /// This Function is to return True if the User is a Super User.
        ///</summary>
        public bool Invoke()
        {
            // The script takes no inputs, so the array holds only the return slot.
            Argument[] args = new Argument[1];
            Field<bool> _return = false;
            args[0] = root.PrimitiveToArgument(_return);
            System.Collections.Generic.Stack<string> ret = this.Script.Invoke(args);
            // The result string is popped and converted only when the return field is not
            // anchored; an anchored field already holds the value.
            if ((_return.IsAnchored == false))
            {
                _return.Value = ((bool)(FTConverter.FromString(FieldType.Boolean, ret.Pop())));
            }
            return _return;
        }
    }
}
