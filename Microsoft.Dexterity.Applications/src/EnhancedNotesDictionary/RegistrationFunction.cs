/*
 * Runs the dictionary function "Registration" with a product name and returns its Boolean answer.
 * It uses the same pattern as the other wrappers: a lazily built shared instance and an argument
 * array with the return slot first. The result is then popped as a string and converted.
 */
namespace Microsoft.Dexterity.Applications.EnhancedNotesDictionary
{
    using System;
    using Microsoft.Dexterity.Bridge;
    
    /// <summary>
    ///This function is to determine if the product is properly registered.
    ///</summary>
    public class RegistrationFunction
    {
        
        private static RegistrationFunction instance;
        
        private RegistrationFunction()
        {
        }

        private Script Script
        {
            get
            {
                return root.Dictionary.Functions["Registration"];
            }
        }
                
        internal static RegistrationFunction _Instance
        {
            get
            {
                if ((instance == null))
                {
                    instance = new RegistrationFunction();
                }
                return instance;
            }
        }
        
        /// <summary>
        /// This method is to check if the product is registered.
        ///</summary>
        public bool Invoke(FieldReadOnly<string> inParam1)
        {
            Argument[] args = new Argument[2];
            // Starts at false, so when the field is anchored and no value is read back, Invoke
            // returns false.
            Field<bool> _return = ((Field<bool>)(false));
            args[0] = root.PrimitiveToArgument(_return);
            // The product name is the only input and goes after the return slot at index 0.
            args[1] = root.PrimitiveToArgument(inParam1);
            System.Collections.Generic.Stack<string> ret = this.Script.Invoke(args);
            if ((_return.IsAnchored == false))
            {
                // The single popped string is parsed as a Boolean field, giving the value Invoke
                // returns.
                _return.Value = ((bool)(FTConverter.FromString(FieldType.Boolean, ret.Pop())));
            }
            return _return;
        }
    }
}
