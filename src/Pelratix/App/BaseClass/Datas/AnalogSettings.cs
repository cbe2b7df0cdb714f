namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The fields the signal editor shows and the channel writer and reader carry for an analog
    /// channel: those they ask the analog set about.
    /// </summary>
    public class AnalogSettings : FieldVisibility
    {
        /// <summary>
        /// Each call builds a new UnitConfig, so nothing set on the returned object is kept here; a
        /// caller that needs one instance must hold on to it.
        /// </summary>
        public UnitConfig GetUnitConfig()
        {
            return new UnitConfig();
        }

        /// <summary>
        /// Every flag this class overrides answers true, so each of these fields is shown and
        /// carried for an analog channel; a flag not overridden here keeps the answer
        /// FieldVisibility gives.
        /// </summary>
        public override bool HasBackCharSet()
        {
            return true;
        }

        public override bool HasBackColor()
        {
            return true;
        }

        public override bool HasBackColumn()
        {
            return true;
        }

        public override bool HasBackRow()
        {
            return true;
        }

        public override bool HasBackShape()
        {
            return true;
        }

        public override bool HasExtra()
        {
            return true;
        }

        public override bool HasFillColor()
        {
            return true;
        }

        public override bool HasFont()
        {
            return true;
        }

        public override bool HasFrontCharSet()
        {
            return true;
        }

        public override bool HasFrontColor()
        {
            return true;
        }

        public override bool HasFrontPosition()
        {
            return true;
        }

        public override bool HasFrontShape()
        {
            return true;
        }

        public override bool HasStyle()
        {
            return true;
        }

        /// <summary>
        /// ShowCalType through ShowSubType share names with overrides in DigitalSettings, but each
        /// set answers only for its own channel kind, so a change here leaves digital channels as
        /// they are.
        /// </summary>
        public override bool ShowCalType()
        {
            return true;
        }

        public override bool ShowCalibration()
        {
            return true;
        }

        public override bool ShowClosePath()
        {
            return true;
        }

        public override bool ShowFilter()
        {
            return true;
        }

        public override bool ShowHighThreshold()
        {
            return true;
        }

        public override bool ShowInvert()
        {
            return true;
        }

        public override bool ShowItemRecord()
        {
            return true;
        }

        public override bool ShowKind()
        {
            return true;
        }

        public override bool ShowLinear()
        {
            return true;
        }

        public override bool ShowLowSpan()
        {
            return true;
        }

        public override bool ShowLowThreshold()
        {
            return true;
        }

        public override bool ShowNoLog()
        {
            return true;
        }

        public override bool ShowNovlt()
        {
            return true;
        }

        public override bool ShowOpenPath()
        {
            return true;
        }

        public override bool ShowOutputDisplay()
        {
            return true;
        }

        /// <summary>
        /// ShowPercentage and ShowsPercentage are separate members; each answers on its own, so
        /// turning one to false leaves the other true.
        /// </summary>
        public override bool ShowPercentage()
        {
            return true;
        }

        public override bool ShowPowerType()
        {
            return true;
        }

        public override bool ShowRange()
        {
            return true;
        }

        public override bool ShowScaled()
        {
            return true;
        }

        public override bool ShowSecondOpenPath()
        {
            return true;
        }

        public override bool ShowSignalType()
        {
            return true;
        }

        public override bool ShowStartingPoint()
        {
            return true;
        }

        public override bool ShowSua()
        {
            return true;
        }

        public override bool ShowSubType()
        {
            return true;
        }

        public override bool ShowSubTypeList()
        {
            return true;
        }

        public override bool ShowTestEnable()
        {
            return true;
        }

        public override bool ShowUnipolar()
        {
            return true;
        }

        public override bool ShowUnits()
        {
            return true;
        }

        /// <summary>
        /// The Shows group, ShowsBreakMode to ShowsReserved, matches the same fourteen members in
        /// DigitalSettings one for one, all true in both.
        /// </summary>
        public override bool ShowsBreakMode()
        {
            return true;
        }

        public override bool ShowsCode()
        {
            return true;
        }

        public override bool ShowsDefault()
        {
            return true;
        }

        public override bool ShowsDefaultValue()
        {
            return true;
        }

        public override bool ShowsEnableFlags()
        {
            return true;
        }

        public override bool ShowsFontName()
        {
            return true;
        }

        public override bool ShowsFontNameAlt()
        {
            return true;
        }

        public override bool ShowsLevel()
        {
            return true;
        }

        public override bool ShowsMode()
        {
            return true;
        }

        public override bool ShowsOption()
        {
            return true;
        }

        public override bool ShowsPercentage()
        {
            return true;
        }

        public override bool ShowsPercentageAlt()
        {
            return true;
        }

        public override bool ShowsPrimary()
        {
            return true;
        }

        public override bool ShowsReserved()
        {
            return true;
        }
    }
}
