using Xunit;

public class ExpressionParserTests
{
    [Fact]
    public void NumbersAndNamesFromTheHandlerEvaluate()
    {
        var parser = new ExpressionParser();
        Assert.Equal(2.5, parser.Evaluate("2.5"));
        parser.AddFunctionHandler((sender, e) =>
        {
            if (e.GetName() == "depth") e.SetValue(12.5);
            else e.SetStatus(VariableStatus.Undefined);
        });
        Assert.Equal(12.5, parser.Evaluate(" depth "));
        // A name no handler knows is reported at its position.
        Assert.Equal(1, Assert.Throws<ErrorCodeException>(() => parser.Evaluate(" width")).GetCode());
    }

    [Fact]
    public void MalformedFormulasReportWhereTheyFail()
    {
        var parser = new ExpressionParser();
        Assert.Equal(2, Assert.Throws<ErrorCodeException>(() => parser.Evaluate("1..2")).GetCode());
        Assert.Equal(2, Assert.Throws<ErrorCodeException>(() => parser.Evaluate("3 4")).GetCode());
        Assert.Equal(0, Assert.Throws<ErrorCodeException>(() => parser.Evaluate(")")).GetCode());
        Assert.Equal(2, Assert.Throws<ErrorCodeException>(() => parser.Evaluate("(1")).GetCode());
        Assert.Equal(0, Assert.Throws<ErrorCodeException>(() => parser.Evaluate("x")).GetCode());
    }

    [Fact]
    public void ASmallValueFromTheHandlerKeepsItsSize()
    {
        var parser = new ExpressionParser();
        parser.AddFunctionHandler((sender, e) => e.SetValue(1e-5));
        Assert.Equal(1e-5, parser.Evaluate("strain"), 12);
    }
}
