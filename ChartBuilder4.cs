using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZedGraph;

internal sealed class ChartBuilder4
{
    public static double[] SecondValues;
    public static void UpdateGraph(AnalysisResult result, ZedGraphControl graph, System.Drawing.Color color)
    {
        if (result != null)
        {
            graph.GraphPane.CurveList = CreateCurveList(result, color);
            double maxValue = SecondValues.OrderByDescending(value => value).FirstOrDefault();
            int maxIndex = SecondValues.ToList().IndexOf(maxValue);
            graph.GraphPane.Title.Text = ResourceStringCache.GetString(123439284) + maxValue.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123442882) + result.XValues[maxIndex].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439470);
            graph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123386673);
            graph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123442898);
            graph.AxisChange();
            graph.Invalidate();
        }
    }
    public static ZedGraph.CurveList CreateCurveList(AnalysisResult result, System.Drawing.Color color)
    {
        ZedGraph.CurveList curves = new ZedGraph.CurveList();
        if (result != null)
        {
            LineItem line = null;
            double[] xValues = Array.ConvertAll<float, double>((result.XValues).ToArray(), Convert.ToDouble);
            SecondValues = Array.ConvertAll<float, double>((result.YValues).ToArray(), Convert.ToDouble);
            line = new ZedGraph.LineItem(ResultKind.Average.ToString(), xValues, SecondValues, color, ZedGraph.SymbolType.None);
            line.Tag = ResourceStringCache.GetString(123439481);
            line.Line.Width = 1f;
            curves.Add(line);
        }
        return curves;
    }
    public static void UpdateGraphAlt(AnalysisResult result, ZedGraphControl graph, System.Drawing.Color color)
    {
        if (result != null)
        {
            graph.GraphPane.CurveList = CreateCurveList(result, color);
            double maxValue = SecondValues.OrderByDescending(value => value).FirstOrDefault();
            int maxIndex = SecondValues.ToList().IndexOf(maxValue);
            graph.GraphPane.Title.Text = ResourceStringCache.GetString(123439284) + maxValue.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439450) + result.XValues[maxIndex].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439470);
            graph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123386673);
            graph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123392290);
            graph.AxisChange();
            graph.Invalidate();
        }
    }
    public static ZedGraph.CurveList CreateCurveListFromControl(AnalysisResult result, ZedGraphControl graph, System.Drawing.Color color)
    {
        ZedGraph.CurveList curves = new ZedGraph.CurveList();
        if (result != null)
        {
            LineItem line = null;
            double[] xValues = Array.ConvertAll<float, double>((result.XValues).ToArray(), Convert.ToDouble);
            SecondValues = Array.ConvertAll<float, double>((result.YValues).ToArray(), Convert.ToDouble);
            line = new ZedGraph.LineItem(ResultKind.Average.ToString(), xValues, SecondValues, color, ZedGraph.SymbolType.None);
            line.Tag = ResourceStringCache.GetString(123439481);
            line.Line.Width = 1f;
            curves.Add(line);
        }
        return curves;
    }
    public static void UpdateGraphMin(AnalysisResult result, ZedGraphControl graph, System.Drawing.Color color)
    {
        if (result != null)
        {
            graph.GraphPane.CurveList = CreateAltCurveList(result, color);
            double maxValue = SecondValues.OrderByDescending(value => value).FirstOrDefault();
            int maxIndex = SecondValues.ToList().IndexOf(maxValue);
            graph.GraphPane.Title.Text = ResourceStringCache.GetString(123439284) + maxValue.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123442882) + result.XValues[maxIndex].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439470);
            graph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123386673);
            graph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123442898);
            graph.AxisChange();
            graph.Invalidate();
        }
    }
    public static ZedGraph.CurveList CreateAltCurveList(AnalysisResult result, System.Drawing.Color color)
    {
        ZedGraph.CurveList curves = new ZedGraph.CurveList();
        if (result != null)
        {
            LineItem line = null;
            double[] xValues = Array.ConvertAll<float, double>((result.XValues).ToArray(), Convert.ToDouble);
            SecondValues = Array.ConvertAll<float, double>((result.ZValues).ToArray(), Convert.ToDouble);
            line = new ZedGraph.LineItem(ResultKind.Average.ToString(), xValues, SecondValues, color, ZedGraph.SymbolType.None);
            line.Tag = ResourceStringCache.GetString(123439481);
            line.Line.Width = 1f;
            curves.Add(line);
        }
        return curves;
    }
    public static void UpdateGraphAltMin(AnalysisResult result, ZedGraphControl graph, System.Drawing.Color color)
    {
        if (result != null)
        {
            graph.GraphPane.CurveList = CreateAltCurveList(result, color);
            double maxValue = SecondValues.OrderByDescending(value => value).FirstOrDefault();
            int maxIndex = SecondValues.ToList().IndexOf(maxValue);
            graph.GraphPane.Title.Text = ResourceStringCache.GetString(123439284) + maxValue.ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439450) + result.XValues[maxIndex].ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123439470);
            graph.GraphPane.XAxis.Title.Text = ResourceStringCache.GetString(123386673);
            graph.GraphPane.YAxis.Title.Text = ResourceStringCache.GetString(123392290);
            graph.AxisChange();
            graph.Invalidate();
        }
    }
    public static ZedGraph.CurveList CreateAltCurveListFromControl(AnalysisResult result, ZedGraphControl graph, System.Drawing.Color color)
    {
        ZedGraph.CurveList curves = new ZedGraph.CurveList();
        if (result != null)
        {
            LineItem line = null;
            double[] xValues = Array.ConvertAll<float, double>((result.XValues).ToArray(), Convert.ToDouble);
            SecondValues = Array.ConvertAll<float, double>((result.ZValues).ToArray(), Convert.ToDouble);
            line = new ZedGraph.LineItem(ResultKind.Average.ToString(), xValues, SecondValues, color, ZedGraph.SymbolType.None);
            line.Tag = ResourceStringCache.GetString(123439481);
            line.Line.Width = 1f;
            curves.Add(line);
        }
        return curves;
    }
}
