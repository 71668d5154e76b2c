/*
 * An empty sealed class with only a parameterless constructor.
 */
using System.Windows.Forms;

sealed class DataUtilities
{
	public DataUtilities()
	{
	}

}
