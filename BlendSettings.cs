/// <summary>
/// Holds a blend ratio between 0 and 1 and a HexColorParser target. The parameterless constructor
/// leaves the ratio at 0 and the target null. The two-argument constructor goes through the
/// setters, so an out-of-range ratio throws there too.
/// </summary>
public sealed class BlendSettings
{
    private double ratio;

    private HexColorParser target;

    public BlendSettings()
    {
    }

    public BlendSettings(double ratio, HexColorParser target)
    {
        SetRatio(ratio);
        SetTarget(target);
    }

    public double GetRatio()
    {
        return ratio;
    }

    public void SetRatio(double value)
    {
        // Both ends are inclusive, so 0 and 1 are accepted.
        if (value < 0d || value > 1d) {
            throw new System.ArgumentException(ResourceStringCache.GetString(123380811));
        }
        ratio = value;
    }

    public HexColorParser GetTarget()
    {
        return target;
    }

    public void SetTarget(HexColorParser value)
    {
        target = value;
    }

    public override string ToString()
    {
        return string.Format(ResourceStringCache.GetString(123380846), GetRatio(), GetTarget());
    }
}
