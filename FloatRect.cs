/// <summary>
/// Holds four float edges, left, top, right and bottom, behind get/set method pairs. The setters
/// store values exactly as given, and nothing checks that left ≤ right or top ≤ bottom. The
/// parameterless constructor leaves all four at 0.
/// </summary>
internal sealed class FloatRect
{
    private float left;
    private float top;
    private float right;
    private float bottom;

    public FloatRect()
    {
    }

    public FloatRect(float left, float top, float right, float bottom)
    {
        this.SetLeft(left);
        this.SetTop(top);
        this.SetRight(right);
        this.SetBottom(bottom);
    }

    public float GetLeft()
    {
        return this.left;
    }

    public void SetLeft(float value)
    {
        this.left = value;
    }

    public float GetTop()
    {
        return this.top;
    }

    public void SetTop(float value)
    {
        this.top = value;
    }

    public float GetRight()
    {
        return this.right;
    }

    public void SetRight(float value)
    {
        this.right = value;
    }

    public float GetBottom()
    {
        return this.bottom;
    }

    public void SetBottom(float value)
    {
        this.bottom = value;
    }
}
