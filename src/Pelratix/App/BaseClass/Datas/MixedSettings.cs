/*
 * Marks a mixed channel's extra fields by overriding AnalogSettings's Has and Show queries to
 * answer true unconditionally. Every member not overridden here keeps its analog behaviour.
 */
namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The fields the signal editor shows and the channel writer and reader carry for a mixed
    /// (compatible) channel: the analog set's and those they ask the mixed set about.
    /// </summary>
    public sealed class MixedSettings : AnalogSettings
    {
        /// <summary>
        /// The nine Has overrides return true whatever the base class returns. The calls are
        /// virtual, so a caller that checks one through an AnalogSettings reference to a
        /// MixedSettings object also gets true.
        /// </summary>
        public override bool HasBackShapeAlt()
        {
            return true;
        }

        public override bool HasBorderColor()
        {
            return true;
        }

        public override bool HasCode()
        {
            return true;
        }

        public override bool HasEncoding()
        {
            return true;
        }

        public override bool HasFrontRow()
        {
            return true;
        }

        public override bool HasFrontShapeAlt()
        {
            return true;
        }

        public override bool HasLink()
        {
            return true;
        }

        public override bool HasOption()
        {
            return true;
        }

        public override bool HasStyleRow()
        {
            return true;
        }

        /// <summary>
        /// The fourteen Show overrides follow the same pattern. Removing one would let the
        /// AnalogSettings answer through for mixed channels.
        /// </summary>
        public override bool ShowAccumulate()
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

        public override bool ShowDelay()
        {
            return true;
        }

        public override bool ShowFailSafe()
        {
            return true;
        }

        public override bool ShowFullScale()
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

        public override bool ShowNovrd()
        {
            return true;
        }

        public override bool ShowOpenNcPath()
        {
            return true;
        }

        public override bool ShowPnivEvent()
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

        /// <summary>
        /// ShowUnitType is the last override. These answers read no instance state, so every
        /// MixedSettings object gives the same ones.
        /// </summary>
        public override bool ShowUnitType()
        {
            return true;
        }
    }
}
