/*
 * Lays out empty result storage before an analysis runs. PrepareCells clears every element's
 * series and every cell's ldj and ldk. Then, for each layer in order, RefreshCells appends one
 * slot and ProcessLayer appends the layer's multiplier count of zero steps to that slot. Each
 * phase runs two Parallel.For loops, one over the Width element lists and one over the Height cell
 * lists. Example: two layers with multipliers 3 and 1 leave every series as [[0,0,0],[0]] and
 * every ldj with slot lengths 3 and 1.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

internal partial class ParallelSweeper
{
    public static void ProcessAllLayers(MainForm form)
    {
        PrepareCells(form);

        // With no layers, only the clearing runs and every series stays empty.
        for (int i = 0; i <= form.Layers.Count - 1; i++)
        {
            // The slot must be appended before ProcessLayer, because ProcessLayer indexes
            // series[LayerIndex] and ldj[LayerIndex]. Without it the index would be out of range.
            RefreshCells(form);
            ProcessLayer(form, i);
        }
    }

    private static void PrepareCells(MainForm form)
    {
        RowSweepState state = new RowSweepState();
        state.Network = form;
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
        // A multiplier of 0 or less runs no passes, so the layer's slot stays empty.
        for (int pass = 0; pass <= state.Network.Layers[state.LayerIndex].GetMultiplier() - 1; pass++)
        {
            // The delegates are stored on the state the first time, so later passes reuse them
            // instead of allocating new ones.
            Parallel.For(0, state.Network.ModelData.Width, state.RowAction ?? (state.RowAction = new Action<int>(state.ProcessColumn)));
            Parallel.For(0, state.Network.ModelData.Height, state.ColumnAction ?? (state.ColumnAction = new Action<int>(state.ProcessRow)));
        }
    }

    /// <summary>
    /// The per-layer, per-step result series of an element, indexed [layer][step].
    /// </summary>
    private static List<List<float>>[] SeriesOf(Element element)
    {
        // The sweeps touch only the lists returned here. A series left out is never sized, and a
        // null entry throws in the sweep loops.
        return new List<List<float>>[] { element.SeriesA, element.SeriesB, element.SeriesC, element.SigmaXSeries, element.SigmaYSeries, element.TauSeries, element.SeriesX, element.SeriesZ, element.SeriesW, element.SamplesAlpha, element.SamplesBeta, element.SamplesGamma, element.SamplesDelta, element.SamplesEpsilon };
    }

    /// <summary>
    /// Empties the result slots of every element and node, so the layers can open theirs in order.
    /// </summary>
    private sealed partial class RowSweepState
    {
        public MainForm Network;

        public void ProcessColumn(int column)
        {
            foreach (Element element in Network.ModelData.NodesByLayer[column])
            {
                // The later sweeps call Add on each series, so every series must be non-null after
                // this call.
                element.InitializeLists();
            }
        }

        public void ProcessRow(int row)
        {
            foreach (Cell cell in Network.ModelData.EdgesByLayer[row])
            {
                // Zero-length arrays let the slot sweep grow them from nothing with Array.Resize.
                cell.ldj = new float[0][];
                cell.ldk = new float[0][];
            }
        }
    }

    /// <summary>
    /// Opens the slot of the next layer on every element and node; it runs once per layer, in layer
    /// order, so the slot's index is the layer's.
    /// </summary>
    private sealed partial class ColumnSweepState
    {
        public MainForm Network;

        public void ProcessColumn(int column)
        {
            foreach (Element element in Network.ModelData.NodesByLayer[column])
            {
                foreach (List<List<float>> series in SeriesOf(element))
                {
                    series.Add(new List<float>());
                }
            }
        }

        public void ProcessRow(int row)
        {
            foreach (Cell cell in Network.ModelData.EdgesByLayer[row])
            {
                // Array.Resize copies the existing slots into an array one longer.
                Array.Resize(ref cell.ldj, cell.ldj.Length + 1);
                Array.Resize(ref cell.ldk, cell.ldk.Length + 1);
                // The new slot starts as an empty array so the step sweep can grow it.
                cell.ldj[cell.ldj.Length - 1] = new float[0];
                cell.ldk[cell.ldk.Length - 1] = new float[0];
            }
        }
    }

    /// <summary>
    /// Each pass opens one more step, holding 0, in the layer's slot of every element and node.
    /// </summary>
    private sealed partial class LayerSweepState
    {
        public MainForm Network;
        public int LayerIndex;
        public Action<int> RowAction;
        public Action<int> ColumnAction;

        public void ProcessColumn(int column)
        {
            foreach (Element element in Network.ModelData.NodesByLayer[column])
            {
                foreach (List<List<float>> series in SeriesOf(element))
                {
                    // Each pass adds one step holding 0 to this layer's slot.
                    series[LayerIndex].Add(0f);
                }
            }
        }

        public void ProcessRow(int row)
        {
            foreach (Cell cell in Network.ModelData.EdgesByLayer[row])
            {
                // Growing the array by one adds a step whose value defaults to 0f.
                Array.Resize(ref cell.ldj[LayerIndex], cell.ldj[LayerIndex].Length + 1);
                Array.Resize(ref cell.ldk[LayerIndex], cell.ldk[LayerIndex].Length + 1);
            }
        }
    }
}
