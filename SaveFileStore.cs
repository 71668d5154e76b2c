/*
 * Writes the settings of a StochasticVariable to a text file and rebuilds variables from a folder
 * of text files. WriteSnapshot puts each field on its own line: a cached key string followed by
 * the value's text. It names the file from an index the caller passes and from the variable's
 * name. LoadWorkspace and ReadPages list matching files and read the leading number of each file
 * name, before the first underscore. They sort the files by that number and build one new variable
 * per file by splitting each line on '|' and matching the first field against cached keys.
 * LoadWorkspace adds each variable to the form's ReportItems and looks up its label in the form's
 * Markers, while ReadPages returns a list and matches fewer keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Holds only static members apart from the empty constructor, so callers use it through the class
/// name and no instance state is shared.
/// </summary>
internal sealed class SaveFileStore
{
		/// <summary>
		/// One MainForm reference shared across the whole process; the loaders below take their
		/// form as an argument and do not touch this field.
		/// </summary>
		public static MainForm CurrentWorkspace;

		/// <summary>
		/// Empty constructor; nothing in the shown code needs to create an instance.
		/// </summary>
		public SaveFileStore()
		{
		}

		/// <summary>
		/// Writes one variable to its own file, one line per field, in a fixed order: scalar
		/// fields, then the enum and flag fields, then the five parameter groups. Nothing writes
		/// commas or quoting, so any value whose text holds a line break would split across lines
		/// in the file. A caller that saves many variables passes a different index for each,
		/// because that index is the sort key the loaders parse back from the file name.
		/// </summary>
		public static void WriteSnapshot(StochasticVariable variable, int index)
		{
			// The path is the work folder plus StringTable.Text04, then cached text around the
			// index and the variable's name. LoadWorkspace lists files from that same folder
			// prefix. The single-argument StreamWriter constructor creates the file or overwrites
			// it, so saving twice with the same index and name replaces the earlier snapshot
			// rather than adding to it.
			StreamWriter streamWriter = new StreamWriter(Paths.GetWorkFolder() + StringTable.Text04 + ResourceStringCache.GetString(123386426) + index + ResourceStringCache.GetString(123377856) + variable.Name() + ResourceStringCache.GetString(123366524));
			// The try/finally disposes the writer even if a getter or a write throws partway,
			// which leaves a truncated file on disk but releases the handle.
			try
			{
				// Each line is a cached key followed by the value's default ToString text. Numbers
				// therefore come out in the current culture's format, and the Convert calls in the
				// loaders parse them in the current culture too.
				streamWriter.WriteLine(ResourceStringCache.GetString(123366409) + variable.Name());
				// The colour is written as three components, R, G and B, joined by the same cached
				// separator. The loaders read a colour line as fields 1, 2 and 3 after splitting
				// on '|', so it only reloads if that layout splits into exactly those three
				// numeric fields.
				streamWriter.WriteLine(ResourceStringCache.GetString(123366003) + variable.Color().R + ResourceStringCache.GetString(123378933) + variable.Color().G + ResourceStringCache.GetString(123378933) + variable.Color().B);
				// The same cached string is written between groups of fields here and below; it
				// takes no value from the variable.
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				// Mean, Scale, Minimum and Maximum are read through getter methods rather than
				// properties. The loaders call the same names with one argument to set them.
				streamWriter.WriteLine(ResourceStringCache.GetString(123365902) + variable.Mean());
				streamWriter.WriteLine(ResourceStringCache.GetString(123365919) + variable.Scale());
				streamWriter.WriteLine(ResourceStringCache.GetString(123365922) + variable.Minimum());
				streamWriter.WriteLine(ResourceStringCache.GetString(123365939) + variable.Maximum());
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				// Weight through Count form the next group. Count is parsed back with
				// Convert.ToInt32 while the others use Convert.ToSingle, so a fractional Count
				// value would not reload.
				streamWriter.WriteLine(ResourceStringCache.GetString(123366086) + variable.Weight());
				streamWriter.WriteLine(ResourceStringCache.GetString(123366108) + variable.Threshold());
				streamWriter.WriteLine(ResourceStringCache.GetString(123366122) + variable.Coefficient());
				streamWriter.WriteLine(ResourceStringCache.GetString(123366131) + variable.Offset());
				streamWriter.WriteLine(ResourceStringCache.GetString(123366021) + variable.Spread());
				streamWriter.WriteLine(ResourceStringCache.GetString(123366059) + variable.Count());
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				// FixState and ExportState are written as CheckState names through ToString, and
				// the loaders turn them back with Geometry.ParseEnum<CheckState>.
				streamWriter.WriteLine(ResourceStringCache.GetString(123366078) + variable.FixState());
				streamWriter.WriteLine(ResourceStringCache.GetString(123366235) + variable.Order());
				streamWriter.WriteLine(ResourceStringCache.GetString(123366253) + variable.Unit());
				streamWriter.WriteLine(ResourceStringCache.GetString(123366256) + variable.ExportState());
				streamWriter.WriteLine(ResourceStringCache.GetString(123366168) + variable.Description());
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				// Id is written separately. LoadWorkspace uses the value it reads back here as an
				// index into the form's Markers.
				streamWriter.WriteLine(ResourceStringCache.GetString(123366190) + variable.Id());
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				streamWriter.WriteLine(ResourceStringCache.GetString(123366205) + variable.Notes());
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				// Distribution is a public field or property of type StochasticVariable.dstType,
				// unlike the getter-method fields above, and is written as its enum name.
				streamWriter.WriteLine(ResourceStringCache.GetString(123366338) + variable.Distribution);
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				// IsEnabled is written through bool.ToString, which gives "True" or "False";
				// Convert.ToBoolean in LoadWorkspace parses either case.
				streamWriter.WriteLine(ResourceStringCache.GetString(123366358) + variable.IsEnabled.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				// Parameter1 is the first of five parameter groups. Each group writes Visible,
				// Minimum, Scale, Maximum, Step, Offset, LowerBound, ShowLabels, TickInterval,
				// IsAutoScale and IsLocked, each with its own key.
				streamWriter.WriteLine(ResourceStringCache.GetString(123366392) + variable.Parameter1.Visible.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123366279) + variable.Parameter1.Minimum);
				streamWriter.WriteLine(ResourceStringCache.GetString(123366312) + variable.Parameter1.Scale);
				streamWriter.WriteLine(ResourceStringCache.GetString(123366321) + variable.Parameter1.Maximum);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365466) + variable.Parameter1.Step);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365475) + variable.Parameter1.Offset);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365492) + variable.Parameter1.LowerBound);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365405) + variable.Parameter1.ShowLabels.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123365435) + variable.Parameter1.TickInterval);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365569) + variable.Parameter1.IsAutoScale.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123365613) + variable.Parameter1.IsLocked.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				// The Parameter2 group has the same eleven fields as Parameter1, with a different
				// key for each field.
				streamWriter.WriteLine(ResourceStringCache.GetString(123365518) + variable.Parameter2.Visible.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123365525) + variable.Parameter2.Minimum);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365566) + variable.Parameter2.Scale);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365703) + variable.Parameter2.Maximum);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365736) + variable.Parameter2.Step);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365745) + variable.Parameter2.Offset);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365658) + variable.Parameter2.LowerBound);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365667) + variable.Parameter2.ShowLabels.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123365833) + variable.Parameter2.TickInterval);
				streamWriter.WriteLine(ResourceStringCache.GetString(123365847) + variable.Parameter2.IsAutoScale.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123365875) + variable.Parameter2.IsLocked.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				// The Parameter3 group adds IsLogarithmic between LowerBound and ShowLabels, so it
				// writes twelve lines instead of eleven.
				streamWriter.WriteLine(ResourceStringCache.GetString(123365788) + variable.Parameter3.Visible.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123365797) + variable.Parameter3.Minimum);
				streamWriter.WriteLine(ResourceStringCache.GetString(123369032) + variable.Parameter3.Scale);
				streamWriter.WriteLine(ResourceStringCache.GetString(123369043) + variable.Parameter3.Maximum);
				streamWriter.WriteLine(ResourceStringCache.GetString(123369062) + variable.Parameter3.Step);
				streamWriter.WriteLine(ResourceStringCache.GetString(123368969) + variable.Parameter3.Offset);
				streamWriter.WriteLine(ResourceStringCache.GetString(123368988) + variable.Parameter3.LowerBound);
				// Only Parameter3 and Parameter4 have an IsLogarithmic line; Parameter1,
				// Parameter2 and Parameter5 are written without one.
				streamWriter.WriteLine(ResourceStringCache.GetString(123368999) + variable.Parameter3.IsLogarithmic.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123369160) + variable.Parameter3.ShowLabels.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123369168) + variable.Parameter3.TickInterval);
				streamWriter.WriteLine(ResourceStringCache.GetString(123369208) + variable.Parameter3.IsAutoScale.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123369094) + variable.Parameter3.IsLocked.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				// The Parameter4 group has the same twelve fields as Parameter3, IsLogarithmic
				// included.
				streamWriter.WriteLine(ResourceStringCache.GetString(123369121) + variable.Parameter4.Visible.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123369141) + variable.Parameter4.Minimum);
				streamWriter.WriteLine(ResourceStringCache.GetString(123369307) + variable.Parameter4.Scale);
				streamWriter.WriteLine(ResourceStringCache.GetString(123369321) + variable.Parameter4.Maximum);
				streamWriter.WriteLine(ResourceStringCache.GetString(123369343) + variable.Parameter4.Step);
				streamWriter.WriteLine(ResourceStringCache.GetString(123369229) + variable.Parameter4.Offset);
				streamWriter.WriteLine(ResourceStringCache.GetString(123369235) + variable.Parameter4.LowerBound);
				streamWriter.WriteLine(ResourceStringCache.GetString(123369249) + variable.Parameter4.IsLogarithmic.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123369269) + variable.Parameter4.ShowLabels.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123369432) + variable.Parameter4.TickInterval);
				streamWriter.WriteLine(ResourceStringCache.GetString(123369443) + variable.Parameter4.IsAutoScale.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123369460) + variable.Parameter4.IsLocked.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123367024));
				// Parameter5 has the eleven-field layout again, with no IsLogarithmic line. Its
				// last line, IsLocked, is the last line of the file, with no separator after it.
				streamWriter.WriteLine(ResourceStringCache.GetString(123369362) + variable.Parameter5.Visible.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123369401) + variable.Parameter5.Minimum);
				streamWriter.WriteLine(ResourceStringCache.GetString(123368514) + variable.Parameter5.Scale);
				streamWriter.WriteLine(ResourceStringCache.GetString(123368555) + variable.Parameter5.Maximum);
				streamWriter.WriteLine(ResourceStringCache.GetString(123368572) + variable.Parameter5.Step);
				streamWriter.WriteLine(ResourceStringCache.GetString(123368453) + variable.Parameter5.Offset);
				streamWriter.WriteLine(ResourceStringCache.GetString(123368494) + variable.Parameter5.LowerBound);
				streamWriter.WriteLine(ResourceStringCache.GetString(123368503) + variable.Parameter5.ShowLabels.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123368669) + variable.Parameter5.TickInterval);
				streamWriter.WriteLine(ResourceStringCache.GetString(123368699) + variable.Parameter5.IsAutoScale.ToString());
				streamWriter.WriteLine(ResourceStringCache.GetString(123368583) + variable.Parameter5.IsLocked.ToString());
				// Close flushes the buffered lines to disk. The Dispose in finally then does
				// nothing more on the normal path and only matters when an exception skips this
				// line.
				streamWriter.Close();
			}
			finally
			{
				((IDisposable)streamWriter).Dispose();
			}
		}

		/// <summary>
		/// Rebuilds every variable found in the work folder and appends them to
		/// mainForm.ReportItems in ascending file-index order. The form's Markers must already hold
		/// an entry for every id that appears in the files, because the id line is used to look one
		/// up. Files are parsed one at a time. If one throws, the variables added before it stay in
		/// ReportItems and the exception goes to the caller.
		/// </summary>
		public static void LoadWorkspace(MainForm mainForm)
		{
			// This is the same folder prefix WriteSnapshot builds, without the file-name part.
			string path = Paths.GetWorkFolder() + StringTable.Text04;
			// The file entries are collected first and sorted afterwards, because
			// Directory.EnumerateFiles gives no ordering guarantee.
			List<FileEntry> list = new List<FileEntry>();
			// The search pattern comes from the string cache; every file it matches must have a
			// name that the underscore split below can parse.
			foreach (string item in Directory.EnumerateFiles(path, ResourceStringCache.GetString(123366687)))
			{
				// The text before the first underscore must be an integer, or Convert.ToInt32
				// throws a FormatException and the whole load stops. For example, "7_abc" gives
				// index 7.
				int num = Convert.ToInt32(System.IO.Path.GetFileName(item).Split('_')[0]);
				string fullPath = System.IO.Path.GetFullPath(item);
				// Only the segment between the first and second underscore is kept. "7_abc" gives
				// "abc", "7_a_b" gives just "a", and a name with no underscore throws
				// IndexOutOfRangeException here.
				string fileName = System.IO.Path.GetFileName(item).Split('_')[1];
				list.Add(new FileEntry(num, fullPath, fileName));
			}
			// Sorts by the parsed index so variables are added in index order. OrderBy is stable,
			// so two files with the same index keep the order in which they were enumerated.
			foreach (FileEntry item2 in list.OrderBy((FileEntry entry) => entry.GetIndex()).ToList())
			{
				// The try/finally around the reader releases the file handle even when a line
				// fails to parse.
				StreamReader streamReader = new StreamReader(item2.GetFullPath());
				try
				{
					string[] array;
					// A fresh variable per file starts from the constructor's defaults. Any field
					// whose key does not appear in the file keeps that default.
					StochasticVariable variable = new StochasticVariable();
					// Peek returns -1 at end of stream, so every line is read, including blank
					// ones, which the length checks below skip.
					while (streamReader.Peek() > -1)
					{
						// RemoveEmptyEntries drops empty fields. "key|" becomes a single element
						// and is ignored, while "key||5" becomes ["key", "5"]. A value containing
						// '|' is cut at that character, and only array[1] is used for most keys.
						array = streamReader.ReadLine().Split(new char[1] { '|' }, StringSplitOptions.RemoveEmptyEntries);
						// Every key test runs for every line; these are separate if statements,
						// not an else-if chain. If a key appears more than once in a file, the
						// last line wins, and lines whose first field matches no key are ignored.
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123381960))
						{
							variable.Name(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123380083))
						{
							// Passes the Count() > 1 guard with only two fields, but reads
							// array[2] and array[3] as well. A colour line with fewer than four
							// fields therefore throws IndexOutOfRangeException. Color.FromArgb
							// with three arguments also throws if any component is outside 0 to
							// 255.
							variable.Color(Color.FromArgb(Convert.ToInt32(array[1]), Convert.ToInt32(array[2]), Convert.ToInt32(array[3])));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123394108))
						{
							// Convert.ToSingle parses with the current culture, so a file written
							// under a culture with a different decimal separator can throw or give
							// a different number.
							variable.Mean(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123401327))
						{
							variable.Scale(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123390717))
						{
							variable.Minimum(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123401331))
						{
							variable.Maximum(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123391134))
						{
							variable.Weight(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123391142))
						{
							variable.Threshold(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123403543))
						{
							variable.Coefficient(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368608))
						{
							variable.Offset(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123403616))
						{
							variable.Spread(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123403333))
						{
							// Count and Order go through Convert.ToInt32, so text such as "3.0"
							// throws a FormatException rather than being rounded.
							variable.Count(Convert.ToInt32(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368779))
						{
							// FixState and ExportState are parsed by Geometry.ParseEnum into
							// CheckState from the enum name stored in the file.
							variable.FixState(Geometry.ParseEnum<CheckState>(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368785))
						{
							variable.Order(Convert.ToInt32(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368804))
						{
							variable.Unit(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368712))
						{
							variable.ExportState(Geometry.ParseEnum<CheckState>(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368721))
						{
							variable.Description(array[1]);
						}
						// This branch needs mainForm.Markers to have an entry at the parsed id
						// before the label is read. If it has none, the load fails inside this
						// branch.
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368736))
						{
							variable.Id(Convert.ToInt32(array[1]));
							// Label is not stored as a line of its own. It is always taken from
							// the marker's name at load time, so it follows the current Markers
							// rather than what the file held.
							variable.Label(mainForm.Markers[variable.Id()].name);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123403051))
						{
							variable.Notes(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368752))
						{
							// Distribution is assigned through a member of
							// StochasticVariable.dstType, not a setter method, and is parsed by
							// name through Geometry.ParseEnum.
							variable.Distribution = Geometry.ParseEnum<StochasticVariable.dstType>(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368901))
						{
							// IsEnabled is read only here; ReadPages has no matching branch, so
							// the variables it returns keep the constructor's value for this flag.
							variable.IsEnabled = Convert.ToBoolean(array[1]);
						}
						// The Parameter1 to Parameter5 branches below set fields on each parameter
						// object in place, so they rely on the StochasticVariable constructor
						// having created all five.
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368936))
						{
							variable.Parameter1.Visible = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368944))
						{
							variable.Parameter1.Minimum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368858))
						{
							variable.Parameter1.Scale = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368876))
						{
							variable.Parameter1.Maximum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368886))
						{
							variable.Parameter1.Step = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368024))
						{
							variable.Parameter1.Offset = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368034))
						{
							variable.Parameter1.LowerBound = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368052))
						{
							variable.Parameter1.ShowLabels = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367955))
						{
							// TickInterval is parsed with Convert.ToDecimal, unlike the float
							// fields beside it, so it is stored as a decimal. Culture rules apply
							// the same way as with Convert.ToSingle.
							variable.Parameter1.TickInterval = Convert.ToDecimal(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367994))
						{
							variable.Parameter1.IsAutoScale = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368135))
						{
							// The IsLocked branches appear only in LoadWorkspace; ReadPages does
							// not match these keys.
							variable.Parameter1.IsLocked = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368161))
						{
							variable.Parameter2.Visible = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368073))
						{
							variable.Parameter2.Minimum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368083))
						{
							variable.Parameter2.Scale = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368101))
						{
							variable.Parameter2.Maximum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368271))
						{
							variable.Parameter2.Step = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368273))
						{
							variable.Parameter2.Offset = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368315))
						{
							variable.Parameter2.LowerBound = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368205))
						{
							variable.Parameter2.ShowLabels = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368212))
						{
							variable.Parameter2.TickInterval = Convert.ToDecimal(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368243))
						{
							variable.Parameter2.IsAutoScale = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368408))
						{
							variable.Parameter2.IsLocked = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368442))
						{
							variable.Parameter3.Visible = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368332))
						{
							variable.Parameter3.Minimum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368336))
						{
							variable.Parameter3.Scale = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368356))
						{
							variable.Parameter3.Maximum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367496))
						{
							variable.Parameter3.Step = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367516))
						{
							variable.Parameter3.Offset = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367520))
						{
							variable.Parameter3.LowerBound = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367540))
						{
							// IsLogarithmic is matched only for Parameter3 and Parameter4.
							variable.Parameter3.IsLogarithmic = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367454))
						{
							variable.Parameter3.ShowLabels = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367463))
						{
							variable.Parameter3.TickInterval = Convert.ToDecimal(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367624))
						{
							variable.Parameter3.IsAutoScale = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367639))
						{
							variable.Parameter3.IsLocked = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367667))
						{
							variable.Parameter4.Visible = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367552))
						{
							variable.Parameter4.Minimum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367575))
						{
							variable.Parameter4.Scale = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367590))
						{
							variable.Parameter4.Maximum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367605))
						{
							variable.Parameter4.Step = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367748))
						{
							variable.Parameter4.Offset = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367787))
						{
							variable.Parameter4.LowerBound = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367802))
						{
							variable.Parameter4.IsLogarithmic = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367695))
						{
							variable.Parameter4.ShowLabels = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367699))
						{
							variable.Parameter4.TickInterval = Convert.ToDecimal(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367719))
						{
							variable.Parameter4.IsAutoScale = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367881))
						{
							variable.Parameter4.IsLocked = Convert.ToBoolean(array[1]);
						}
						// The Parameter5 keys follow; Parameter5 has no IsLogarithmic branch.
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367888))
						{
							variable.Parameter5.Visible = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367928))
						{
							variable.Parameter5.Minimum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367810))
						{
							variable.Parameter5.Scale = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367828))
						{
							variable.Parameter5.Maximum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367870))
						{
							variable.Parameter5.Step = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123371072))
						{
							variable.Parameter5.Offset = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123371114))
						{
							variable.Parameter5.LowerBound = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123371132))
						{
							variable.Parameter5.ShowLabels = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123371035))
						{
							variable.Parameter5.TickInterval = Convert.ToDecimal(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123371042))
						{
							variable.Parameter5.IsAutoScale = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123371215))
						{
							variable.Parameter5.IsLocked = Convert.ToBoolean(array[1]);
						}
					}
					// Close runs only after the last line parses. On a parse error the finally
					// block still disposes the reader, and the half-built variable is thrown away.
					streamReader.Close();
					// The variable is appended after its file is fully read, so ReportItems never
					// holds a partly parsed entry. Entries are added in the sorted index order.
					mainForm.ReportItems.Add(variable);
				}
				finally
				{
					((IDisposable)streamReader).Dispose();
				}
			}
		}

		/// <summary>
		/// Reads every matching file in the given folder into new variables and returns them in
		/// ascending file-index order, without changing any form. It parses names the same way
		/// LoadWorkspace does. It matches fewer keys: no IsEnabled and no IsLocked for any
		/// parameter, and the id does not set a label. Any parse error throws, and the caller gets
		/// no partial list. A folder with no matching files gives an empty list.
		/// </summary>
		public static List<StochasticVariable> ReadPages(string directory)
		{
			List<StochasticVariable> list = new List<StochasticVariable>();
			List<FileEntry> list2 = new List<FileEntry>();
			// Uses the same cached search pattern as LoadWorkspace, applied to the caller's folder
			// instead of the work folder.
			foreach (string item in Directory.EnumerateFiles(directory, ResourceStringCache.GetString(123366687)))
			{
				int num = Convert.ToInt32(System.IO.Path.GetFileName(item).Split('_')[0]);
				string fullPath = System.IO.Path.GetFullPath(item);
				string fileName = System.IO.Path.GetFileName(item).Split('_')[1];
				list2.Add(new FileEntry(num, fullPath, fileName));
			}
			// OrderBy is stable and the list is sorted before any file is opened, so the returned
			// list follows index order whatever order the files were enumerated in.
			foreach (FileEntry item2 in list2.OrderBy((FileEntry entry) => entry.GetIndex()).ToList())
			{
				StreamReader streamReader = new StreamReader(item2.GetFullPath());
				try
				{
					string[] array;
					// Each file gets its own variable built with the constructor's defaults. Every
					// field that is not matched below, IsEnabled and the IsLocked flags included,
					// keeps its default.
					StochasticVariable variable = new StochasticVariable();
					while (streamReader.Peek() > -1)
					{
						// Splitting works as in LoadWorkspace: on '|', with empty fields dropped,
						// so lines without a value or separator are skipped by the length checks.
						array = streamReader.ReadLine().Split(new char[1] { '|' }, StringSplitOptions.RemoveEmptyEntries);
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123381960))
						{
							variable.Name(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123380083))
						{
							variable.Color(Color.FromArgb(Convert.ToInt32(array[1]), Convert.ToInt32(array[2]), Convert.ToInt32(array[3])));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123394108))
						{
							variable.Mean(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123401327))
						{
							variable.Scale(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123390717))
						{
							variable.Minimum(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123401331))
						{
							variable.Maximum(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123391134))
						{
							variable.Weight(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123391142))
						{
							variable.Threshold(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123403543))
						{
							variable.Coefficient(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368608))
						{
							variable.Offset(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123403616))
						{
							variable.Spread(Convert.ToSingle(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123403333))
						{
							variable.Count(Convert.ToInt32(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368779))
						{
							variable.FixState(Geometry.ParseEnum<CheckState>(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368785))
						{
							variable.Order(Convert.ToInt32(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368804))
						{
							variable.Unit(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368712))
						{
							variable.ExportState(Geometry.ParseEnum<CheckState>(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368721))
						{
							variable.Description(array[1]);
						}
						// Only the id is stored here. Unlike LoadWorkspace, no Markers lookup
						// takes place, so this method needs no form and Label keeps its default.
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368736))
						{
							variable.Id(Convert.ToInt32(array[1]));
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123403051))
						{
							variable.Notes(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368752))
						{
							// Distribution is the last scalar key matched here; the IsEnabled
							// branch that follows in LoadWorkspace has no counterpart in this
							// method.
							variable.Distribution = Geometry.ParseEnum<StochasticVariable.dstType>(array[1]);
						}
						// Each parameter group is matched without its IsLocked key, so Parameter1
						// to Parameter5 come back with IsLocked at its default.
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368936))
						{
							variable.Parameter1.Visible = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368944))
						{
							variable.Parameter1.Minimum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368858))
						{
							variable.Parameter1.Scale = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368876))
						{
							variable.Parameter1.Maximum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368886))
						{
							variable.Parameter1.Step = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368024))
						{
							variable.Parameter1.Offset = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368034))
						{
							variable.Parameter1.LowerBound = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368052))
						{
							variable.Parameter1.ShowLabels = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367955))
						{
							variable.Parameter1.TickInterval = Convert.ToDecimal(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367994))
						{
							variable.Parameter1.IsAutoScale = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368161))
						{
							variable.Parameter2.Visible = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368073))
						{
							variable.Parameter2.Minimum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368083))
						{
							variable.Parameter2.Scale = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368101))
						{
							variable.Parameter2.Maximum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368271))
						{
							variable.Parameter2.Step = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368273))
						{
							variable.Parameter2.Offset = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368315))
						{
							variable.Parameter2.LowerBound = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368205))
						{
							variable.Parameter2.ShowLabels = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368212))
						{
							variable.Parameter2.TickInterval = Convert.ToDecimal(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368243))
						{
							variable.Parameter2.IsAutoScale = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368442))
						{
							variable.Parameter3.Visible = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368332))
						{
							variable.Parameter3.Minimum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368336))
						{
							variable.Parameter3.Scale = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123368356))
						{
							variable.Parameter3.Maximum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367496))
						{
							variable.Parameter3.Step = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367516))
						{
							variable.Parameter3.Offset = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367520))
						{
							variable.Parameter3.LowerBound = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367540))
						{
							variable.Parameter3.IsLogarithmic = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367454))
						{
							variable.Parameter3.ShowLabels = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367463))
						{
							variable.Parameter3.TickInterval = Convert.ToDecimal(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367624))
						{
							variable.Parameter3.IsAutoScale = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367667))
						{
							variable.Parameter4.Visible = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367552))
						{
							variable.Parameter4.Minimum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367575))
						{
							variable.Parameter4.Scale = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367590))
						{
							variable.Parameter4.Maximum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367605))
						{
							variable.Parameter4.Step = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367748))
						{
							variable.Parameter4.Offset = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367787))
						{
							variable.Parameter4.LowerBound = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367802))
						{
							variable.Parameter4.IsLogarithmic = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367695))
						{
							variable.Parameter4.ShowLabels = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367699))
						{
							variable.Parameter4.TickInterval = Convert.ToDecimal(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367719))
						{
							variable.Parameter4.IsAutoScale = Convert.ToBoolean(array[1]);
						}
						// The Parameter5 branches have the same layout as Parameter1's: no
						// IsLogarithmic, and no IsLocked in this method.
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367888))
						{
							variable.Parameter5.Visible = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367928))
						{
							variable.Parameter5.Minimum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367810))
						{
							variable.Parameter5.Scale = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367828))
						{
							variable.Parameter5.Maximum = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123367870))
						{
							variable.Parameter5.Step = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123371072))
						{
							variable.Parameter5.Offset = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123371114))
						{
							variable.Parameter5.LowerBound = Convert.ToSingle(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123371132))
						{
							variable.Parameter5.ShowLabels = Convert.ToBoolean(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123371035))
						{
							variable.Parameter5.TickInterval = Convert.ToDecimal(array[1]);
						}
						if (array.Count() > 1 && array[0] == ResourceStringCache.GetString(123371042))
						{
							// IsAutoScale is the last key matched for Parameter5; the loop then
							// goes on to the next line until Peek reports end of stream.
							variable.Parameter5.IsAutoScale = Convert.ToBoolean(array[1]);
						}
					}
					// Close is reached only after a clean parse; the finally block also disposes
					// the reader when an exception leaves the loop early.
					streamReader.Close();
					// The variable is added only after its whole file is parsed, so every entry in
					// the list comes from a fully read file.
					list.Add(variable);
				}
				finally
				{
					((IDisposable)streamReader).Dispose();
				}
			}
			// The list holds one variable per matched file, in index order. It is empty when no
			// file matches the pattern.
			return list;
		}
}
