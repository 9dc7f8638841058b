namespace IxmeRa.TroubleShooter
{
	/// <summary>
	/// How serious a trouble-shooter finding is. The verdict lists Error and Warning findings as
	/// problems and Fixed findings as repairs; Info findings only appear in the findings list.
	/// </summary>
	public enum Severity
	{
		Info,
		Warning,
		Error,
		Fixed,
	}
}
