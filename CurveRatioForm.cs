/*
 * Compares the areas under two result curves over a chosen range. On load, the Y values of the
 * curve tagged ResultForm.postFix[0] become the denominator list and those of the curve tagged
 * postFix[1] become the numerator list. calculate integrates both between the two up-down bounds
 * and shows each area and their ratio. Both up-downs' ValueChanged handlers rerun calculate.
 * DrawRectAt shades a band on the main form's chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using ZedGraph;

public sealed partial class CurveRatioForm : Form
{
    private MainForm FE_main;
    private GraphPaneState result;
    private List<float> denominater, nominater;
    internal bool isLoaded;
    public CurveRatioForm(MainForm _FE_main, GraphPaneState result)
    {
        InitializeComponent();
        FE_main = _FE_main;
        this.result = result;
    }

    void CurveRatioForm_Load(object sender, EventArgs e)
    {
        CurveItem tmp_item1 = result.Curves.Where(x => (x as LineItem).Tag.Equals(ResultForm.postFix[0])).First();
        denominater = new List<float>();
        for (int ii = 0; ii < tmp_item1.NPts; ii++)
        {
            denominater.Add((float)tmp_item1[ii].Y);
        }
        // If no curve carries the second tag, First throws before nominater is assigned and the
        // catch swallows it. nominater then stays null, so calculate and both up-down handlers do
        // nothing.
        try
        {
            CurveItem tmp_item2 = result.Curves.Where(x => (x as LineItem).Tag.Equals(ResultForm.postFix[1])).First();
            nominater = new List<float>();
            for (int ii = 0; ii < tmp_item2.NPts; ii++)
            {
                nominater.Add((float)tmp_item2[ii].Y);
            }
            calculate();
        }
        catch (Exception )
        {
          
        }
    }

    private void calculate()
    {
        if (nominater == null)
        {
            return;
        }
        // Both curves use the same bounds and the same constant 0.02, so their areas compare
        // directly. With the designer defaults the range is 0.1 to 2.5, adjusted in steps of 0.01
        // up to a maximum of 10.
        float p1 = SignalMath.IntegrateBetween(nominater, 0.02f, (float)firstUpDown.Value, (float)secondUpDown.Value);
        float p2 = SignalMath.IntegrateBetween(denominater, 0.02f, (float)firstUpDown.Value, (float)secondUpDown.Value);
        textBox3.Text = p1.ToString("f4");
        textBox2.Text = p2.ToString("f4");
        // Displayed ratio is second curve over first (p1/p2); a zero p2 gives infinity or NaN.
        ratioLabel.Text = (p1 / p2).ToString("f4");
    }

    private void GetIteratedPoints(object sender, EventArgs e)
    {
        calculate();
    }

    private void GetIteratedPoints2(object sender, EventArgs e)
    {
        calculate();
    }

    private void DrawRectAt(double value1, double value2, string str)
    {
       GraphPane gp = FE_main.ChartControl.GraphPane;
       //clear previous graphobj
        gp.GraphObjList.Clear();
        // Clearing the list first leaves this box as the pane's only graph object. It is anchored
        // at x = value1, y = 6 in axis-scale units, with width value2 and height 10 placed by the
        // left and bottom alignment set below.
        BoxObj box = new BoxObj(value1, 6, value2, 10,
                        Color.Empty, Color.LightSteelBlue);
        box.Location.CoordinateFrame = CoordType.AxisXYScale;
        box.Location.AlignH = AlignH.Left;
        box.Location.AlignV = AlignV.Bottom;

        // Add the box to the GraphObjList collection
        box.ZOrder = ZOrder.D_BehindAxis;
        gp.GraphObjList.Add(box);

        FE_main.ChartControl.Refresh();
    }
}
