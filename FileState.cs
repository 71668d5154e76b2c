#region USING DIRECTIVES

using System;
using System.Windows.Forms;

#endregion

/// <summary>
/// Evaluates the formulas attached to the materials of the model elements.
/// </summary>
internal sealed class FileState
{
	/// <summary>
	/// Must be assigned before any method here runs; every lookup goes through its model and report
	/// items.
	/// </summary>
	public static MainForm State;

	/// <summary>
	/// Evaluates the main formula of the material assigned to an element.
	/// </summary>
	/// <returns>Value of the formula for the element.</returns>
	public static float ComputeValue(int i, int j)
	{
		int l = State.ModelData.NodesByLayer[i][j].MaterialIndex;
		// MaterialIndex indexes ReportItems directly, so every material used by an element needs
		// an entry there.
		return EvaluateFormula(i, j, State.ReportItems[l].Unit());
	}

	/// <summary>
	/// Evaluates the secondary formula of the material assigned to an element.
	/// </summary>
	/// <returns>Value of the formula for the element.</returns>
	public static float ComputeValue(int i, int j, string kind)
	{
		int l = State.ModelData.NodesByLayer[i][j].MaterialIndex;
		return EvaluateFormula(i, j, State.ReportItems[l].Description());
	}

	/// <summary>
	/// Evaluates a formula with the values of the element and of its material.
	/// </summary>
	/// <returns>Value of the formula, or 0 when it cannot be evaluated.</returns>
	public static float EvaluateFormula(int i, int j, string sParameter)
	{
		// A new evaluator per call holds this element's material coefficients and the element's
		// own values, so nothing carries over between elements.
		ModelEvaluator geometryAttributes = new ModelEvaluator();

		double dResult = 0.0;

		int k = State.ModelData.NodesByLayer[i][j].MaterialIndex;

		geometryAttributes.Scale = State.ReportItems[k].Mean();
		geometryAttributes.Offset = State.ReportItems[k].Weight();
		geometryAttributes.Gain = State.ReportItems[k].Threshold();
		geometryAttributes.Bias = State.ReportItems[k].Coefficient();
		geometryAttributes.Threshold = State.ReportItems[k].Minimum();
		geometryAttributes.Damping = State.ReportItems[k].Maximum();
		geometryAttributes.Stiffness = State.ReportItems[k].Spread();
		geometryAttributes.Mass = State.ReportItems[k].Offset();
		geometryAttributes.Pressure = State.ModelData.NodesByLayer[i][j].Stress;
		geometryAttributes.Density = State.ModelData.NodesByLayer[i][j].NetStress;
		geometryAttributes.Width = State.ModelData.NodesByLayer[i][j].Strength;
		geometryAttributes.Height = State.ModelData.NodesByLayer[i][j].Response;
		geometryAttributes.Speed = State.ModelData.NodesByLayer[i][j].Preload;
		geometryAttributes.Angle = State.ModelData.NodesByLayer[i][j].Offset;
		geometryAttributes.Weight = State.ModelData.NodesByLayer[i][j].Weight;

		ExpressionParser ev = new ExpressionParser();

		// The handler added here is the one the parser asks for plain names; the one on the next
		// line answers function calls.
		ev.AddFunctionHandler(new ExpressionParser.ValidatorCallbackOne(geometryAttributes.EvaluateConstant));
		ev.AddVariableHandler(new ExpressionParser.NameResolver(geometryAttributes.EvaluateFunction));

		// A failing formula shows a message and yields 0, so callers cannot tell it from a formula
		// whose value is 0; evaluating many elements can show one message per element.
		try
		{
			dResult = ev.Evaluate(sParameter);
		}
		catch (ErrorCodeException ioe)
		{
			MessageBox.Show(ioe.Message);
			dResult = 0.0;
		}
		catch (Exception)
		{
			MessageBox.Show(Messages.sErrorEvaluatingDist, Messages.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			dResult = 0.0;
		}

		return (float)dResult;
	}
}
