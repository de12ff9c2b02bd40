/// <summary>
/// Two named keys, one for a version and one for a device id.
/// </summary>
public enum MCDBInfoKey
{
	key_Version,
	Device_Id
}
