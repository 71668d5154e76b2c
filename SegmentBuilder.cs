/*
 * Rebuilds ModelData.Annotations as line segments over the model's elements. It adds each element
 * side whose two end nodes are both in UniquePoints. For each non-empty layer, it adds nodes 0–3
 * of the first element and nodes 1–2 of the last. It also adds sides 0–1 of every element in the
 * lowest-index non-empty layer and sides 2–3 in the highest-index one. Project must be set first,
 * and the same segment can be added more than once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class SegmentBuilder
{
    public static MainForm Project;
    public SegmentBuilder()
    {
    }
    public static void BuildSegments()
    {
        // A new list replaces the old one, so each call starts from nothing.
        Project.ModelData.Annotations = new List<Line>();
        for (int i = 0; i < Project.ModelData.Width; i++)
        {
            for (int j = 0; j < Project.ModelData.NodesByGroup[i].Count<Element>(); j++)
            {
                Element element = Project.ModelData.NodesByGroup[i][j];
                bool hasFirst = false;
                bool hasSecond = false;
                bool hasThird = false;
                bool hasFourth = false;
                // The four checks feed sides that pair consecutive nodes, closing with 3–0.
                if (Project.ModelData.UniquePoints.Contains(element.GetNodes()[0].GetPoint()))
                {
                    hasFirst = true;
                }
                if (Project.ModelData.UniquePoints.Contains(element.GetNodes()[1].GetPoint()))
                {
                    hasSecond = true;
                }
                if (Project.ModelData.UniquePoints.Contains(element.GetNodes()[2].GetPoint()))
                {
                    hasThird = true;
                }
                if (Project.ModelData.UniquePoints.Contains(element.GetNodes()[3].GetPoint()))
                {
                    hasFourth = true;
                }
                // The non-short-circuit & gives the same result as && here, because both operands
                // are plain bools.
                if (hasFirst & hasSecond)
                {
                    Project.ModelData.Annotations.Add(new Line(element.GetNodes()[0], element.GetNodes()[1]));
                }
                if (hasSecond & hasThird)
                {
                    Project.ModelData.Annotations.Add(new Line(element.GetNodes()[1], element.GetNodes()[2]));
                }
                if (hasThird & hasFourth)
                {
                    Project.ModelData.Annotations.Add(new Line(element.GetNodes()[2], element.GetNodes()[3]));
                }
                if (hasFourth & hasFirst)
                {
                    Project.ModelData.Annotations.Add(new Line(element.GetNodes()[3], element.GetNodes()[0]));
                }
            }
        }
        for (int k = 0; k < Project.ModelData.Width; k++)
        {
            if (Project.ModelData.NodesByLayer[k].Count > 0)
            {
                // Only the first and last elements of each layer contribute here.
                Cell startA = Project.ModelData.NodesByLayer[k][0].GetNodes()[0];
                Cell startB = Project.ModelData.NodesByLayer[k][0].GetNodes()[3];
                Project.ModelData.Annotations.Add(new Line(startA, startB));
                Cell endA = Project.ModelData.NodesByLayer[k][Project.ModelData.NodesByLayer[k].Count<Element>() - 1].GetNodes()[1];
                Cell endB = Project.ModelData.NodesByLayer[k][Project.ModelData.NodesByLayer[k].Count<Element>() - 1].GetNodes()[2];
                Project.ModelData.Annotations.Add(new Line(endA, endB));
            }
        }
        for (int l = 0; l < Project.ModelData.Width; l++)
        {
            foreach (Element current in Project.ModelData.NodesByLayer[l])
            {
                Cell lowerA = current.GetNodes()[0];
                Cell lowerB = current.GetNodes()[1];
                Project.ModelData.Annotations.Add(new Line(lowerA, lowerB));
            }
            // The loop stops after the first layer with elements; empty layers before it add
            // nothing.
            if (Project.ModelData.NodesByLayer[l].Count<Element>() > 0)
            {
                break;
            }
        }
        // This scan runs from the highest layer down, so only the topmost non-empty layer adds its
        // 2–3 sides.
        for (int layer = Project.ModelData.Width - 1; layer >= 0; layer--)
        {
            foreach (Element current2 in Project.ModelData.NodesByLayer[layer])
            {
                Cell upperA = current2.GetNodes()[2];
                Cell upperB = current2.GetNodes()[3];
                Project.ModelData.Annotations.Add(new Line(upperA, upperB));
            }
            if (Project.ModelData.NodesByLayer[layer].Count<Element>() > 0)
            {
                break;
            }
        }
    }
}
