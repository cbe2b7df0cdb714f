namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The fields the signal editor shows for an analog channel: those it asks the analog set
    /// about.
    /// </summary>
    public sealed class AnalogSettings : FieldVisibility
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

        public override bool ShowFilter()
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

        public override bool ShowOpenPath()
        {
            return true;
        }

        public override bool ShowOutputDisplay()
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

        public override bool ShowStartingPoint()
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
    }
}
