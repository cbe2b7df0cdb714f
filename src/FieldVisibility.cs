/// <summary>
/// Which fields of an item an editor panel shows. The base shows none; the feature sets derived
/// from it override what applies to them.
/// </summary>
public class FieldVisibility
{
}
