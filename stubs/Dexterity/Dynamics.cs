// Stand-in of the host's Dynamics dictionary, not the dictionary itself: the next note index
// (a counter) and the signed-in user, which the host's part sets.
using System.Globalization;
using Microsoft.Dexterity.Bridge;

namespace Microsoft.Dexterity.Applications
{
    public static class Dynamics
    {
        private static Dictionary Dictionary
        {
            get { return Host.GetDictionary("Dynamics"); }
        }

        internal static void Register(Dictionary dictionary)
        {
            decimal last = 0;
            // This counter lives only in memory and starts at 1 on each registration, unlike
            // Dynamics GP, which keeps the next note index in stored company data.
            dictionary.Procedures["Get Next Note Index"].Body = values => values[0] = ++last;
        }

        public static class Procedures
        {
            public static GetNextNoteIndexProcedure GetNextNoteIndex
            {
                get { return new GetNextNoteIndexProcedure(); }
            }
        }

        public static class Globals
        {
            public static FieldWithEvents<string> UserName
            {
                get { return (FieldWithEvents<string>)Dictionary.Globals["User Name"]; }
            }
        }

        public class GetNextNoteIndexProcedure
        {
            internal GetNextNoteIndexProcedure()
            {
            }

            public void Invoke(out decimal noteIndex)
            {
                Field<decimal> next = 0m;
                noteIndex = decimal.Parse(Dictionary.Procedures["Get Next Note Index"].Invoke(new[] { new Argument(next, true) }).Pop(), CultureInfo.InvariantCulture);
            }
        }
    }
}
