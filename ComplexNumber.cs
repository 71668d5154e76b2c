/*
 * Holds a complex number as two mutable doubles and builds arithmetic, elementary functions and
 * conversions on them. Operators and functions return new instances and leave their operands
 * unchanged, though the setters can still change an instance in place. Subtraction reuses
 * negation, and division reuses conjugation and multiplication. ComplexTan and ComplexTanh reuse
 * division, so they pass on its null result.
 */
using System;
using System.Text;

public sealed class ComplexNumber
{
    /// <summary>
    /// 実部と虚部
    /// </summary>
    private double real;
    private double imaginary;

    public ComplexNumber(double re, double im)
    {
        real = re; imaginary = im;
    }
    public double GetReal() { return real; }
    public double GetImaginary() { return imaginary; }
    public void SetReal(double value) { real = value; }
    public void SetImaginary(double value) { imaginary = value; }
    /// <summary>
    /// 複素数の文字列表現を返す関数
    /// </summary>
    public override string ToString()
    {
        // The sign of the imaginary part picks the format, and the negative branch passes its
        // absolute value, so 3-4i hands the format 3 and 4. A NaN imaginary part falls to that
        // last branch.
        if (imaginary > 0) // +
        { return string.Format(ResourceStringCache.GetString(123380003), real, imaginary); }
        else if (imaginary == 0) // 実数
        { return real.ToString(); }
        else // -
        { return string.Format(ResourceStringCache.GetString(123380018), real, -imaginary); }
    }
    /// <summary>
    /// 実部を double にキャストします
    /// </summary>
    public static explicit operator double(ComplexNumber value)
    { return value.GetReal(); }
    public ComplexNumber Conjugate()
    {
        // 共役複素数を返します
        return new ComplexNumber(real, -imaginary);
    }
    /// <summary>
    /// For 3+4i this is Sqrt(9 + 16) = 5.
    /// </summary>
    public double Magnitude()
    {
        // 絶対値を返します
        return Math.Sqrt(real * real + imaginary * imaginary);
    }
    /// <summary>
    /// Atan2 returns a value from -π to π, so -1+0i gives π and 0-1i gives -π/2.
    /// </summary>
    public double Argument()
    {
        // 偏角（位相）を返します
        return Math.Atan2(imaginary, real);
    }
    public ComplexNumber ComplexSin()
    {
        // SIN
        return new ComplexNumber(Math.Sin(real) * Math.Cosh(imaginary), Math.Cos(real) * Math.Sinh(imaginary));
    }
    public ComplexNumber ComplexCos()
    {
        // COS
        return new ComplexNumber(Math.Cos(real) * Math.Cosh(imaginary), -Math.Sin(real) * Math.Sinh(imaginary));
    }
    /// <summary>
    /// If ComplexCos() is exactly zero, the division returns null, and so does this method.
    /// </summary>
    public ComplexNumber ComplexTan()
    {
        // TAN
        return ComplexSin() / ComplexCos();
    }
    public ComplexNumber ComplexSinh()
    {
        // SINH
        return new ComplexNumber(Math.Sinh(real) * Math.Cos(imaginary), Math.Cosh(real) * Math.Sin(imaginary));
    }
    public ComplexNumber ComplexCosh()
    {
        // COSH
        return new ComplexNumber(Math.Cosh(real) * Math.Cos(imaginary), Math.Sinh(real) * Math.Sin(imaginary));
    }
    public ComplexNumber ComplexTanh()
    {
        // TANH
        return ComplexSinh() / ComplexCosh();
    }
    /// <summary>
    /// For 0+πi this gives about -1, since e^0 is 1, cos π is -1 and sin π is near 0.
    /// </summary>
    public ComplexNumber ComplexExp()
    {
        // EXP
        return new ComplexNumber(Math.Exp(real) * Math.Cos(imaginary), Math.Exp(real) * Math.Sin(imaginary));
    }

    // 演算子
    public static ComplexNumber operator +(ComplexNumber left, ComplexNumber right)
    {
        double x = left.GetReal() + right.GetReal();
        double y = left.GetImaginary() + right.GetImaginary();
        return new ComplexNumber(x, y);
    }
    public static ComplexNumber operator -(ComplexNumber left, ComplexNumber right)
    {
        // Uses unary negation: 5+2i minus 1+3i becomes 5+2i plus -1-3i, giving 4-1i.
        return left + (-right);
    }
    public static ComplexNumber operator *(ComplexNumber left, ComplexNumber right)
    {
        double x = left.GetReal() * right.GetReal() - left.GetImaginary() * right.GetImaginary();
        double y = left.GetReal() * right.GetImaginary() + left.GetImaginary() * right.GetReal();
        return new ComplexNumber(x, y);
    }
    /// <summary>
    /// Multiplying both operands by the conjugate of right makes the denominator the real number
    /// re²+im². For example, (1+2i)/(3+4i) gives num 11+2i and den 25, so the result is 0.44+0.08i.
    /// </summary>
    public static ComplexNumber operator /(ComplexNumber left, ComplexNumber right)
    {
        ComplexNumber conjugate = right.Conjugate(), num, den;
        num = left * conjugate; den = right * conjugate;
        // For finite parts the imaginary part of den cancels exactly, so this test mainly rejects
        // a zero divisor, which returns null instead of a value.
        if (den.GetReal() != 0 && den.GetImaginary() == 0) return new ComplexNumber(num.GetReal() / den.GetReal(), num.GetImaginary() / den.GetReal());
        else return null;
    }
    public static ComplexNumber operator /(ComplexNumber left, double right)
    {
        return new ComplexNumber(left.real / right, left.imaginary / right);
    }
    public static ComplexNumber operator -(ComplexNumber value)
    {
        return new ComplexNumber(-value.GetReal(), -value.GetImaginary());
    }
    public static implicit operator ComplexNumber(double value)
    {
        return new ComplexNumber(value, 0.0);
    }
    public static explicit operator int(ComplexNumber value)
    {
        // Drops the imaginary part and truncates the real part toward zero, so 2.7-5i gives 2 and
        // -2.7 gives -2.
        return (int)value.GetReal();
    }
}
