using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Least-squares polynomial fit.
/// </summary>
internal sealed class Interpolation {
    /// <summary>
    /// Coefficients of the polynomial of the given degree that fits the points best in least
    /// squares, constant term first: points on y = 1 + 2x give 1, 2, 0, ... Solves the normal
    /// equations by Gaussian elimination with partial pivoting.
    /// </summary>
    public static List<double> FitPolynomial(List<PointF> points, int degree) {
        int n = degree + 1;
        double[,] a = new double[n, n + 1];
        foreach (PointF p in points) {
            for (int i = 0; i < n; i++) {
                for (int j = 0; j < n; j++) {
                    a[i, j] += Math.Pow(p.X, i + j);
                }
                a[i, n] += p.Y * Math.Pow(p.X, i);
            }
        }
        for (int k = 0; k < n; k++) {
            int pivot = k;
            for (int i = k + 1; i < n; i++) {
                if (Math.Abs(a[i, k]) > Math.Abs(a[pivot, k])) {
                    pivot = i;
                }
            }
            for (int j = k; j <= n; j++) {
                double t = a[k, j]; a[k, j] = a[pivot, j]; a[pivot, j] = t;
            }
            for (int i = k + 1; i < n; i++) {
                double f = a[i, k] / a[k, k];
                for (int j = k; j <= n; j++) {
                    a[i, j] -= f * a[k, j];
                }
            }
        }
        double[] c = new double[n];
        for (int i = n - 1; i >= 0; i--) {
            double sum = a[i, n];
            for (int j = i + 1; j < n; j++) {
                sum -= a[i, j] * c[j];
            }
            c[i] = sum / a[i, i];
        }
        return new List<double>(c);
    }
}
