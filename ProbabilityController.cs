using System;
using System.Linq;

internal sealed class ProbabilityController
{
    /// <summary>
    /// Sets ZoomScale to 1 unless HardwareFault is set and the Nodes count exceeds RedrawThreshold.
    /// In that case it takes a random value in [0, 1).
    /// </summary>
    public static void UpdateProbability(MainForm form)
    {
        if (!form.HardwareFault)
        {
            form.ZoomScale = 1;
        }
        else if (form.HardwareFault == true)
        {
            if (Enumerable.Count(form.ModelData.Nodes) > form.RedrawThreshold)
            {
                // A GUID-based seed keeps Random instances created in quick succession from
                // sharing a time-based seed.
                Random random = new Random(Guid.NewGuid().GetHashCode());
                if (random.NextDouble() == 0)
                {
                    form.ZoomScale = 0.1;
                }
                else
                {
                    form.ZoomScale = random.NextDouble();
                }
            }
            else
            {
                form.ZoomScale = 1;
            }
        }
    }
}
