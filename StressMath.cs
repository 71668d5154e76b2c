/*
 * Computes element stresses for the static Project's model. UpdateLayerStress builds a running
 * load through one layer of NodesByLayer, and ComputePrincipalStress derives von Mises and
 * principal values from an element's SigmaX, SigmaY and Tau.
 */
using System;
using System.Drawing;
using System.Linq;

internal sealed class StressMath
{
    public static MainForm Project;

    public static void UpdateLayerStress(int layer)
    {
        if (layer > -1)
        {
            float previous = 0;
            float accumulated = 0;

            for (int index = Project.ModelData.NodesByLayer[layer].Count() - 1; index >= 0; index--)
            {
                Element element = Project.ModelData.NodesByLayer[layer][index];

                float midX = (element.GetNodes()[1].X + element.GetNodes()[2].X) / 2f;
                float midY = (element.GetNodes()[1].Y + element.GetNodes()[2].Y) / 2f;
                // Distance from the midpoint of nodes 1 and 2 to Center; doubled below as the
                // element's full height.
                float halfHeight = Geometry.Distance(new PointF(midX, midY), element.Center);

                previous = accumulated;
                // Each element adds its material Mean() times its height to the total of those
                // after it in the list: means 20 then 18 with heights 1 and 2 give 20, then 20 +
                // 36 = 56.
                accumulated = Project.ReportItems[element.MaterialIndex].Mean() * (2f * halfHeight) + previous;

                element.Stress = accumulated + Project.ModelData.Coefficients[layer] * 10000f;

                if (element.Preload > 0)
                {
                    element.NetStress = element.Stress - element.Preload;
                }

                if (element.Preload <= 0)
                {
                    element.NetStress = element.Stress;
                }

                element.Response = element.NetStress * Project.ReportItems[element.MaterialIndex].Offset();

                if (element.Preload > 0)
                {
                    element.Strength = element.Response + element.Preload;
                }

                if (element.Preload <= 0)
                {
                    element.Strength = element.Response;
                }

                element.SortKey = FileState.ComputeValue(layer, index);
            }
        }
    }

    public static void ComputePrincipalStress(Element element)
    {
        float sigmaX = element.SigmaX;
        float sigmaY = element.SigmaY;
        float tau = element.Tau;

        element.VonMisesStress = (float)Math.Sqrt(sigmaX * sigmaX - sigmaX * sigmaY + sigmaY * sigmaY + 3f * tau * tau);

        // Mohr's circle: centre (σx + σy) / 2, radius sqrt(((σx - σy) / 2)² + τ²). σx 100, σy 0
        // and τ 0 give centre 50 and radius 50, so max 100 and min 0.
        double radius = Math.Sqrt((sigmaX - sigmaY) / 2d * ((sigmaX - sigmaY) / 2d) + tau * tau);
        double center = (sigmaX + sigmaY) / 2d;

        element.PrincipalStressMax = Convert.ToSingle(center + radius);
        element.PrincipalStressMin = Convert.ToSingle(center - radius);

        element.PrincipalAngle = Convert.ToSingle(Math.Atan(2f * tau / (sigmaX - sigmaY)));
        element.PrincipalAngle = Convert.ToSingle(element.PrincipalAngle / 2f * 180f / Math.PI);

        // Half the Atan result in degrees lies between -45 and 45; negatives are shifted by 90, so
        // the stored angle falls in 0 to 90.
        if (element.PrincipalAngle < 0)
        {
            element.PrincipalAngle = 90f + element.PrincipalAngle;
        }

        element.PrincipalAngleNormal = element.PrincipalAngle + 90f;
    }
}
