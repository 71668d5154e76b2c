using System;
using System.Threading.Tasks;

internal partial class ParallelSweeper
{
    /// <summary>
    /// Runs PrepareCells once, then for each layer in order a refresh followed by that layer's
    /// passes. Layers never run concurrently; only the columns or rows within one sweep do.
    /// </summary>
    public static void ProcessAllLayers(MainForm form)
    {
        PrepareCells(form);

        for (int i = 0; i <= form.Layers.Count - 1; i++)
        {
            RefreshCells(form);
            ProcessLayer(form, i);
        }
    }

    private static void PrepareCells(MainForm form)
    {
        RowSweepState state = new RowSweepState();
        state.Network = form;
        // Parallel.For returns only after every column is done, so the row sweep always starts
        // after the column sweep.
        Parallel.For(0, state.Network.ModelData.Width, new Action<int>(state.ProcessColumn));
        Parallel.For(0, state.Network.ModelData.Height, new Action<int>(state.ProcessRow));
    }

    private static void RefreshCells(MainForm form)
    {
        ColumnSweepState state = new ColumnSweepState();
        state.Network = form;
        Parallel.For(0, state.Network.ModelData.Width, new Action<int>(state.ProcessColumn));
        Parallel.For(0, state.Network.ModelData.Height, new Action<int>(state.ProcessRow));
    }

    private static void ProcessLayer(MainForm form, int i)
    {
        LayerSweepState state = new LayerSweepState();
        state.Network = form;
        state.LayerIndex = i;
        // GetMultiplier sets the number of passes; zero or a negative value skips the layer.
        for (int pass = 0; pass <= state.Network.Layers[state.LayerIndex].GetMultiplier() - 1; pass++)
        {
            // The delegates are created on the first pass and reused on later ones.
            Parallel.For(0, state.Network.ModelData.Width, state.RowAction ?? (state.RowAction = new Action<int>(state.ProcessColumn)));
            Parallel.For(0, state.Network.ModelData.Height, state.ColumnAction ?? (state.ColumnAction = new Action<int>(state.ProcessRow)));
        }
    }

    private sealed partial class RowSweepState
    {
        public MainForm Network;
    }

    private sealed partial class ColumnSweepState
    {
        public MainForm Network;
    }

    private sealed partial class LayerSweepState
    {
        public MainForm Network;
        public int LayerIndex;
        public Action<int> RowAction;
        public Action<int> ColumnAction;
    }
}
