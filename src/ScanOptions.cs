/// <summary>
/// Mutable holder: enabled flag, retry count and verbose flag.
/// </summary>
public sealed class ScanOptions
{
	public bool Enabled;
	public int Retries;
	public bool Verbose;
}
