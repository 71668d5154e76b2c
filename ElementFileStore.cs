/*
 * Saves shapes as plain-text ".chunk" files in a work subfolder and loads them back into
 * MainForm.ExtraSections. SaveElement writes one file per shape with one "key|value" line per
 * field and one ";point|x|y" line per point. LoadElements orders the files by the number before
 * the first underscore in each file name. It then parses each file's keyed lines into a scratch
 * Shape and appends a fresh Shape built from part of those fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

internal sealed class ElementFileStore
{
	public static void SaveElement(Shape legend, int num)
	{
		// The file name puts the caller's number ahead of the shape name, so num 3 and name "Road"
		// give "3_Road.chunk"; LoadElements reads that leading number back as the sort key.
		StreamWriter streamWriter = new StreamWriter(string.Concat(new object[]
		{
			Paths.GetWorkFolder(),
			StringTable.Text02,
			"\\",
			num,
			"_",
			legend.Name,
			".chunk"
		}));
		try
		{
			streamWriter.WriteLine("num" + "|" + legend.Id);
			streamWriter.WriteLine(";tag" + "|" + legend.Name);
			streamWriter.WriteLine(";title" + "|" + legend.GroupName);
			// Only red, green and blue are written, so any alpha in LineColor is lost, and loading
			// rebuilds the color as fully opaque.
			streamWriter.WriteLine(";color" + "|" + legend.LineColor.R + "|" + legend.LineColor.G + "|" + legend.LineColor.B);
			streamWriter.WriteLine(";layer" + "|" + legend.Order);
			streamWriter.WriteLine(";visible" + "|" + legend.IsVisible.ToString());
			streamWriter.WriteLine(";limit" + "|" + legend.IsClosed.ToString());
			streamWriter.WriteLine(";boundary" + "|" + legend.IsFilled.ToString());
			foreach (PointF pointF in legend.Points)
			{
				streamWriter.WriteLine(";point" + "|" + pointF.X + "|" + pointF.Y);
			}
			streamWriter.Close();
		}
		finally
		{
			if (streamWriter != null)
			{
				((IDisposable)streamWriter).Dispose();
			}
		}
	}


	public static void LoadElements(MainForm legend)
	{
		string path = Paths.GetWorkFolder() + StringTable.Text02;
		List<FileEntry> list = new List<FileEntry>();
		foreach (string path2 in Directory.EnumerateFiles(path, "*.chunk"))
		{
			// A non-numeric prefix before the first underscore makes Convert.ToInt32 throw. The
			// second field keeps the ".chunk" extension, and a name containing an underscore is
			// cut at it, so "3_Road_A.chunk" gives 3 and "Road".
			int item = Convert.ToInt32(Path.GetFileName(path2).Split(new char[]
			{
				'_'
			})[0]);
			string fullPath = Path.GetFullPath(path2);
			string item2 = Path.GetFileName(path2).Split(new char[]
			{
				'_'
			})[1];
			list.Add(new FileEntry(item, fullPath, item2));
		}
		foreach (FileEntry entry in (from jj in list
							orderby jj.GetIndex()
							select jj).ToList<FileEntry>())
		{
			Shape shape = new Shape();
			bool hasBoundary = false;
			StreamReader streamReader = new StreamReader(entry.GetFullPath());
			try
			{
				while (streamReader.Peek() > -1)
				{
					// RemoveEmptyEntries drops an empty value, so a line such as ";title|" leaves
					// one field and fails every Count > 1 test. A value containing '|' keeps only
					// its first part.
					string[] array = streamReader.ReadLine().Split(new char[]
					{
						'|'
					}, StringSplitOptions.RemoveEmptyEntries);
					if (array.Count<string>() > 1 && array[0] == "num")
					{
						shape.Id = Convert.ToInt32(array[1]);
					}
					if (array.Count<string>() > 1 && array[0] == ";tag")
					{
						shape.Name = array[1];
					}
					if (array.Count<string>() > 1 && array[0] == ";title")
					{
						shape.GroupName = array[1];
					}
					if (array.Count<string>() > 1 && array[0] == ";color")
					{
						shape.LineColor = Color.FromArgb(Convert.ToInt32(array[1]), Convert.ToInt32(array[2]), Convert.ToInt32(array[3]));
					}
					if (array.Count<string>() > 1 && array[0] == ";layer")
					{
						shape.Order = Convert.ToSingle(array[1]);
					}
					if (array.Count<string>() > 1 && array[0] == ";visible")
					{
						shape.IsVisible = Convert.ToBoolean(array[1]);
					}
					if (array.Count<string>() > 1 && array[0] == ";limit")
					{
						shape.IsClosed = Convert.ToBoolean(array[1]);
					}
					// Until a ";boundary" line appears, every other line copies IsClosed into
					// IsFilled. A file with ";limit|True" and no ";boundary" line therefore loads
					// as filled, while an explicit ";boundary" value sticks for the rest of the
					// file.
					if (array.Count<string>() > 1 && array[0] == ";boundary")
					{
						shape.IsFilled = Convert.ToBoolean(array[1]);
						hasBoundary = true;
					}
					else if (!hasBoundary)
					{
						shape.IsFilled = shape.IsClosed;
					}
					if (array.Count<string>() > 2 && array[0] == ";point")
					{
						shape.Points.Add(new PointF(Convert.ToSingle(array[1]), Convert.ToSingle(array[2])));
					}
				}
				streamReader.Close();
			}
			finally
			{
				if (streamReader != null)
				{
					((IDisposable)streamReader).Dispose();
				}
			}
			// Only the name, group, points, closed and filled flags and color carry over; the
			// other three arguments are fixed at 0f, 2f and false for every loaded shape.
			legend.ExtraSections.Add(new Shape(shape.Name, shape.GroupName, shape.Points, shape.IsClosed, shape.IsFilled, shape.LineColor, 0f, 2f, false));
		}
	}
}
