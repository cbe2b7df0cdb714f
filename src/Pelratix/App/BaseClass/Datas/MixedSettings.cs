namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The fields the signal editor shows for a mixed (compatible) channel: those it asks the
    /// mixed set about.
    /// </summary>
    public sealed class MixedSettings : FieldVisibility
    {
        public UnitConfig GetUnitConfig()
        {
            return new UnitConfig();
        }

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

        public override bool HasFrontRow()
        {
            return true;
        }

        public override bool HasFrontShape()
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

        public override bool HasStyle()
        {
            return true;
        }

        public override bool HasStyleRow()
        {
            return true;
        }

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

        public override bool ShowFilter()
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

        public override bool ShowKind()
        {
            return true;
        }

        public override bool ShowLinear()
        {
            return true;
        }

        public override bool ShowLoEvent()
        {
            return true;
        }

        public override bool ShowNoLog()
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

        public override bool ShowOpenPath()
        {
            return true;
        }

        public override bool ShowOutputDisplay()
        {
            return true;
        }

        public override bool ShowPnivEvent()
        {
            return true;
        }

        public override bool ShowRange()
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

        public override bool ShowScaled()
        {
            return true;
        }

        public override bool ShowSecondOpenPath()
        {
            return true;
        }

        public override bool ShowStartingPoint()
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

        public override bool ShowUnitType()
        {
            return true;
        }

        public override bool ShowUnits()
        {
            return true;
        }
    }
}
