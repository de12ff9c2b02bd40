/// <summary>
/// Declares one enum member, key_Version, with underlying value zero.
/// </summary>
public enum MCDBInfoKey
{
		key_Version,

}
