namespace SELBERO.PF.OqtOmt.General
{
	/// <summary>
	/// define local constants for linear mapping
	/// </summary>
	enum enumSwitchXPoint
	{
		Min = 0,
		SetPoint1PreOffset,
		SetPoint1,
		SetPoint1PostOffset,
		SetPoint2,
		Max
	}

	/// <summary>
	/// define local constants for linear mapping
	/// </summary>
	enum enumSwitchYPoint
	{
		Min = 0,
		Max = 3
	}
}
