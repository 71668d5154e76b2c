/*
 * Sets the BoundaryFlag of mesh element nodes so that later code can tell edge nodes from interior
 * ones. Rows are read from ModelData.NodesByLayer with Width as the row count, and each element
 * exposes four nodes through GetNodes(). The passes run in a fixed order: clear and set flag 1 on
 * interior rows, set flag 3 on each row's first element, then set flag 2 on the lowest and highest
 * non-empty rows. Because each pass can overwrite the one before it, the order decides each node's
 * final flag.
 */
using System;
using System.Threading.Tasks;

internal sealed class BoundaryMarker
{
    public static void MarkBoundaryNodes(MainForm form)
    {
        // Calls Mark(true) on every annotation line in parallel, so the order in which the lines
        // are marked is not fixed.
        Parallel.ForEach(form.ModelData.Annotations, delegate (Line line)
        {
            line.Mark(true);
        });
        // Only interior rows, 1 through RowCount-2, in order: a node shared between two rows may be
        // cleared by one and set by the other, so the later row decides.
        for (int row = 1; row < form.ModelData.Width - 1; row++)
        {
            foreach (Element item in form.ModelData.NodesByLayer[row])
            {
                // Only flag 1 is reset here; nodes carrying 2 or 3 keep that value through this
                // pass.
                if (item.GetNodes()[0].BoundaryFlag == 1)
                {
                    item.GetNodes()[0].BoundaryFlag = 0;
                }
                if (item.GetNodes()[1].BoundaryFlag == 1)
                {
                    item.GetNodes()[1].BoundaryFlag = 0;
                }
                if (item.GetNodes()[2].BoundaryFlag == 1)
                {
                    item.GetNodes()[2].BoundaryFlag = 0;
                }
                if (item.GetNodes()[3].BoundaryFlag == 1)
                {
                    item.GetNodes()[3].BoundaryFlag = 0;
                }
                // All X comparisons round both sides to 4 decimals, so for example 0.99999 and
                // 1.00001 both become 1.0 and compare equal.
                if (Math.Round(item.GetNodes()[2].X, 4) < Math.Round(form.ModelData.Radius, 4))
                {
                    if (Math.Round(item.GetNodes()[0].X, 4) < Math.Round(form.ModelData.Minimum, 4))
                    {
                        item.GetNodes()[0].BoundaryFlag = 1;
                    }
                    if (Math.Round(item.GetNodes()[3].X, 4) > Math.Round(form.ModelData.XScale, 4))
                    {
                        item.GetNodes()[3].BoundaryFlag = 1;
                    }
                }
            }
        }
        // Gives flag 3 to nodes 0 and 3 of the first element in each non-empty row; the flag 2
        // passes below run later and can replace it.
        for (int row = 0; row < form.ModelData.Width; row++)
        {
            if (form.ModelData.NodesByLayer[row].Count > 0)
            {
                form.ModelData.NodesByLayer[row][0].GetNodes()[0].BoundaryFlag = 3;
                form.ModelData.NodesByLayer[row][0].GetNodes()[3].BoundaryFlag = 3;
            }
        }
        // Scans upward from row 0 and breaks after the first row that has elements; if rows 0 and
        // 1 are empty and row 2 is not, only row 2 is checked.
        for (int row = 0; row < form.ModelData.Width; row++)
        {
            foreach (Element item in form.ModelData.NodesByLayer[row])
            {
                if (Math.Round(item.GetNodes()[0].X, 4) == Math.Round(form.ModelData.Minimum, 4))
                {
                    item.GetNodes()[0].BoundaryFlag = 2;
                }
                if (Math.Round(item.GetNodes()[1].X, 4) == Math.Round(form.ModelData.Minimum, 4))
                {
                    item.GetNodes()[1].BoundaryFlag = 2;
                }
            }
            if (form.ModelData.NodesByLayer[row].Count > 0)
            {
                break;
            }
        }
        // Mirrors the pass above from the last row downward, checking nodes 2 and 3 against XScale
        // in the highest non-empty row.
        for (int row = form.ModelData.Width - 1; row >= 0; row--)
        {
            foreach (Element item in form.ModelData.NodesByLayer[row])
            {
                if (Math.Round(item.GetNodes()[2].X, 4) == Math.Round(form.ModelData.XScale, 4))
                {
                    item.GetNodes()[2].BoundaryFlag = 2;
                }
                if (Math.Round(item.GetNodes()[3].X, 4) == Math.Round(form.ModelData.XScale, 4))
                {
                    item.GetNodes()[3].BoundaryFlag = 2;
                }
            }
            if (form.ModelData.NodesByLayer[row].Count > 0)
            {
                break;
            }
        }
        // With a single row, this puts flag 3 back on the first element's nodes 0 and 3, replacing
        // any flag 2 the two passes set.
        if (form.ModelData.Width == 1)
        {
            form.ModelData.NodesByLayer[0][0].GetNodes()[0].BoundaryFlag = 3;
            form.ModelData.NodesByLayer[0][0].GetNodes()[3].BoundaryFlag = 3;
        }
    }
}
