/*
 * Keeps a static registry of open text input engines, grouped per runtime task object in
 * registration order. A file's 1-based number is its position in its task's list. EOF looks a file
 * up by that number and reports true whenever the task or the number is unknown.
 */
namespace QuabeVo.Report {
	using System;
	using System.Collections;
	using System.Collections.Generic;

	using QuabeVo.Collections;
	using QuabeVo.Database;
	using QuabeVo.Lang;

	/* Control of usage of a file:
	 * - per language runtime "task"
	 * - list of files per task
	 * - file index: 1..N
	 */
	public class Files {

		private static IDictionary<object, List<TextInputEngine>> regFiles = new Dictionary<object, List<TextInputEngine>>();

		public static void RegisterFile(object task, TextInputEngine file) {
			if (!regFiles.ContainsKey(task)) {
				regFiles.Add(task, new List<TextInputEngine>());
			}
			regFiles[task].Add(file);
		}

		/// <summary>
		/// List.Remove drops only the first matching entry, and later files shift down. Removing
		/// file 1 of three makes old file 2 answer as number 1.
		/// </summary>
		public static void UnregisterFile(object task, TextInputEngine file) {
			if (regFiles.ContainsKey(task)) {
				regFiles[task].Remove(file);
			}
		}

		/// <summary>
		/// The table overload does no lookup and reports false for every input.
		/// </summary>
		public static bool EOF(Object task, int i, ISqlTable table) {
			return false;
		}

		public static bool EOF(Object task, int i, int j) {
			if (!regFiles.ContainsKey(task)) {
				return true;
			}
			// Converts the 1-based number to a list index: j = 1 reads list[0], and j = 0 gives
			// -1, which is reported as end of file.
			int index = j - 1;
			List<TextInputEngine> list = regFiles[task];
			if (index < 0 || index >= list.Count) {
				return true;
			}
			return list[index].EOF();
		}
	}
}
