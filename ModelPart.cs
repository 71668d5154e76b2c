/*
 * A ModelPart is a labelled rectangle with a list of names and a flag telling whether the
 * rectangle differs from a full extent taken from the static ActiveModel's data. The parameterized
 * constructors and both SetItemValue overloads read ActiveModel, so it must be set before they are
 * used.
 */
using System.Collections.Generic;
using netDxf;
using netDxf.Header;
using netDxf.Entities;
using netDxf.Tables;
using System.Windows.Forms;

public sealed class ModelPart
{
    public static MainForm ActiveModel;
    public string Label;
    public float X;
    public float Y;
    public float Width;
    public float Height;
    public List<string> Names;
    public bool IsResized;

    /// <summary>
    /// Leaves Label null, the sizes zero and IsResized false, without comparing against the model.
    /// </summary>
    public ModelPart()
    {
        Names = new List<string>();
    }

    /// <summary>
    /// Example: Gap 2, Thickness 3, Radius 102 and Bias 53 give a full extent of x 2, y 3, width
    /// 100 and height 50, so a part of 2, 3, 100, 49 is resized. The floats are compared exactly,
    /// so even a tiny difference counts.
    /// </summary>
    public ModelPart(float x, float y, float width, float height, string label = "Model")
    {
        Label = label;
        X = x;
        Y = y;
        Width = width;
        Height = height;
        Names = new List<string>();
        IsResized = false;
        // IsResized becomes true when any of the four values differs from the full extent.
        if ((x != ActiveModel.ModelData.Gap) || (y != ActiveModel.ModelData.Thickness) || 
            (width != ActiveModel.ModelData.Radius - ActiveModel.ModelData.Gap) || (height != ActiveModel.ModelData.Bias - ActiveModel.ModelData.Thickness))
        {
            IsResized = true;
        }
    }

    public ModelPart(float x, float y, float width, float height, List<string> names, string label = "Model")
    {
        Label = label;
        X = x;
        Y = y;
        Width = width;
        Height = height;
        // The list is stored as given, not copied, so later changes to it show through Names.
        Names = names;
        IsResized = false;
        if ((x != ActiveModel.ModelData.Gap) || (y != ActiveModel.ModelData.Thickness) ||
            (width != ActiveModel.ModelData.Radius - ActiveModel.ModelData.Gap) || (height != ActiveModel.ModelData.Bias - ActiveModel.ModelData.Thickness))
        {
            IsResized = true;
        }
    }

    //method to update a visible property
    public static void SetItemValue(int tabIndex, ToolKind layerType, bool state, int item)
    {
        foreach (Catalog series in ActiveModel.TabGroups[tabIndex])
        {
            if (series.Style.Mode == layerType)
            {
                series.IsDraw = state;
                series.Style.Samples = item;
            }
        }
    }

    /// <summary>
    /// Same as the int overload; the float value is cut to a whole number.
    /// </summary>
    public static void SetItemValue(int tabIndex, ToolKind layerType, bool state, float item)
    {
        foreach (Catalog series in ActiveModel.TabGroups[tabIndex])
        {
            if (series.Style.Mode == layerType)
            {
                series.IsDraw = state;
                // The cast truncates toward zero: 2.9 gives 2 and −1.5 gives −1.
                series.Style.Samples = (int)item;
            }
        }
    }
}
