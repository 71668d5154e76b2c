/*
 * Holds the settings of one stochastic variable: name, id, label, kind, color, several float
 * parameters, two check states and text fields. It also has public fields for kind, distribution
 * type, an enabled flag and five PlotOptions. Every private field has a getter and a setter method
 * that share one name, often unlike the field's own name. The constructor gives an Elastic
 * variable with an empty color and fresh PlotOptions. CreateDefault builds a fully reset variable
 * on top of that constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class StochasticVariable
{
    public static MainForm Defaults;
    private string nameProperty;
    private int indexOut;
    private string nameOutput;
    /// <summary>
    /// Read and written through Kind2. The public Kind field is separate storage, so the two can
    /// hold different values.
    /// </summary>
    private VariableKind distribution;
    private System.Drawing.Color outColor;
    private float xMean;
    private float minX;
    private float maxX;
    private float stdDevX;
    private float underLimX;
    private float topLimX;
    private CheckState normalX;
    private int _UnitIndexX;
    private string _UnitTextX;
    private string _Powerx;
    private CheckState logNormalX;
    private float shift_X;
    private float _Ax;
    private float _Bx;
    private int _PowerXInt;
    private string _PowerVar;
    /// <summary>
    /// Kind, Distribution and IsEnabled are set neither by the constructor nor by CreateDefault, so
    /// they start as VariableKind.Null, dstType.None and false.
    /// </summary>
    public VariableKind Kind;
    public dstType Distribution;
    public bool IsEnabled;
    public PlotOptions Parameter1;
    public PlotOptions Parameter2;
    public PlotOptions Parameter3;
    public PlotOptions Parameter4;
    public PlotOptions Parameter5;

    /// <summary>
    /// Fields not set here keep their type defaults: 0 for numbers, null for strings and
    /// CheckState.Unchecked for the two check states.
    /// </summary>
    public StochasticVariable()
    {
        Kind2(VariableKind.Elastic);
        Color(System.Drawing.Color.Empty);
        this.Parameter1 = new PlotOptions();
        this.Parameter2 = new PlotOptions();
        this.Parameter3 = new PlotOptions();
        this.Parameter4 = new PlotOptions();
        this.Parameter5 = new PlotOptions();
    }

    /// <summary>
    /// Each accessor pair is an overload: the no-argument form returns the field and the
    /// one-argument form replaces it. There are no checks, so any value, including null, is stored
    /// as given.
    /// </summary>
    public string Name()
    {
        return nameProperty;
    }

    public void Name(string value)
    {
        nameProperty = value;
    }

    public int Id()
    {
        return indexOut;
    }

    public void Id(int value)
    {
        indexOut = value;
    }

    public string Label()
    {
        return nameOutput;
    }

    public void Label(string value)
    {
        nameOutput = value;
    }

    public VariableKind Kind2()
    {
        return distribution;
    }

    public void Kind2(VariableKind value)
    {
        distribution = value;
    }

    public System.Drawing.Color Color()
    {
        return outColor;
    }

    public void Color(System.Drawing.Color value)
    {
        outColor = value;
    }

    public float Mean()
    {
        return xMean;
    }

    public void Mean(float value)
    {
        xMean = value;
    }

    public float Minimum()
    {
        return minX;
    }

    public void Minimum(float value)
    {
        minX = value;
    }

    public float Maximum()
    {
        return maxX;
    }

    public void Maximum(float value)
    {
        maxX = value;
    }

    public float Spread()
    {
        return stdDevX;
    }

    public void Spread(float value)
    {
        stdDevX = value;
    }

    public float Offset()
    {
        return underLimX;
    }

    public void Offset(float value)
    {
        underLimX = value;
    }

    public float Scale()
    {
        return topLimX;
    }

    public void Scale(float value)
    {
        topLimX = value;
    }

    public CheckState FixState()
    {
        return normalX;
    }

    public void FixState(CheckState value)
    {
        normalX = value;
    }

    public int Order()
    {
        return _UnitIndexX;
    }

    public void Order(int value)
    {
        _UnitIndexX = value;
    }

    public string Unit()
    {
        return _UnitTextX;
    }

    public void Unit(string value)
    {
        _UnitTextX = value;
    }

    public string Description()
    {
        return _Powerx;
    }

    public void Description(string value)
    {
        _Powerx = value;
    }

    public CheckState ExportState()
    {
        return logNormalX;
    }

    public void ExportState(CheckState value)
    {
        logNormalX = value;
    }

    public float Weight()
    {
        return shift_X;
    }

    public void Weight(float value)
    {
        shift_X = value;
    }

    public float Threshold()
    {
        return _Ax;
    }

    public void Threshold(float value)
    {
        _Ax = value;
    }

    public float Coefficient()
    {
        return _Bx;
    }

    public void Coefficient(float value)
    {
        _Bx = value;
    }

    public int Count()
    {
        return _PowerXInt;
    }

    public void Count(int value)
    {
        _PowerXInt = value;
    }

    public string Notes()
    {
        return _PowerVar;
    }

    public void Notes(string value)
    {
        _PowerVar = value;
    }

    /// <summary>
    /// Differs from a plain new StochasticVariable() in several ways. Kind2 becomes Null instead of
    /// Elastic, Maximum becomes 0.01, strings are empty instead of null, and the name comes from
    /// ResourceStringCache.
    /// </summary>
    public static StochasticVariable CreateDefault()
    {
        StochasticVariable variable = new StochasticVariable();
        variable.Name(ResourceStringCache.GetString(123399939));
        variable.Kind2(VariableKind.Null);
        variable.Color(System.Drawing.Color.Empty);
        // Id and Order are set to -1, where the constructor leaves 0.
        variable.Id(-1);
        variable.Mean(0f);
        variable.Minimum(0f);
        variable.Maximum(0.01f);
        variable.Spread(0f);
        variable.Offset(0f);
        variable.Order(-1);
        variable.Unit(string.Empty);
        variable.Description(string.Empty);
        variable.Scale(0f);
        variable.Weight(0f);
        variable.Threshold(0f);
        variable.Coefficient(0f);
        variable.Count(0);
        variable.Notes(string.Empty);
        // These replace the five PlotOptions the constructor already created.
        variable.Parameter1 = new PlotOptions();
        variable.Parameter2 = new PlotOptions();
        variable.Parameter3 = new PlotOptions();
        variable.Parameter4 = new PlotOptions();
        variable.Parameter5 = new PlotOptions();
        return variable;
    }

    /// <summary>
    /// Members take values 0 to 4 in declaration order, so None is the default of Distribution.
    /// </summary>
    public enum dstType
    {
        None,
        Linear,
        LogNormal,
        Normal,
        Uniform,
    }
}
