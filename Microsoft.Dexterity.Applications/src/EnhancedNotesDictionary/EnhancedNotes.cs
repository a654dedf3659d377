/*
 * Wraps named scripts from a Dexterity dictionary as .NET classes, so callers can run procedures
 * and functions with typed arguments. Each class is a lazily created shared instance reached
 * through _Instance. Its Script property looks up the script by name in root.Dictionary's
 * Procedures or Functions collection, and Invoke converts each argument with
 * root.PrimitiveToArgument into a positional array before running it. Where values come back, as
 * in-out parameters or function results, Invoke pops strings off the returned stack in reverse
 * slot order. It converts each one with FTConverter.FromString and writes it into the field only
 * when that field is not anchored.
 */
using System;
using Microsoft.Dexterity.Bridge;

namespace Microsoft.Dexterity.Applications.EnhancedNotesDictionary {
	/// <summary>
	/// Runs the EnhancedNotes_Report procedure with a decimal and a string, in that slot order;
	/// nothing is read back.
	/// </summary>
	public class EnhancedNotesReportProcedure {
		/// <summary>
		/// The constructor is private, so the shared object from _Instance is the only instance
		/// outside this class.
		/// </summary>
		private EnhancedNotesReportProcedure() {
		}
		/// <summary>
		/// The script is looked up by name on every read rather than cached, so the string must
		/// match the dictionary entry exactly.
		/// </summary>
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EnhancedNotes_Report"];
			}
		}
		/// <summary>
		/// Stays null until _Instance is first read, then holds the one object every later read
		/// returns.
		/// </summary>
		private static EnhancedNotesReportProcedure instance;
		internal static EnhancedNotesReportProcedure _Instance {
			get {
				// The object is created on the first read only, so merely loading the class does
				// not build it.
				if (( instance == null )) {
					instance =  new EnhancedNotesReportProcedure();
				}
				return instance;
			}
		}
		/// <summary>
		/// Array slot i holds parameter i+1, so reordering the two conversions would hand the
		/// script its decimal and string in the wrong positions.
		/// </summary>
		public void Invoke(FieldReadOnly<decimal> inParam1, FieldReadOnly<string> inParam2) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[2];
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			arguments[1] =  root.PrimitiveToArgument(inParam2);
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs GetCategoryPosition with three in-out short values and one input short, and copies the
	/// script's results back into the first three.
	/// </summary>
	public class GetCategoryPositionProcedure {
		private GetCategoryPositionProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["GetCategoryPosition"];
			}
		}
		private static GetCategoryPositionProcedure instance;
		internal static GetCategoryPositionProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new GetCategoryPositionProcedure();
				}
				return instance;
			}
		}
		/// <summary>
		/// The fields are taken by ref, so after the call each unanchored in-out field holds the
		/// value the script produced.
		/// </summary>
		public void Invoke(ref Field<short> inoutParam1, ref Field<short> inoutParam2, ref Field<short> inoutParam3, FieldReadOnly<short> inParam4) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[4];
			arguments[0] =  root.PrimitiveToArgument(inoutParam1);
			arguments[1] =  root.PrimitiveToArgument(inoutParam2);
			arguments[2] =  root.PrimitiveToArgument(inoutParam3);
			arguments[3] =  root.PrimitiveToArgument(inParam4);
			// The returned stack carries the in-out results, with the last in-out parameter on
			// top.
			var stack = Script.Invoke(arguments);
			// Popping in the order 3, 2, 1 matches the stack. For example, with "5", "3", "1" from
			// top down, param3 gets 5, param2 gets 3 and param1 gets 1. An anchored field causes
			// no pop, so the next unanchored field takes the current top value.
			if (( inoutParam3.IsAnchored == false )) {
				// FromString with FieldType.Short turns the popped string back into a value, and
				// the cast narrows it to short.
				inoutParam3.Value =  (short)Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Short, stack.Pop());
			}
			if (( inoutParam2.IsAnchored == false )) {
				inoutParam2.Value =  (short)Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Short, stack.Pop());
			}
			if (( inoutParam1.IsAnchored == false )) {
				inoutParam1.Value =  (short)Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Short, stack.Pop());
			}
		}
		/// <summary>
		/// Overload for plain shorts: it wraps them in fields, runs the field overload and copies
		/// the results back into the caller's variables.
		/// </summary>
		public  void  Invoke(ref short  inoutParam1, ref short  inoutParam2, ref short  inoutParam3, short  inParam4) {
			// Each short is converted into its own wrapper, so the script works on the wrapper and
			// not on the caller's variable directly.
			Field<short>  wrapped_inoutParam1 = inoutParam1;
			Field<short>  wrapped_inoutParam2 = inoutParam2;
			Field<short>  wrapped_inoutParam3 = inoutParam3;
			// The fourth value is input only, so it gets a read-only wrapper and is never copied
			// back.
			FieldReadOnly<short>  wrapped_inParam4 = inParam4;
			Invoke(ref wrapped_inoutParam1, ref wrapped_inoutParam2, ref wrapped_inoutParam3, wrapped_inParam4);
			// Without these copies the caller's shorts would keep their old values, because the
			// results land only in the wrappers.
			inoutParam1 = wrapped_inoutParam1;
			inoutParam2 = wrapped_inoutParam2;
			inoutParam3 = wrapped_inoutParam3;
		}
	}
	/// <summary>
	/// Runs EnhancedNotes_OpenCommand with no arguments and reads nothing back.
	/// </summary>
	public class EnhancedNotesOpenCommandProcedure {
		private EnhancedNotesOpenCommandProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EnhancedNotes_OpenCommand"];
			}
		}
		private static EnhancedNotesOpenCommandProcedure instance;
		internal static EnhancedNotesOpenCommandProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnhancedNotesOpenCommandProcedure();
				}
				return instance;
			}
		}
		public void Invoke() {
			// An empty argument array is passed rather than null, matching a script with no
			// parameters.
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[0];
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs ShowWarning with one string argument.
	/// </summary>
	public class ShowWarningProcedure {
		private ShowWarningProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["ShowWarning"];
			}
		}
		private static ShowWarningProcedure instance;
		internal static ShowWarningProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new ShowWarningProcedure();
				}
				return instance;
			}
		}
		public void Invoke(FieldReadOnly<string> inParam1) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[1];
			// The string goes in slot 0 as the only argument, and no result is read from the call.
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs EnhancedNotes_CloseCommand with no arguments, in the same way as the open-command
	/// wrapper.
	/// </summary>
	public class EnhancedNotesCloseCommandProcedure {
		private EnhancedNotesCloseCommandProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EnhancedNotes_CloseCommand"];
			}
		}
		private static EnhancedNotesCloseCommandProcedure instance;
		internal static EnhancedNotesCloseCommandProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnhancedNotesCloseCommandProcedure();
				}
				return instance;
			}
		}
		public void Invoke() {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[0];
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs ELZ_About with no arguments.
	/// </summary>
	public class ElzAboutProcedure {
		private ElzAboutProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["ELZ_About"];
			}
		}
		private static ElzAboutProcedure instance;
		internal static ElzAboutProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new ElzAboutProcedure();
				}
				return instance;
			}
		}
		public void Invoke() {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[0];
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs AddShortcuts with one string argument and reads nothing back.
	/// </summary>
	public class AddShortcutsProcedure {
		private AddShortcutsProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["AddShortcuts"];
			}
		}
		private static AddShortcutsProcedure instance;
		internal static AddShortcutsProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new AddShortcutsProcedure();
				}
				return instance;
			}
		}
		public void Invoke(FieldReadOnly<string> inParam1) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[1];
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs the procedure named "Create Security", with no arguments.
	/// </summary>
	public class CreateSecurityProcedure {
		private CreateSecurityProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				// The lookup key contains a space and must keep it to match the dictionary entry.
				return root.Dictionary.Procedures["Create Security"];
			}
		}
		private static CreateSecurityProcedure instance;
		internal static CreateSecurityProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new CreateSecurityProcedure();
				}
				return instance;
			}
		}
		public void Invoke() {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[0];
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs EN_AddDueDate with a DateTime, a decimal and an int, in that order.
	/// </summary>
	public class EnAddDueDateProcedure {
		private EnAddDueDateProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EN_AddDueDate"];
			}
		}
		private static EnAddDueDateProcedure instance;
		internal static EnAddDueDateProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnAddDueDateProcedure();
				}
				return instance;
			}
		}
		/// <summary>
		/// Three input-only slots; the stack from Script.Invoke is discarded because nothing comes
		/// back.
		/// </summary>
		public void Invoke(FieldReadOnly<DateTime> inParam1, FieldReadOnly<decimal> inParam2, FieldReadOnly<int> inParam3) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[3];
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			arguments[1] =  root.PrimitiveToArgument(inParam2);
			arguments[2] =  root.PrimitiveToArgument(inParam3);
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs the procedure named "Command Triggers", with no arguments.
	/// </summary>
	public class CommandTriggersProcedure {
		private CommandTriggersProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["Command Triggers"];
			}
		}
		private static CommandTriggersProcedure instance;
		internal static CommandTriggersProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new CommandTriggersProcedure();
				}
				return instance;
			}
		}
		public void Invoke() {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[0];
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs EN_AddTask with twelve input-only arguments in a fixed order.
	/// </summary>
	public class EnAddTaskProcedure {
		private EnAddTaskProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EN_AddTask"];
			}
		}
		private static EnAddTaskProcedure instance;
		internal static EnAddTaskProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnAddTaskProcedure();
				}
				return instance;
			}
		}
		/// <summary>
		/// Slots 0 to 11 follow the parameter list: decimal, int, two strings, three shorts, bool,
		/// DateTime, short, string and decimal. Adding or removing a parameter means resizing the
		/// array and shifting every later index.
		/// </summary>
		public void Invoke(FieldReadOnly<decimal> inParam1, FieldReadOnly<int> inParam2, FieldReadOnly<string> inParam3, FieldReadOnly<string> inParam4, FieldReadOnly<short> inParam5, FieldReadOnly<short> inParam6, FieldReadOnly<short> inParam7, FieldReadOnly<bool> inParam8, FieldReadOnly<DateTime> inParam9, FieldReadOnly<short> inParam10, FieldReadOnly<string> inParam11, FieldReadOnly<decimal> inParam12) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[12];
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			arguments[1] =  root.PrimitiveToArgument(inParam2);
			arguments[2] =  root.PrimitiveToArgument(inParam3);
			arguments[3] =  root.PrimitiveToArgument(inParam4);
			arguments[4] =  root.PrimitiveToArgument(inParam5);
			arguments[5] =  root.PrimitiveToArgument(inParam6);
			arguments[6] =  root.PrimitiveToArgument(inParam7);
			arguments[7] =  root.PrimitiveToArgument(inParam8);
			arguments[8] =  root.PrimitiveToArgument(inParam9);
			arguments[9] =  root.PrimitiveToArgument(inParam10);
			arguments[10] =  root.PrimitiveToArgument(inParam11);
			arguments[11] =  root.PrimitiveToArgument(inParam12);
			// Nothing is popped after the call, so any values the script changes stay on its side.
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs EN_DeleteNoteHistory with a decimal then an int.
	/// </summary>
	public class EnDeleteNoteHistoryProcedure {
		private EnDeleteNoteHistoryProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EN_DeleteNoteHistory"];
			}
		}
		private static EnDeleteNoteHistoryProcedure instance;
		internal static EnDeleteNoteHistoryProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnDeleteNoteHistoryProcedure();
				}
				return instance;
			}
		}
		public void Invoke(FieldReadOnly<decimal> inParam1, FieldReadOnly<int> inParam2) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[2];
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			arguments[1] =  root.PrimitiveToArgument(inParam2);
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs EN_AddDueDateWin; the second argument is a string where EN_AddDueDate takes a decimal.
	/// </summary>
	public class EnAddDueDateWinProcedure {
		private EnAddDueDateWinProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EN_AddDueDateWin"];
			}
		}
		private static EnAddDueDateWinProcedure instance;
		internal static EnAddDueDateWinProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnAddDueDateWinProcedure();
				}
				return instance;
			}
		}
		/// <summary>
		/// Slot order is DateTime, string, int, and all three are input only.
		/// </summary>
		public void Invoke(FieldReadOnly<DateTime> inParam1, FieldReadOnly<string> inParam2, FieldReadOnly<int> inParam3) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[3];
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			arguments[1] =  root.PrimitiveToArgument(inParam2);
			arguments[2] =  root.PrimitiveToArgument(inParam3);
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs EN_AddNotified with three input-only arguments.
	/// </summary>
	public class EnAddNotifiedProcedure {
		private EnAddNotifiedProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EN_AddNotified"];
			}
		}
		private static EnAddNotifiedProcedure instance;
		internal static EnAddNotifiedProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnAddNotifiedProcedure();
				}
				return instance;
			}
		}
		/// <summary>
		/// Like the EN_AddNotifiedWin wrapper, but the first argument is a decimal instead of a
		/// string.
		/// </summary>
		public void Invoke(FieldReadOnly<decimal> inParam1, FieldReadOnly<int> inParam2, FieldReadOnly<string> inParam3) {
			// Slot order is decimal, int, string; the result stack is not read.
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[3];
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			arguments[1] =  root.PrimitiveToArgument(inParam2);
			arguments[2] =  root.PrimitiveToArgument(inParam3);
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs EN_AddNotifiedWin with a string, an int and a string.
	/// </summary>
	public class EnAddNotifiedWinProcedure {
		private EnAddNotifiedWinProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EN_AddNotifiedWin"];
			}
		}
		private static EnAddNotifiedWinProcedure instance;
		internal static EnAddNotifiedWinProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnAddNotifiedWinProcedure();
				}
				return instance;
			}
		}
		public void Invoke(FieldReadOnly<string> inParam1, FieldReadOnly<int> inParam2, FieldReadOnly<string> inParam3) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[3];
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			arguments[1] =  root.PrimitiveToArgument(inParam2);
			arguments[2] =  root.PrimitiveToArgument(inParam3);
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs EN_AddTaskWin with the same twelve-slot layout as EN_AddTask, except that slot 0 is a
	/// string.
	/// </summary>
	public class EnAddTaskWinProcedure {
		private EnAddTaskWinProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EN_AddTaskWin"];
			}
		}
		private static EnAddTaskWinProcedure instance;
		internal static EnAddTaskWinProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnAddTaskWinProcedure();
				}
				return instance;
			}
		}
		/// <summary>
		/// The first parameter is a string here, so calls cannot be swapped with EN_AddTask without
		/// changing that argument's type.
		/// </summary>
		public void Invoke(FieldReadOnly<string> inParam1, FieldReadOnly<int> inParam2, FieldReadOnly<string> inParam3, FieldReadOnly<string> inParam4, FieldReadOnly<short> inParam5, FieldReadOnly<short> inParam6, FieldReadOnly<short> inParam7, FieldReadOnly<bool> inParam8, FieldReadOnly<DateTime> inParam9, FieldReadOnly<short> inParam10, FieldReadOnly<string> inParam11, FieldReadOnly<decimal> inParam12) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[12];
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			arguments[1] =  root.PrimitiveToArgument(inParam2);
			arguments[2] =  root.PrimitiveToArgument(inParam3);
			arguments[3] =  root.PrimitiveToArgument(inParam4);
			arguments[4] =  root.PrimitiveToArgument(inParam5);
			arguments[5] =  root.PrimitiveToArgument(inParam6);
			arguments[6] =  root.PrimitiveToArgument(inParam7);
			arguments[7] =  root.PrimitiveToArgument(inParam8);
			arguments[8] =  root.PrimitiveToArgument(inParam9);
			arguments[9] =  root.PrimitiveToArgument(inParam10);
			arguments[10] =  root.PrimitiveToArgument(inParam11);
			arguments[11] =  root.PrimitiveToArgument(inParam12);
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs EN_DeleteNoteHistoryWin, whose first argument is a string where EN_DeleteNoteHistory
	/// takes a decimal.
	/// </summary>
	public class EnDeleteNoteHistoryWinProcedure {
		private EnDeleteNoteHistoryWinProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EN_DeleteNoteHistoryWin"];
			}
		}
		private static EnDeleteNoteHistoryWinProcedure instance;
		internal static EnDeleteNoteHistoryWinProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnDeleteNoteHistoryWinProcedure();
				}
				return instance;
			}
		}
		public void Invoke(FieldReadOnly<string> inParam1, FieldReadOnly<int> inParam2) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[2];
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			arguments[1] =  root.PrimitiveToArgument(inParam2);
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs EnhancedWindowNotes_Report with two strings; EnhancedNotes_Report takes a decimal
	/// first.
	/// </summary>
	public class EnhancedWindowNotesReportProcedure {
		private EnhancedWindowNotesReportProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EnhancedWindowNotes_Report"];
			}
		}
		private static EnhancedWindowNotesReportProcedure instance;
		internal static EnhancedWindowNotesReportProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnhancedWindowNotesReportProcedure();
				}
				return instance;
			}
		}
		public void Invoke(FieldReadOnly<string> inParam1, FieldReadOnly<string> inParam2) {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[2];
			arguments[0] =  root.PrimitiveToArgument(inParam1);
			arguments[1] =  root.PrimitiveToArgument(inParam2);
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs EN_SwitchCompany with no arguments.
	/// </summary>
	public class EnSwitchCompanyProcedure {
		private EnSwitchCompanyProcedure() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Procedures["EN_SwitchCompany"];
			}
		}
		private static EnSwitchCompanyProcedure instance;
		internal static EnSwitchCompanyProcedure _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnSwitchCompanyProcedure();
				}
				return instance;
			}
		}
		public void Invoke() {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[0];
			Script.Invoke(arguments);
		}
	}
	/// <summary>
	/// Runs the CheckTables function and returns its boolean result.
	/// </summary>
	public class CheckTablesFunction {
		private CheckTablesFunction() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				// Functions come from the dictionary's Functions collection, not Procedures, so
				// moving a name between the two changes which lookup finds it.
				return root.Dictionary.Functions["CheckTables"];
			}
		}
		private static CheckTablesFunction instance;
		internal static CheckTablesFunction _Instance {
			get {
				if (( instance == null )) {
					instance =  new CheckTablesFunction();
				}
				return instance;
			}
		}
		public bool Invoke() {
			// The array has one slot even though the function takes no inputs, because slot 0
			// carries the return value.
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[1];
			// The result starts as false, and that is what is returned if the field is anchored
			// and nothing is popped.
			Microsoft.Dexterity.Bridge.Field<bool> returnValue = false;
			arguments[0] =  root.PrimitiveToArgument(returnValue);
			var stack = Script.Invoke(arguments);
			// The only value popped is the return value; it is converted to Boolean and stored in
			// the field.
			if (( returnValue.IsAnchored == false )) {
				returnValue.Value =  (bool)Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Boolean, stack.Pop());
			}
			// The field is returned as bool through its conversion to the plain type.
			return returnValue;
		}
	}
	/// <summary>
	/// Runs the CheckRegistration function and returns its boolean result, using the same
	/// return-slot layout as CheckTables.
	/// </summary>
	public class CheckRegistrationFunction {
		private CheckRegistrationFunction() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Functions["CheckRegistration"];
			}
		}
		private static CheckRegistrationFunction instance;
		internal static CheckRegistrationFunction _Instance {
			get {
				if (( instance == null )) {
					instance =  new CheckRegistrationFunction();
				}
				return instance;
			}
		}
		public bool Invoke() {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[1];
			Microsoft.Dexterity.Bridge.Field<bool> returnValue = false;
			arguments[0] =  root.PrimitiveToArgument(returnValue);
			var stack = Script.Invoke(arguments);
			if (( returnValue.IsAnchored == false )) {
				// The converted object is cast to bool, so a non-boolean result would make the
				// unboxing cast throw.
				returnValue.Value =  (bool)Microsoft.Dexterity.Bridge.FTConverter.FromString(20, stack.Pop());
			}
			return returnValue;
		}
	}
	/// <summary>
	/// Runs the EN_MailEnabled function with no inputs and returns the popped boolean.
	/// </summary>
	public class EnMailEnabledFunction {
		private EnMailEnabledFunction() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Functions["EN_MailEnabled"];
			}
		}
		private static EnMailEnabledFunction instance;
		internal static EnMailEnabledFunction _Instance {
			get {
				if (( instance == null )) {
					instance =  new EnMailEnabledFunction();
				}
				return instance;
			}
		}
		public bool Invoke() {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[1];
			Microsoft.Dexterity.Bridge.Field<bool> returnValue = false;
			arguments[0] =  root.PrimitiveToArgument(returnValue);
			var stack = Script.Invoke(arguments);
			if (( returnValue.IsAnchored == false )) {
				returnValue.Value =  (bool)Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Boolean, stack.Pop());
			}
			return returnValue;
		}
	}
	/// <summary>
	/// Runs the UserHasRole function with two strings and a short, and returns its boolean result.
	/// </summary>
	public class UserHasRoleFunction {
		private UserHasRoleFunction() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Functions["UserHasRole"];
			}
		}
		private static UserHasRoleFunction instance;
		internal static UserHasRoleFunction _Instance {
			get {
				if (( instance == null )) {
					instance =  new UserHasRoleFunction();
				}
				return instance;
			}
		}
		public bool Invoke(FieldReadOnly<string> inParam1, FieldReadOnly<string> inParam2, FieldReadOnly<short> inParam3) {
			// Four slots: the return value goes in slot 0 and the three inputs take slots 1 to 3,
			// shifted by one from their parameter numbers.
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[4];
			Microsoft.Dexterity.Bridge.Field<bool> returnValue = false;
			arguments[0] =  root.PrimitiveToArgument(returnValue);
			arguments[1] =  root.PrimitiveToArgument(inParam1);
			arguments[2] =  root.PrimitiveToArgument(inParam2);
			arguments[3] =  root.PrimitiveToArgument(inParam3);
			// Only the return value is popped; the inputs are read-only and are not read back.
			var stack = Script.Invoke(arguments);
			if (( returnValue.IsAnchored == false )) {
				returnValue.Value =  (bool)Microsoft.Dexterity.Bridge.FTConverter.FromString(Microsoft.Dexterity.Bridge.FieldType.Boolean, stack.Pop());
			}
			return returnValue;
		}
	}
	/// <summary>
	/// Runs the CanLaunch function with no inputs and returns its boolean result.
	/// </summary>
	public class CanLaunchFunction {
		private CanLaunchFunction() {
		}
		private Microsoft.Dexterity.Bridge.Script Script {
			get {
				return root.Dictionary.Functions["CanLaunch"];
			}
		}
		private static CanLaunchFunction instance;
		internal static CanLaunchFunction _Instance {
			get {
				if (( instance == null )) {
					instance =  new CanLaunchFunction();
				}
				return instance;
			}
		}
		public bool Invoke() {
			Microsoft.Dexterity.Bridge.Argument[] arguments = new Microsoft.Dexterity.Bridge.Argument[1];
			Microsoft.Dexterity.Bridge.Field<bool> returnValue = false;
			// Slot 0 takes the false-seeded return field, so the function writes its result into
			// that position.
			arguments[0] =  root.PrimitiveToArgument(returnValue);
			var stack = Script.Invoke(arguments);
			if (( returnValue.IsAnchored == false )) {
				// The popped string is converted and cast to bool; an anchored field skips this
				// and keeps its initial false.
				returnValue.Value =  (bool)Microsoft.Dexterity.Bridge.FTConverter.FromString(20, stack.Pop());
			}
			return returnValue;
		}
	}
}
