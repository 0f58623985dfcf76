/// <summary>
/// Two values, 声音勾选 and 重力勾选, numbered zero and one by default.
/// </summary>
public enum ENUM_勾选器
{
    声音勾选,
    重力勾选
}
