/*
 * Writes a fixed-width text report for one layer and part of the shared MainForm held in State.
 * WriteReport builds a file name from the work folder, StringTable.Text09, a cached string and the
 * two indexes. It then writes a header with the layer label, the layer settings, clipboard bounds
 * and model counts, and a fixed block of lines. After that come per-region lists of node and
 * member ids, an element table and a node table. State must be assigned before the call, and the
 * method may change the layer's Offset as a side effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.IO;

public sealed class ReportExporter
{
    /// <summary>
    /// Static shared state that every value in the report is read from; it is not set anywhere in
    /// this class, so callers must assign it before WriteReport runs.
    /// </summary>
    public static MainForm State;

    /// <summary>
    /// layerIndex selects the entry in State.Layers, while partIndex only appears in names. Both
    /// are concatenated as plain digits with no separator, so layer 1 part 23 and layer 12 part 3
    /// both produce the digits 123.
    /// </summary>
    public static void WriteReport(int layerIndex, int partIndex)
    {
        // The folder is only used to build the path and is not created here. File.CreateText
        // throws DirectoryNotFoundException if the directory does not exist.
        string folder = Paths.GetWorkFolder() + StringTable.Text09 + ResourceStringCache.GetString(123386426) + layerIndex;

        // File.CreateText overwrites any existing file of that name. The using block closes and
        // flushes the writer even if a later line throws, leaving whatever was written so far.
        using (StreamWriter writer = File.CreateText(folder + ResourceStringCache.GetString(123386426) + layerIndex + partIndex + ResourceStringCache.GetString(123359207)))
        {
            writer.WriteLine(ResourceStringCache.GetString(123359229) + layerIndex + partIndex + ResourceStringCache.GetString(123359107) + State.Layers[layerIndex].GetLabel());

            writer.WriteLine(ResourceStringCache.GetString(123359149));

            writer.WriteLine(ResourceStringCache.GetString(123382267));
            // A zero Offset is replaced before it is written, and the new value stays on the layer.
            // With Scale 7.5 it becomes (7.5 - 1) / 10 = 0.65; when Scale is zero or negative it
            // falls back to 0.65.
            if (State.Layers[layerIndex].Offset == 0)
            {
                if (State.Layers[layerIndex].Scale > 0)
                {
                    State.Layers[layerIndex].Offset = (State.Layers[layerIndex].Scale - 1) / 10;
                }
                else
                {
                    State.Layers[layerIndex].Offset = 0.65f;
                }
            }
            writer.WriteLine(ResourceStringCache.GetString(123358216));
            // Each {n,10} item right-aligns its value in ten characters, and longer values are not
            // cut, so they push later columns right. Only Offset goes through the cached format
            // string; the clipboard edges use their default ToString, in the order bottom, offset,
            // top, right, left.
            writer.WriteLine("{0,10}{1,10}{2,10}{3,10}{4,10}", State.Clipboard.GetBottom(), State.Layers[layerIndex].Offset.ToString(ResourceStringCache.GetString(123380117)), State.Clipboard.GetTop(), State.Clipboard.GetRight(), State.Clipboard.GetLeft());

            writer.WriteLine(ResourceStringCache.GetString(123358443));
            // Nodes and Edges are counted with LINQ Count(), which enumerates them unless they are
            // collections, while Regions uses its Count property; each is right-aligned in five
            // characters.
            writer.WriteLine("{0,5}{1,5}{2,5}", State.ModelData.Nodes.Count(), State.ModelData.Edges.Count(), State.ModelData.Regions.Count);

            writer.WriteLine(ResourceStringCache.GetString(123358354));
            // Five counts come from the layer, followed by the constant values 1, 2 and 1, which
            // are written unchanged on every report.
            writer.WriteLine("{0,5}{1,5}{2,5}{3,5}{4,5}{5,5}{6,5}{7,5}", State.Layers[layerIndex].GetLeftCount(), State.Layers[layerIndex].GetRightCount(), State.Layers[layerIndex].GetTopCount(), State.Layers[layerIndex].GetBottomCount(), State.Layers[layerIndex].GetDepthCount(), 1, 2, 1);

            // The last column of the next row uses Origin.X unless it is exactly zero, in which
            // case it uses Origin.Y. An origin of (0, 3.5) writes 3.5, while (2, 3.5) writes 2.
            float mainValue = State.Layers[layerIndex].Origin.X;
            if (State.Layers[layerIndex].Origin.X == 0)
            {
                mainValue = State.Layers[layerIndex].Origin.Y;
            }

            writer.WriteLine(ResourceStringCache.GetString(123358589));

            // The range Row and Column values are already padded to five characters, so the {5,5}
            // to {8,5} alignments only matter if a value is longer. Each getter is called again
            // for every field.
            writer.WriteLine("{0,10}{1,10}{2,10}{3,10}{4,10}{5,5}{6,5}{7,5}{8,5}{9,10}",
                State.Layers[layerIndex].GetThreshold().ToString(ResourceStringCache.GetString(123380117)),
                State.Layers[layerIndex].GetLowerDimension().X.ToString(ResourceStringCache.GetString(123380117)),
                State.Layers[layerIndex].GetLowerDimension().Y.ToString(ResourceStringCache.GetString(123380117)),
                State.Layers[layerIndex].GetUpperDimension().X.ToString(ResourceStringCache.GetString(123380117)),
                State.Layers[layerIndex].GetUpperDimension().Y.ToString(ResourceStringCache.GetString(123380117)),

                 State.Layers[layerIndex].GetUpperRange().Row.ToString().PadLeft(5, ' '),
                 State.Layers[layerIndex].GetUpperRange().Column.ToString().PadLeft(5, ' '),
                 State.Layers[layerIndex].GetLowerRange().Row.ToString().PadLeft(5, ' '),
                 State.Layers[layerIndex].GetLowerRange().Column.ToString().PadLeft(5, ' '),

                 mainValue.ToString(ResourceStringCache.GetString(123381830)));
            writer.WriteLine(ResourceStringCache.GetString(123358691));

            // These name lines repeat the layer, the cached string, then layer and part digits.
            // For layer 2 part 0, that is "2", the string, then "20".
            writer.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex + partIndex + ResourceStringCache.GetString(123355268));
            writer.WriteLine(ResourceStringCache.GetString(123385246));
            writer.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex + partIndex + ResourceStringCache.GetString(123355467));
            writer.WriteLine(ResourceStringCache.GetString(123385246));
            writer.WriteLine(ResourceStringCache.GetString(123357774));
            writer.WriteLine("{0,5}{1,5}{2,5}", 1, 1, 1);
            writer.WriteLine(ResourceStringCache.GetString(123357808));
            writer.WriteLine(ResourceStringCache.GetString(123357907));
            writer.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex + partIndex);
            writer.WriteLine(ResourceStringCache.GetString(123357932));
            writer.WriteLine(ResourceStringCache.GetString(123357946));
            writer.WriteLine(ResourceStringCache.GetString(123357907));
            writer.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex + partIndex);
            writer.WriteLine(ResourceStringCache.GetString(123358021));
            writer.WriteLine(ResourceStringCache.GetString(123358035));
            writer.WriteLine(ResourceStringCache.GetString(123357907));
            writer.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex + partIndex);
            writer.WriteLine(ResourceStringCache.GetString(123358007));
            writer.WriteLine(ResourceStringCache.GetString(123358157));
            writer.WriteLine(layerIndex + ResourceStringCache.GetString(123386426) + layerIndex + partIndex + ResourceStringCache.GetString(123358907));

            string line;
            int column, group, row;
            int elementNumber;
            foreach (AnalysisResult result in State.ModelData.Regions)
            {

                // A new set for each region, so duplicate ids are removed only within one region.
                HashSet<int> nodeIds = new HashSet<int>();


                // Only loads whose cell in EdgesByLayer has BoundaryFlag equal to zero are listed.
                // The HashSet drops repeated Number ids but does not sort them, so they come out in
                // the order they were first added.
                foreach (Cell load in result.Loads)
                    if (State.ModelData.EdgesByLayer[load.Row][load.Column].BoundaryFlag == 0)
                    {
                        nodeIds.Add(load.Number);
                    }


                writer.WriteLine(ResourceStringCache.GetString(123358104));
                // The first count is the number of distinct qualifying node ids, not the number of
                // loads, and the second is the number of members.
                writer.WriteLine("{0,5}{1,5}", nodeIds.Count, result.Members.Count);

                writer.WriteLine(ResourceStringCache.GetString(123357261));

                string separator = string.Empty;
                // column is tested before it is incremented, so the test is true on the 15th, 30th
                // and later ids. Each of those ids gets the separator appended and the counter
                // restarts at 1.
                column = 1;
                line = string.Empty;
                foreach (int nodeId in nodeIds)
                {
                    if (column++ % 15 == 0)
                    {
                        separator = ResourceStringCache.GetString(123347642);
                        column = 1;
                    }

                    line += nodeId.ToString().PadLeft(5, ' ') + separator;
                    // The separator is cleared after each use so it follows only every 15th id.
                    separator = string.Empty;
                }
                // When the count is an exact multiple of 15, the last id was followed by the
                // separator, and the final two characters of the line are removed. An empty set
                // writes an empty line.
                if (nodeIds.Count > 0 && nodeIds.Count % 15 == 0)
                {
                    line = line.Remove(line.Length - 2);
                }
                writer.WriteLine(line);

                writer.WriteLine(ResourceStringCache.GetString(123357311));

                separator = string.Empty;
                // This uses the same 15-per-group wrapping and trailing trim as the node ids
                // above, applied to member Ids in list order; changes to one loop likely belong in
                // both.
                column = 1;
                line = string.Empty;
                foreach (Element member in result.Members)
                {
                    if (column++ % 15 == 0)
                    {
                        separator = ResourceStringCache.GetString(123347642);
                        column = 1;
                    }

                    line += member.Id.ToString().PadLeft(5, ' ') + separator;
                    separator = string.Empty;
                }
                if (result.Members.Count > 0 && result.Members.Count % 15 == 0)
                {
                    line = line.Remove(line.Length - 2);
                }
                writer.WriteLine(line);
            }


            writer.WriteLine(ResourceStringCache.GetString(123357225));
            // Element numbers run from 1 across all groups and are not the elements' own ids.
            // Within a group, rows are visited from last to first, so a group of three rows writes
            // rows 2, 1 and 0 as 1, 2 and 3, and the next group continues at 4.
            elementNumber = 1;
            for (group = 0; group < State.ModelData.Width; group++)
            {
                for (row = State.ModelData.NodesByLayer[group].Count() - 1; row >= 0; --row)
                {
                    Element element = State.ModelData.NodesByLayer[group][row];

                    // The corner nodes are written in the order 1, 0, 3, 2, so GetNodes must
                    // return at least four entries. The material column is the Id of
                    // State.ReportItems at the element's MaterialIndex, followed by five formatted
                    // values ten characters wide and the group index five wide.
                    writer.WriteLine(elementNumber++.ToString().PadLeft(5, ' ') + element.GetNodes()[1].Number.ToString().PadLeft(5, ' ') + element.GetNodes()[0].Number.ToString().PadLeft(5, ' ') + element.GetNodes()[3].Number.ToString().PadLeft(5, ' ') + element.GetNodes()[2].Number.ToString().PadLeft(5, ' ') + State.ReportItems[element.MaterialIndex].Id().ToString().PadLeft(5, ' ') + element.Scale.ToString(ResourceStringCache.GetString(123385388)).PadLeft(10, ' ') + element.Bias.ToString(ResourceStringCache.GetString(123381830)).PadLeft(10, ' ') + element.Shift.ToString(ResourceStringCache.GetString(123382140)).PadLeft(10, ' ') + element.Ratio.ToString(ResourceStringCache.GetString(123382140)).PadLeft(10, ' ') + element.SamplesDeltaMean.ToString(ResourceStringCache.GetString(123372602)).PadLeft(10, ' ') + element.GetGroupIndex().ToString().PadLeft(5, ' '));
                }
            }

            writer.WriteLine(ResourceStringCache.GetString(123357340));
            // Nodes are written in list order, using their own Number ids, and the six result
            // values are each padded to 13 characters.
            foreach (Cell node in State.ModelData.Edges)
            {
                // X and Y are formatted and padded to ten characters, and BoundaryFlag and Marker
                // are padded to five characters.
                writer.WriteLine(node.Number.ToString().PadLeft(5, ' ') + node.X.ToString(ResourceStringCache.GetString(123381830)).PadLeft(10, ' ') + node.Y.ToString(ResourceStringCache.GetString(123381830)).PadLeft(10, ' ') + node.BoundaryFlag.ToString().PadLeft(5, ' ') + node.Marker.ToString().PadLeft(5, ' ') + node.led.ToString(ResourceStringCache.GetString(123357463)).PadLeft(13, ' ') + node.lee.ToString(ResourceStringCache.GetString(123357463)).PadLeft(13, ' ') + node.lef.ToString(ResourceStringCache.GetString(123357463)).PadLeft(13, ' ') + node.leg.ToString(ResourceStringCache.GetString(123357463)).PadLeft(13, ' ') + node.leh.ToString(ResourceStringCache.GetString(123357463)).PadLeft(13, ' ') + node.lei.ToString(ResourceStringCache.GetString(123357463)).PadLeft(13, ' '));
            }
        }
    }
}
