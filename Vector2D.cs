/// <summary>
/// A mutable pair of public doubles with component-wise arithmetic. Every operator returns a new
/// instance and leaves its operands unchanged. A null operand throws NullReferenceException. Scalar
/// forms apply the scalar to both components. Vector-by-vector * and / are element-wise, not dot
/// products. Scalar-first subtraction and division compute the scalar against each component: 1 -
/// (2,3) gives (-1,-2), and 1 / (2,4) gives (0.5,0.25). A zero divisor component follows double
/// rules, giving infinity or NaN. The parameterless constructor leaves (0,0), and the copy
/// constructor duplicates both fields.
/// </summary>
public sealed class Vector2D
{
    public double X;
    public double Y;

    public Vector2D()
    {
        
    }
    public Vector2D(double X, double Y)
    {
        this.X = X;
        this.Y = Y;
    }
    public Vector2D(Vector2D pt)
    {
        this.X = pt.X;
        this.Y = pt.Y;
    }
    #region operators

    public static Vector2D operator +(Vector2D obj1, Vector2D obj2)
    {
        return new Vector2D(obj1.X + obj2.X, obj1.Y + obj2.Y);
    }
    public static Vector2D operator +(Vector2D obj1, double obj2)
    {
        return new Vector2D(obj1.X + obj2, obj1.Y + obj2);
    }
    public static Vector2D operator +(double obj1, Vector2D obj2)
    {
        return obj2 + obj1;
    }
    public static Vector2D operator -(Vector2D obj1, Vector2D obj2)
    {
        return new Vector2D(obj1.X - obj2.X, obj1.Y - obj2.Y);
    }
    public static Vector2D operator -(Vector2D obj1, double obj2)
    {
        return new Vector2D(obj1.X - obj2, obj1.Y - obj2);
    }
    public static Vector2D operator -(double obj1, Vector2D obj2)
    {
        return new Vector2D(obj1 - obj2.X, obj1 - obj2.Y);
    }
    public static Vector2D operator *(Vector2D obj1, Vector2D obj2)
    {
        return new Vector2D(obj1.X * obj2.X, obj1.Y * obj2.Y);
    }
    public static Vector2D operator *(Vector2D obj1, double obj2)
    {
        return new Vector2D(obj1.X * obj2, obj1.Y * obj2);
    }
    public static Vector2D operator *(double obj1, Vector2D obj2)
    {
        return obj2 * obj1;
    }
    public static Vector2D operator /(Vector2D obj1, Vector2D obj2)
    {
        return new Vector2D(obj1.X / obj2.X, obj1.Y / obj2.Y);
    }
    public static Vector2D operator /(Vector2D obj1, double obj2)
    {
        return new Vector2D(obj1.X / obj2, obj1.Y / obj2);
    }
    public static Vector2D operator /(double obj1, Vector2D obj2)
    {
        return new Vector2D(obj1 / obj2.X, obj1 / obj2.Y);
    }
    #endregion
}
