/*
 * An exception that carries an integer code and wraps its base message in a format string taken
 * from the resource cache.
 */
using System;

public sealed class ErrorCodeException : Exception
{
    private int code;

    public ErrorCodeException(string message, int errorCode) : base(message)
    {
        this.SetCode(errorCode);
    }

    public int GetCode()
    {
        return code;
    }

    public void SetCode(int value)
    {
        code = value;
    }

    public override string Message
    {
        get
        {
            return string.Format(ResourceStringCache.GetString(123385278), base.Message);
        }
    }
}
