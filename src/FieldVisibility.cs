/// <summary>
/// Which fields of an item an editor panel shows. The base shows none; the feature sets derived
/// from it override what applies to them.
/// </summary>
public class FieldVisibility
{
    /// <summary>
    /// Every member of this class returns a constant false and reads no state, so a derived set
    /// changes one answer only by overriding that member.
    /// </summary>
    public virtual bool HasBackCharSet()
    {
        return false;
    }

    public virtual bool HasBackColor()
    {
        return false;
    }

    public virtual bool HasBackColumn()
    {
        return false;
    }

    public virtual bool HasBackRow()
    {
        return false;
    }

    public virtual bool HasBackShape()
    {
        return false;
    }

    /// <summary>
    /// This is a member of its own, apart from HasBackShape, so a derived set can show the
    /// alternate shape without the main one, or the other way round.
    /// </summary>
    public virtual bool HasBackShapeAlt()
    {
        return false;
    }

    public virtual bool HasBorderColor()
    {
        return false;
    }

    /// <summary>
    /// HasCode and ShowsCode are two separate members, and overriding one leaves the other false.
    /// </summary>
    public virtual bool HasCode()
    {
        return false;
    }

    public virtual bool HasEncoding()
    {
        return false;
    }

    public virtual bool HasExtra()
    {
        return false;
    }

    public virtual bool HasFillColor()
    {
        return false;
    }

    public virtual bool HasFont()
    {
        return false;
    }

    public virtual bool HasFrontCharSet()
    {
        return false;
    }

    public virtual bool HasFrontColor()
    {
        return false;
    }

    public virtual bool HasFrontPosition()
    {
        return false;
    }

    public virtual bool HasFrontRow()
    {
        return false;
    }

    public virtual bool HasFrontShape()
    {
        return false;
    }

    /// <summary>
    /// Like HasBackShapeAlt, this is independent of HasFrontShape and needs its own override.
    /// </summary>
    public virtual bool HasFrontShapeAlt()
    {
        return false;
    }

    public virtual bool HasLink()
    {
        return false;
    }

    /// <summary>
    /// HasOption and ShowsOption are separate virtuals, and an override of one does not change the
    /// other.
    /// </summary>
    public virtual bool HasOption()
    {
        return false;
    }

    public virtual bool HasStyle()
    {
        return false;
    }

    public virtual bool HasStyleRow()
    {
        return false;
    }

    public virtual bool ShowAccumulate()
    {
        return false;
    }

    public virtual bool ShowCalType()
    {
        return false;
    }

    public virtual bool ShowCalibration()
    {
        return false;
    }

    public virtual bool ShowCheckType()
    {
        return false;
    }

    public virtual bool ShowCloseNoPath()
    {
        return false;
    }

    public virtual bool ShowClosePath()
    {
        return false;
    }

    public virtual bool ShowDelay()
    {
        return false;
    }

    public virtual bool ShowFailSafe()
    {
        return false;
    }

    public virtual bool ShowFilter()
    {
        return false;
    }

    public virtual bool ShowFullScale()
    {
        return false;
    }

    public virtual bool ShowHiEvent()
    {
        return false;
    }

    public virtual bool ShowHighThreshold()
    {
        return false;
    }

    public virtual bool ShowInvert()
    {
        return false;
    }

    public virtual bool ShowItemRecord()
    {
        return false;
    }

    public virtual bool ShowKind()
    {
        return false;
    }

    public virtual bool ShowLinear()
    {
        return false;
    }

    public virtual bool ShowLoEvent()
    {
        return false;
    }

    public virtual bool ShowLowSpan()
    {
        return false;
    }

    public virtual bool ShowLowThreshold()
    {
        return false;
    }

    public virtual bool ShowNoLog()
    {
        return false;
    }

    public virtual bool ShowNovlt()
    {
        return false;
    }

    public virtual bool ShowNovrd()
    {
        return false;
    }

    public virtual bool ShowOpenNcPath()
    {
        return false;
    }

    public virtual bool ShowOpenPath()
    {
        return false;
    }

    public virtual bool ShowOutputDisplay()
    {
        return false;
    }

    /// <summary>
    /// ShowPercentage, ShowsPercentage and ShowsPercentageAlt are three distinct members, and each
    /// stays false until a derived set overrides it.
    /// </summary>
    public virtual bool ShowPercentage()
    {
        return false;
    }

    public virtual bool ShowPnivEvent()
    {
        return false;
    }

    public virtual bool ShowPowerType()
    {
        return false;
    }

    public virtual bool ShowRange()
    {
        return false;
    }

    public virtual bool ShowSample()
    {
        return false;
    }

    public virtual bool ShowSampling()
    {
        return false;
    }

    public virtual bool ShowScaled()
    {
        return false;
    }

    public virtual bool ShowSecondOpenPath()
    {
        return false;
    }

    public virtual bool ShowSignalType()
    {
        return false;
    }

    public virtual bool ShowStartingPoint()
    {
        return false;
    }

    public virtual bool ShowSua()
    {
        return false;
    }

    public virtual bool ShowSubType()
    {
        return false;
    }

    public virtual bool ShowSubTypeList()
    {
        return false;
    }

    public virtual bool ShowTestEnable()
    {
        return false;
    }

    public virtual bool ShowUnipolar()
    {
        return false;
    }

    public virtual bool ShowUnitType()
    {
        return false;
    }

    public virtual bool ShowUnits()
    {
        return false;
    }

    public virtual bool ShowsBreakMode()
    {
        return false;
    }

    public virtual bool ShowsCode()
    {
        return false;
    }

    public virtual bool ShowsDefault()
    {
        return false;
    }

    public virtual bool ShowsDefaultValue()
    {
        return false;
    }

    public virtual bool ShowsEnableFlags()
    {
        return false;
    }

    public virtual bool ShowsFontName()
    {
        return false;
    }

    /// <summary>
    /// This is independent of ShowsFontName and of HasFont, so each one needs its own override.
    /// </summary>
    public virtual bool ShowsFontNameAlt()
    {
        return false;
    }

    public virtual bool ShowsLevel()
    {
        return false;
    }

    public virtual bool ShowsMode()
    {
        return false;
    }

    public virtual bool ShowsOption()
    {
        return false;
    }

    public virtual bool ShowsPercentage()
    {
        return false;
    }

    public virtual bool ShowsPercentageAlt()
    {
        return false;
    }

    public virtual bool ShowsPrimary()
    {
        return false;
    }

    public virtual bool ShowsReserved()
    {
        return false;
    }
}
