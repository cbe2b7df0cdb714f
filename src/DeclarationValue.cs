/// <summary>
/// A value of a declaration: its default, a parameter, a result or its return value.
/// </summary>
internal class DeclarationValue
{
}
