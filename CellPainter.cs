/*
 * Bulk edits of MaterialIndex on the elements in Model.ModelData.NodesByLayer, each followed by
 * Model.Canvas.Invalidate so the canvas repaints. Model must be assigned before any call.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

internal sealed class CellPainter
{
    public static MainForm Model;
    public static void PaintCells(int index, int column, int row)
    {
        // Layers and the elements inside each layer are both walked in parallel, and every element
        // ends with the same index.
        Parallel.For(0, Model.ModelData.Width,
        delegate(int i)
        {
                Parallel.For(0, Model.ModelData.NodesByLayer[i].Count,
                delegate(int j)
                    {
                        Model.ModelData.NodesByLayer[i][j].MaterialIndex = index;
                    });
        });

        Model.Canvas.Invalidate();

    }

    public static void PaintRow(int index)
    {
        Parallel.For(0, Model.ModelData.Width,
        delegate(int i)
        {
                 // Clears position index in every layer, so each layer needs more than index
                 // elements or the list indexer throws, surfacing from Parallel.For as an
                 // AggregateException.
                 Model.ModelData.NodesByLayer[i][index].MaterialIndex = -1;
            });

        Model.Canvas.Invalidate();

    }

    /// <summary>
    /// Reads the element's MaterialIndex before clearing the row, so a cell in the cleared row
    /// still finds its material.
    /// </summary>
    public static void HighlightCell(int index, int column, int row)
    {
        StochasticVariable kca = Model.ReportItems[Model.ModelData.NodesByLayer[column][row].MaterialIndex];
        PaintRow(index);
        // FromArgb(255, c) keeps c's RGB and sets alpha to 255, so the colour becomes fully
        // opaque.
        kca.Color(Color.FromArgb(255, kca.Color()));
        Model.Canvas.Invalidate();
    }


}
