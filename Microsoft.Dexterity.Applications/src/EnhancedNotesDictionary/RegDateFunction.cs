/*
 * Runs the dictionary function "RegDate" for a product name and gives back the date it reports.
 * One shared instance wraps the script, and Invoke packs a return slot and the name into an
 * argument array, runs the script, then reads the result back from the string stack the script
 * returns.
 */
namespace Microsoft.Dexterity.Applications.EnhancedNotesDictionary
{
    using System;
    using Microsoft.Dexterity.Bridge;
    
    /// <summary>
    /// This function gets the registration date of a product.
    ///</summary>
    public class RegDateFunction
    {
        
        private static RegDateFunction instance;
        
        private RegDateFunction()
        {
        }

        private Script Script
        {
            get
            {
                return root.Dictionary.Functions["RegDate"];
            }
        }
                
        /// <summary>
        /// The one instance is built on first read and reused for every later call.
        /// </summary>
        internal static RegDateFunction _Instance
        {
            get
            {
                if ((instance == null))
                {
                    instance = new RegDateFunction();
                }
                return instance;
            }
        }
        
        /// <summary>
        /// This method is to retrieve the registration date of a product.
        ///
        ///@param inParam1
        ///product name
        ///</summary>
        public System.DateTime Invoke(FieldReadOnly<string> inParam1)
        {
            Argument[] args = new Argument[2];
            // Starts at default(DateTime), so if the field is anchored and nothing is popped, that
            // default is what Invoke returns.
            Field<System.DateTime> _return = ((Field<System.DateTime>)(default(System.DateTime)));
            // The return slot goes first, at index 0, ahead of the product name at index 1.
            args[0] = root.PrimitiveToArgument(_return);
            args[1] = root.PrimitiveToArgument(inParam1);
            System.Collections.Generic.Stack<string> ret = this.Script.Invoke(args);
            if ((_return.IsAnchored == false))
            {
                // The script's result comes back as text, so it is popped and parsed as a Date
                // field.
                _return.Value = ((System.DateTime)(FTConverter.FromString(FieldType.Date, ret.Pop())));
            }
            return _return;
        }
    }
}
