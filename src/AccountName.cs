/// <summary>
/// Enumerates seven account names as plain constants without explicit values.
/// </summary>
public enum AccountName
{
	KidsFunStudio,
	FuntooshStudio,
	DoctorsFunStudio,
    LittleChampStudio,
	Top3DGamers,
	ExtremeLogics,
    Gam3Dude
}
