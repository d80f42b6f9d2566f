namespace WifiCop.Logic
{
	/// <summary>
	/// Has no members yet.
	/// </summary>
	public class Scanner
	{
        
	}
}
