/// <summary>
/// Integer outcome codes for ad requests, passed to show callbacks.
/// </summary>
public class AdRewardResult
{
	public static int fail = 0;
	public static int success = 1;
	public static int skip = 2;
	public static int timeout = 3;
}
