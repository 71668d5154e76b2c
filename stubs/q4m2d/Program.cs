// Stand-in for q4m2d.exe, the external solver that SolverRunner starts once per layer and sample.
// That solver can't be had; this plain console program takes its place so the job form runs. It
// does not solve the finite-element model. It reads what it is told on stdin (right input file,
// left input file, results folder, result file) and answers from what it reads there:
// - the model (the right file as ReportWriter writes it): the node and element counts, the time
//   step, the two motion files it names, the elements' values and the nodes with their output marks;
// - the motions (one value a line from the third line on, as ExportWriter writes them).
// X0 is the first mode of a shear beam as tall as the model: pi * Vs / (2 H), Vs = sqrt(G g / gamma)
// with G and gamma the elements' first two values (mean). The histories of the output nodes are the
// motion plus the first-mode response (Newmark, damping ratio from the elements' fifth value) scaled
// by the mode shape at the node's height. A missing input is named on the result line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

static class Program
{
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    static string Local(string path)
    {
        return path.Replace('\\', Path.DirectorySeparatorChar);
    }

    static double Number(string text)
    {
        double value;
        if (double.TryParse(text, NumberStyles.Float, Invariant, out value) || double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            return value;
        return double.NaN;
    }

    static double[] Numbers(string line)
    {
        return line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(Number).ToArray();
    }

    /// <summary>The motion values, one a line from the third line on; empty when the file is missing.</summary>
    static List<double> Motion(string path)
    {
        List<double> values = new List<double>();
        if (!File.Exists(Local(path)))
            return values;
        foreach (string line in File.ReadAllLines(Local(path)).Skip(2))
        {
            double[] numbers = Numbers(line);
            if (numbers.Length != 1 || double.IsNaN(numbers[0]))
                break;
            values.Add(numbers[0]);
        }
        return values;
    }

    /// <summary>Relative acceleration of the damped first mode under the base motion (Newmark, average acceleration).</summary>
    static double[] Response(List<double> motion, double dt, double omega, double damping)
    {
        double[] acc = new double[motion.Count];
        double u = 0, v = 0, a = motion.Count > 0 ? -motion[0] : 0;
        double k = omega * omega + 2 * damping * omega * 2 / dt + 4 / (dt * dt);
        for (int i = 0; i < motion.Count; i++)
        {
            if (i > 0)
            {
                double p = -motion[i] + (4 / (dt * dt)) * u + (4 / dt) * v + a + 2 * damping * omega * (2 / dt * u + v);
                double un = p / k;
                double vn = 2 / dt * (un - u) - v;
                a = 4 / (dt * dt) * (un - u) - 4 / dt * v - a;
                u = un;
                v = vn;
            }
            acc[i] = a;
        }
        return acc;
    }

    static int Main()
    {
        string right = Console.ReadLine();
        string left = Console.ReadLine();
        string results = Console.ReadLine();
        string result = Console.ReadLine();
        if (result == null)
        {
            Console.Error.WriteLine("q4m2d: four input lines expected");
            return 1;
        }
        string key = Path.GetFileNameWithoutExtension(Local(result));
        List<string> missing = new[] { right, left }.Where(name => !File.Exists(Local(name))).ToList();
        string model = "no model";
        string status = "";
        List<string> report = new List<string>();
        try
        {
            string[] lines = File.ReadAllLines(Local(right));
            double[] counts = Numbers(lines[6]);
            int elementCount = (int)counts[0], nodeCount = (int)counts[1];
            double dt = Numbers(lines[10])[0];
            List<double[]> nodes = lines.Skip(lines.Length - nodeCount).Select(Numbers).ToList();
            List<double[]> elements = lines.Skip(lines.Length - nodeCount - 1 - elementCount).Take(elementCount).Select(Numbers).ToList();
            List<double> motionX = Motion(lines[12].Trim());
            List<double> motionY = Motion(lines[14].Trim());
            if (motionX.Count == 0)
                missing.Add(lines[12].Trim());
            model = elementCount + " elements, " + nodeCount + " nodes";

            double bottom = nodes.Min(n => n[2]);
            double height = nodes.Max(n => n[2]) - bottom;
            double stiffness = elements.Average(e => e[6]);
            double weight = elements.Average(e => e[7]);
            double damping = elements.Average(e => e[10]);
            double omega = Math.PI * Math.Sqrt(stiffness * 9.81 / weight) / (2 * height);
            if (double.IsNaN(omega) || double.IsInfinity(omega) || omega <= 0)
            {
                status = "no first mode from the model's values";
            }
            else
            {
                report.Add("X0[rad/s]");
                report.Add("first mode of the model as a shear beam".PadRight(40) + omega.ToString("0.0000E+00", Invariant).PadLeft(11));
                status = "first mode " + (omega / (2 * Math.PI)).ToString("0.000", Invariant) + " Hz";
            }
            if (motionX.Count > 0 && report.Count > 0)
            {
                if (damping <= 0 || damping >= 1 || double.IsNaN(damping))
                    damping = 0;
                while (motionY.Count < motionX.Count)
                    motionY.Add(0);
                double[] responseX = Response(motionX, dt, omega, damping);
                double[] responseY = Response(motionY, dt, omega, damping);
                List<double[]> outputs = nodes.Where(n => n.Length > 4 && n[4] > 0).OrderBy(n => n[4]).ToList();
                string row = Path.GetDirectoryName(Local(result));
                string folder = Local(results) + "rxd_hvsr_" + row;
                Directory.CreateDirectory(folder);
                using (StreamWriter hv = File.CreateText(Path.Combine(folder, "rxd_" + key.Replace("_res", "") + ".hv")))
                {
                    hv.WriteLine("q4m2d " + key + " " + model);
                    hv.WriteLine("dt " + dt.ToString(Invariant) + " steps " + motionX.Count);
                    // The reader takes the place of a node's number on this line as its x column.
                    hv.WriteLine("t" + string.Concat(outputs.Select(n => " " + (int)n[0] + " " + (int)n[0])));
                    for (int i = 0; i < motionX.Count; i++)
                    {
                        string line = (i * dt).ToString("0.0000", Invariant).PadLeft(10);
                        foreach (double[] node in outputs)
                        {
                            double shape = 4 / Math.PI * Math.Sin(Math.PI / 2 * (node[2] - bottom) / height);
                            line += (motionX[i] + shape * responseX[i]).ToString("0.00000", Invariant).PadLeft(10);
                            line += (motionY[i] + shape * responseY[i]).ToString("0.00000", Invariant).PadLeft(10);
                        }
                        hv.WriteLine(line);
                    }
                }
                status += ", " + motionX.Count + " steps, " + outputs.Count + " output nodes";
            }
        }
        catch (Exception ex)
        {
            // A missing right file is named below; anything else it holds that can't be read is
            // named here.
            if (!missing.Contains(right))
                status = "unreadable input: " + ex.Message.Replace('=', ':');
        }
        if (missing.Count > 0)
            status = (status.Length > 0 ? status + ", " : "") + "missing input: " + string.Join(", ", missing);
        report.Insert(0, "q4m2d " + key + " = " + right + " = " + model + " = " + status);
        foreach (string line in report)
            Console.WriteLine(line);
        string resultPath = Local(results) + Local(result);
        Directory.CreateDirectory(Path.GetDirectoryName(resultPath));
        File.WriteAllLines(resultPath, report);
        return 0;
    }
}
