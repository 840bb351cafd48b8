/// <summary>
/// Used to specify positions and sizes when data will be serialized
/// </summary>
[System.Serializable]
public class IVector2
{
	public int x, y;
	
	public IVector2(int x, int y)
	{
		this.x = x;
		this.y = y;
	}
	
	public IVector2()
	{
		x = 0;
		y = 0;
	}
	/// <summary>
	/// Builds a new instance on each call, so changing the result never alters later zero values.
	/// </summary>
	public static IVector2 zero
	{
		get 
		{
			return new IVector2(0, 0);
		}
	}
	public IVector2 Clone()
	{
		return new IVector2(x, y);
	}
	
	public bool Equals (IVector2 iv)
 	{
		return (x == iv.x && y == iv.y);
	}
	
	/// <summary>
	/// Works only with the string on the left: "at " + v gives "at (3,4)".
	/// </summary>
	public static string  operator +(string s, IVector2 v)
	{
		return s +  "(" + v.x + "," + v.y + ")" ;
	}
}
