/// <summary>
/// Six values: 不可用 is zero, and T_01 to T_05 follow as one to five.
/// </summary>
public enum ENUM_所选坦克
{
    不可用,
    T_01,
    T_02,
    T_03,
    T_04,
    T_05
}
