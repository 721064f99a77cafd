/// <summary>
/// Shared static floats: numeric codes 0 to 12 for each batting shot, plus current air and foot
/// values.
/// </summary>
public static class BattingAnimatorValues
{
	//shotselected
	public static float CoverDrive;
	
	public static float SquareDrive = 1, SquareCut = 2 ,LateCut = 3, Defence = 4, Flick = 5, Sweep = 6, Hook = 7, Pull = 8, OnDrive = 9, StrightDrive = 10, SpecialShort = 11, WellLeft = 12;
	
	public static float airVal;
	public static float footVal;
}
