/// <summary>
/// Every check returns false, so this set has none of the fields.
/// </summary>
public sealed class DefaultFeatureSet
{
	/// <summary>
	/// Each check ignores state and returns a constant, so calls never have side effects and their
	/// order never matters.
	/// </summary>
	public bool HasField01()
	{
		return false;
	}

	public bool HasField02()
	{
		return false;
	}

	public bool HasField03()
	{
		return false;
	}

	public bool HasField04()
	{
		return false;
	}

	public bool HasField05()
	{
		return false;
	}

	public bool HasField06()
	{
		return false;
	}

	public bool HasField07()
	{
		return false;
	}

	public bool HasField08()
	{
		return false;
	}

	public bool HasField09()
	{
		return false;
	}

	public bool HasField10()
	{
		return false;
	}

	public bool HasField11()
	{
		return false;
	}

	public bool HasField12()
	{
		return false;
	}

	public bool HasField13()
	{
		return false;
	}

	public bool HasField14()
	{
		return false;
	}

	public bool HasField15()
	{
		return false;
	}

	public bool HasField16()
	{
		return false;
	}

	public bool HasField17()
	{
		return false;
	}

	/// <summary>
	/// Like the seventeen before it, the last check holds no data and cannot be changed per
	/// instance.
	/// </summary>
	public bool HasField18()
	{
		return false;
	}
}
