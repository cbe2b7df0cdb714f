/// <summary>
/// Every check returns false, so no feature is ever reported as disabled by this set.
/// </summary>
public sealed class DefaultFeatureSet
{
	public bool IsFeatureDisabled01()
	{
		return false;
	}

	public bool IsFeatureDisabled02()
	{
		return false;
	}

	public bool IsFeatureDisabled03()
	{
		return false;
	}

	public bool IsFeatureDisabled04()
	{
		return false;
	}

	public bool IsFeatureDisabled05()
	{
		return false;
	}

	public bool IsFeatureDisabled06()
	{
		return false;
	}

	public bool IsFeatureDisabled07()
	{
		return false;
	}

	public bool IsFeatureDisabled08()
	{
		return false;
	}

	public bool IsFeatureDisabled09()
	{
		return false;
	}

	public bool IsFeatureDisabled10()
	{
		return false;
	}

	public bool IsFeatureDisabled11()
	{
		return false;
	}

	public bool IsFeatureDisabled12()
	{
		return false;
	}

	public bool IsFeatureDisabled13()
	{
		return false;
	}

	public bool IsFeatureDisabled14()
	{
		return false;
	}

	public bool IsFeatureDisabled15()
	{
		return false;
	}

	public bool IsFeatureDisabled16()
	{
		return false;
	}

	public bool IsFeatureDisabled17()
	{
		return false;
	}

	public bool IsFeatureDisabled18()
	{
		return false;
	}
}
