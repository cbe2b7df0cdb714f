namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// A device's model, model version, firmware version and identity, as a file header or the radio
    /// names them.
    /// </summary>
    public sealed class ArchiveEntryRecord
    {
        private ProductModel model;

        private Dimensions version;

        private FirmwareVersion firmware = new FirmwareVersion(0, 0);

        private readonly DeviceIdentity identity = new DeviceIdentity();

        public ArchiveEntryRecord(ProductModel model, Dimensions version)
        {
            this.model = model;
            this.version = version;
        }

        public ProductModel GetModel()
        {
            return model;
        }

        public ProductModel GetHead()
        {
            return model;
        }

        public Dimensions GetVersion()
        {
            return version;
        }

        public Dimensions GetDimensions()
        {
            return version;
        }

        public void SetVersion(Dimensions value)
        {
            version = value;
        }

        public FirmwareVersion GetFirmwareVersion()
        {
            return firmware;
        }

        public void SetFirmwareVersion(FirmwareVersion value)
        {
            firmware = value;
        }

        /// <summary>
        /// The identity block is built from this, the device info block from the record.
        /// </summary>
        public DeviceIdentity GetIdentity()
        {
            return identity;
        }

        public string GetValue()
        {
            return identity.GetValue();
        }

        public void SetValue(string value)
        {
            identity.SetValue(value);
        }

        /// <summary>
        /// Copies model, version, firmware and identity from another record.
        /// </summary>
        internal void CopyFrom(ArchiveEntryRecord other)
        {
            model = other.model;
            version = other.version;
            firmware = other.firmware;
            identity.SetValue(other.identity.GetValue());
        }
    }

    /// <summary>
    /// The identity the radio reports.
    /// </summary>
    public sealed class DeviceIdentity
    {
        private string value = string.Empty;

        public string GetValue()
        {
            return value;
        }

        public void SetValue(string value)
        {
            this.value = value;
        }
    }

    /// <summary>
    /// A firmware version, major and minor.
    /// </summary>
    public sealed class FirmwareVersion
    {
        private readonly int major;

        private readonly int minor;

        public FirmwareVersion(int major, int minor)
        {
            this.major = major;
            this.minor = minor;
        }

        public int GetMajor()
        {
            return major;
        }

        public int GetMinor()
        {
            return minor;
        }
    }
}
