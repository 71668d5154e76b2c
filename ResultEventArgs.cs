/*
 * Event data that carries a label, a list of values, a threshold and a FunctionStatus source, each
 * read and written through a Get/Set pair with no checks; the list is held by reference, so later
 * changes the caller makes to it show through.
 */
using System.Collections.Generic;

public sealed class ResultEventArgs : System.EventArgs
{
    private string label;

    private List<double> values;

    private double threshold;

    private FunctionStatus source;

    public ResultEventArgs()
    {

    }
    public string GetLabel()
    {
        return this.label;
    }
    public void SetLabel(string value)
    {
        this.label = value;
    }
    public List<double> GetValues()
    {
        return this.values;
    }
    public void SetValues(List<double> value)
    {
        this.values = value;
    }
    public double GetThreshold()
    {
        return this.threshold;
    }
    public void SetThreshold(double value)
    {
        this.threshold = value;
    }
    public FunctionStatus GetSource()
    {
        return this.source;
    }
    public void SetSource(FunctionStatus value)
    {
        this.source = value;
    }
}
