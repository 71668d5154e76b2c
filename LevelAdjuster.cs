using GLView;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

internal sealed partial class ParallelRowRunner
{
    /// <summary>
    /// Shared form instance that supplies the layers; it must be assigned before any row is
    /// processed.
    /// </summary>
    public static MainForm Model;

    #region Functions
    /// <summary>
    /// Handles rows one after another; only the columns inside each row run in parallel.
    /// </summary>
    public static void ProcessGridRows(System.Windows.Forms.DataGridView dataGridView)
    {
        foreach (System.Windows.Forms.DataGridViewRow r in dataGridView.Rows)
            ProcessRowInParallel(r.Index);
    }
    /// <summary>
    /// Blocks until every column of row i has finished, because Parallel.For only returns once all
    /// its iterations are done.
    /// </summary>
    public static void ProcessRowInParallel(int i)
    {
        RowWorkItem item = new RowWorkItem();
        item.RowIndex = i;
        // One lock object per row, so column tasks of the same row can serialise shared work
        // without blocking other rows.
        item.SyncLock = new object();
        // The column count comes from GetMultiplier() on layer i, so the row index must also
        // be a valid layer index.
        System.Threading.Tasks.Parallel.For(0, Model.Layers[item.RowIndex].GetMultiplier(), new Action<int>(item.ProcessColumn));
    }
    #endregion

    private sealed partial class RowWorkItem
    {
        public object SyncLock;
        public int RowIndex;

        /// <summary>
        /// Resets one column of the row, as RowScanner.ProcessRow does for each of them.
        /// </summary>
        public void ProcessColumn(int column)
        {
            lock (SyncLock)
            {
                Model.CurveGroups[RowIndex][column].Sample = 0;
            }
        }
    }
}

/// <summary>
/// Spreads the top levels of each patch linearly down from its first level to a constrained target
/// height.
/// </summary>
internal sealed class LevelAdjuster
{
    public static MainForm Model;

    #region Subroutines
    public static void AdjustLevels()
    {
        // With no selection points there are no constraints to apply.
        if (Model.SelectionPoints.Count < 1)
            return;

        /////////////////////////////////////////////
        //
        // Get all constraints
        //
        /////////////////////////////////////////////
        List<Constraint> constraints = BedrockOps.BuildConstraints(Model.SelectionPoints, false, true);

        /////////////////////////////////////////////
        //
        // TOP level uniformization
        //
        /////////////////////////////////////////////
        int n_patch, i, last;
        float z;
        int div;

        // Visits each of the Height patches in turn.
        for (n_patch = 0; n_patch < Model.ModelData.Height; n_patch++)
        {
            div = -1;
            z = float.MaxValue;
            last = 0;

            // Walks from the end of the list, so z takes the Y of the last entry and last ends
            // at index 0. div ends at Count - 1, the number of steps between entries.
            for (i = Model.ModelData.EdgesByLayer[n_patch].Count() - 1; i >= 0; i--)
            {
                div++;
                if (z == float.MaxValue)
                    z = Model.ModelData.EdgesByLayer[n_patch][i].Y;

                last = i;
            }

            foreach (Constraint r in constraints)
            {
                // Only the first matching constraint for this patch is applied, because of the
                // break below.
                if (r.Row == n_patch && r.IsActive)
                {
                    // Example: z = 10, target Y = 4 and four entries (div = 3) give delta = 2, so
                    // the levels become 10, 8, 6 and 4 going from the last entry to the first.
                    float delta = div > 0 ? (z - r.Point.Y) / div : 0f;
                    for (int j = Model.ModelData.EdgesByLayer[n_patch].Count() - 1; j >= 0; j--)
                        Model.ModelData.EdgesByLayer[n_patch][j].Y = z - delta * (Model.ModelData.EdgesByLayer[n_patch].Count() - 1 - j);
                    break;
                }
            }

            // The entry at index 0 is flagged whether or not a constraint was applied.
            Model.ModelData.EdgesByLayer[n_patch][last].IsLocked = true;
        }

        // Centroids depend on the levels, so they are recomputed after every patch has been
        // changed.
        CentroidCalculator.UpdateCentroids();
    }
    #endregion
}
