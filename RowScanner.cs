using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

/// <summary>
/// Static helpers that reset per-row data on the shared MainForm held in Model.
/// </summary>
internal sealed class RowScanner
{
    public static MainForm Model;
    /// <summary>
    /// Visits every grid row in enumeration order and resets the layer whose index matches that
    /// row's Index. Model must be set beforehand.
    /// </summary>
    public static void ProcessGridRows(DataGridView grid)
    {
        System.Collections.IEnumerator enumerator = ((System.Collections.IEnumerable)grid.Rows).GetEnumerator();
        while (enumerator.MoveNext())
        {
            DataGridViewRow FilalA = (DataGridViewRow)enumerator.Current;
            ProcessRow(FilalA.Index);
        }
    }
    /// <summary>
    /// Sets Sample to 0 on every curve of the layer at rowIndex. The lock serialises the writes, so the
    /// parallel loop gives no real concurrency for this body.
    /// </summary>
    public static void ProcessRow(int rowIndex)
    {
        object LockObject = new object();
        Parallel.For(0, Model.Layers[rowIndex].GetMultiplier(),
            delegate(int i)
            {
                lock (LockObject)
                {
                    Model.CurveGroups[rowIndex][i].Sample = 0;
                }
            }
        );
    }


}
