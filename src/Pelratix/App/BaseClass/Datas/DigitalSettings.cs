/*
 * Answers true to every FeatureFlags query it overrides, so a digital channel hides none of those
 * fields. It holds no state, and DeviceConfig.GetDigitalSettings builds a new one on each call, so
 * every instance gives the same answers.
 */
namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The fields the signal editor shows and the channel writer and reader carry for a digital
    /// channel: those they ask the digital set about.
    /// </summary>
    public sealed class DigitalSettings : FeatureFlags
    {
        /// <summary>
        /// Each override is a constant true; a query that is not overridden keeps the FeatureFlags
        /// answer, so deleting an override falls back to the base class rather than hiding the
        /// field.
        /// </summary>
        public override bool HasEncoding()
        {
            return true;
        }

        public override bool HasOption()
        {
            return true;
        }

        public override bool ShowHiEvent()
        {
            return true;
        }

        public override bool ShowLoEvent()
        {
            return true;
        }

        public override bool ShowUnitType()
        {
            return true;
        }

        public override bool ShowAccumulate()
        {
            return true;
        }

        public override bool ShowNovrd()
        {
            return true;
        }

        public override bool ShowPnivEvent()
        {
            return true;
        }

        public override bool ShowFailSafe()
        {
            return true;
        }

        public override bool HasFrontRow()
        {
            return true;
        }

        public override bool ShowDelay()
        {
            return true;
        }

        public override bool ShowCheckType()
        {
            return true;
        }

        public override bool ShowCloseNoPath()
        {
            return true;
        }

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

        public override bool ShowFullScale()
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

        public override bool ShowOpenNcPath()
        {
            return true;
        }

        public override bool ShowPercentage()
        {
            return true;
        }

        public override bool ShowPowerType()
        {
            return true;
        }

        public override bool ShowSample()
        {
            return true;
        }

        public override bool ShowSampling()
        {
            return true;
        }

        public override bool ShowSignalType()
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

        /// <summary>
        /// The Shows... queries from here on are answered like the Show... ones above; both
        /// spellings are overridden and each returns true.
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

        /// <summary>
        /// No override reads a channel, so the answers cannot differ from one digital channel to
        /// another.
        /// </summary>
        public override bool ShowsReserved()
        {
            return true;
        }
    }
}
