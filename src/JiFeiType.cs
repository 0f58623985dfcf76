/// <summary>
/// Nine values, from None at zero to UNKNOW at eight, in declared order.
/// </summary>
public enum JiFeiType{
	None,
	UnlockGame,
	Tank1,
	Tank2,
	Tank3,
	Tank4,
	Bullet,
	Missile,
	UNKNOW,
}
