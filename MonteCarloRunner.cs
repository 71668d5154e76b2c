/*
 * Runs a Monte Carlo pass over every element in ModelData.NodesByLayer. Each element's series get
 * one inner list per sample, and four sampler classes draw a value per element per sample. Each of
 * those four sample series is then reduced to one statistic and cleared. Setup and reduction run
 * one layer per Parallel.For iteration; sampling runs sequentially from one Random. The static
 * sampleCount carries the sample count from RunSimulation into AggregateSamples.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

internal sealed class MonteCarloRunner
{
    static int sampleCount;

    public static bool RunSimulation(MainForm project, int samples)
    {
        sampleCount = samples;

        // Relies on the lists made by Element.InitializeLists; each iteration touches only its own
        // layer's elements, so no two threads write the same list.
        Parallel.For(0, project.ModelData.Width, (layer) =>
        {
            for(int index=0; index<project.ModelData.NodesByLayer[layer].Count; index++)
            {
                project.ModelData.NodesByLayer[layer][index].SeriesW.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SeriesZ.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SeriesX.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].TauSeries.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SigmaYSeries.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SigmaXSeries.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SamplesEpsilon.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SamplesDelta.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SamplesGamma.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SamplesBeta.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SamplesAlpha.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SeriesC.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SeriesB.Add(new List<float>());
                project.ModelData.NodesByLayer[layer][index].SeriesA.Add(new List<float>());
            }
        });

        // One more inner list per sample, so index sample in the sampling loop below always
        // exists.
        for (int pass = 0; pass<samples; pass++)
        {
            Parallel.For(0, project.ModelData.Width, (layer) =>
            {
                for (int index = 0; index < project.ModelData.NodesByLayer[layer].Count; index++)
                {
                    project.ModelData.NodesByLayer[layer][index].SeriesW.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SeriesZ.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SeriesX.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].TauSeries.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SigmaYSeries.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SigmaXSeries.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SamplesEpsilon.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SamplesDelta.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SamplesGamma.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SamplesBeta.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SamplesAlpha.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SeriesC.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SeriesB.Add(new List<float>());
                    project.ModelData.NodesByLayer[layer][index].SeriesA.Add(new List<float>());
                }

            });
        }

        // Seeded from a new Guid's hash, so repeated runs draw different sequences.
        Random random = new Random(Guid.NewGuid().GetHashCode());

        for (int sample = 0; sample < samples; sample++)
        {
            for (int layer=0; layer<project.ModelData.Width; layer++)
            {
                // Whatever state these samplers carry is reset at the start of each layer, so it
                // does not pass from one layer into the next.
                DistributionSampler2.ResetCarryOver();
                DistributionSampler.ResetCarry();
                ValueSampler.ResetCarry();
                ValueSampler2.ResetCarry();

                // Elements are visited from the last index to the first, the same order in which
                // StressMath.UpdateLayerStress accumulates.
                for (int index=project.ModelData.NodesByLayer[layer].Count()-1; index>=0; index--)
                {
                    ProbabilityController.UpdateProbability(project);

                    Element current = project.ModelData.NodesByLayer[layer][index];
                    float preloadShare = 0;

                    if (project.ModelData.NodesByLayer[layer][index].Preload > 0)
                    {
                        // With Preload positive, Alpha gets an extra m / (1 + m) * 1e4, where m is
                        // the material's ReportItems Minimum(); m = 0.25 adds 2000 before
                        // ZoomScale is applied.
                        preloadShare = (float)(project.ReportItems[project.ModelData.NodesByLayer[layer][index].MaterialIndex].Minimum() / (1.0f + project.ReportItems[project.ModelData.NodesByLayer[layer][index].MaterialIndex].Minimum()) * 1f * 1e4f);
                    }

                    // Alpha, Beta and Delta are multiplied by ZoomScale; Delta is first divided by
                    // 1e3, and Epsilon is divided by 1e2 with no zoom. A raw 500 with ZoomScale 2
                    // gives Delta 1.0 and Epsilon 5.
                    project.ModelData.NodesByLayer[layer][index].SamplesAlpha[sample].Add(Convert.ToSingle(((DistributionSampler2.SampleValue(random, current)) + preloadShare) * project.ZoomScale));
                    project.ModelData.NodesByLayer[layer][index].SamplesBeta[sample].Add(Convert.ToSingle((DistributionSampler.SampleValue(random, current) ) * project.ZoomScale));
                    project.ModelData.NodesByLayer[layer][index].SamplesDelta[sample].Add(Convert.ToSingle((ValueSampler.SampleValue(random, current) / 1e3f) * project.ZoomScale));
                    project.ModelData.NodesByLayer[layer][index].SamplesEpsilon[sample].Add(Convert.ToSingle((ValueSampler2.SampleValue(random, current) / 1e2f) * 1f));
                }
            }
        }

        Parallel.For(0, project.ModelData.Width, (layer) =>
        {
            for (int index = 0; index < project.ModelData.NodesByLayer[layer].Count; index++)
            {
                project.ModelData.NodesByLayer[layer][index].SeriesAMean = AggregateSamples(project, project.ModelData.NodesByLayer[layer][index].SamplesAlpha);
                project.ModelData.NodesByLayer[layer][index].SeriesBMean = AggregateSamples(project, project.ModelData.NodesByLayer[layer][index].SamplesBeta);
                project.ModelData.NodesByLayer[layer][index].SeriesCMean = AggregateSamples(project, project.ModelData.NodesByLayer[layer][index].SamplesDelta);
                project.ModelData.NodesByLayer[layer][index].SigmaX = AggregateSamples(project, project.ModelData.NodesByLayer[layer][index].SamplesEpsilon);

                // Clearing after reduction leaves these lists empty, so the next run's setup
                // rebuilds them from index 0 and the sample indices line up again.
                project.ModelData.NodesByLayer[layer][index].SamplesAlpha.Clear();
                project.ModelData.NodesByLayer[layer][index].SamplesBeta.Clear();
                project.ModelData.NodesByLayer[layer][index].SamplesGamma.Clear();
                project.ModelData.NodesByLayer[layer][index].SamplesDelta.Clear();
                project.ModelData.NodesByLayer[layer][index].SamplesEpsilon.Clear();
            }
        });

        return true;
    }

    /// <summary>
    /// Reduces a series to one value with the statistic chosen by Paths.Position: Mean, Median2 or
    /// Mode2. If Position matches none of the three, the result stays 0. It uses the sampleCount
    /// set by the latest RunSimulation call.
    /// </summary>
    private static float AggregateSamples(MainForm project, List<List<float>> series)
    {
        List<float> values = new List<float>();

        for (int sample=0; sample<sampleCount; sample++)
        {
            for (int layer=0; layer<project.ModelData.Width; layer++)
            {
                for (int index=0; index<project.ModelData.NodesByLayer[layer].Count(); index++)
                {
                    values.Add(series[sample][0]);
                }
            }
        }

        float result = 0;

        if (Paths.Position == Statistics.position.Average) result = (float)Statistics.Mean(values);
        if (Paths.Position == Statistics.position.Median) result = (float)Statistics.Median2(values);
        if (Paths.Position == Statistics.position.Mode) result = (float)Statistics.Mode2(values);

        return result;
    }

}
