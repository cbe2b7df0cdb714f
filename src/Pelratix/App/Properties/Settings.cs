/*
 * Keeps the per-user choices for language, font, the IDIncrement switch, serial-port parameters
 * and a frequency offset. Each property reads and writes the base indexer under its own name, and
 * the attribute's default text is what a user gets until a value has been saved.
 */
using System.Configuration;
using System.Drawing;
using System.IO.Ports;

namespace Pelratix.App.Properties
{
    /// <summary>
    /// The user-scoped application settings, kept by the framework's settings provider.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one instance so its indexer can be used from several threads; all
        /// callers share it through Default.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Language
        {
            // The indexer key must match the property name exactly, and the cast must match the
            // property type, or reading throws.
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }

        /// <summary>
        /// When first read, the Font type converter turns the default text into a Font, so the text
        /// must stay in a form that converter parses.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Microsoft Sans Serif, 9pt")]
        public Font CurFont
        {
            get { return (Font)this["CurFont"]; }
            set { this["CurFont"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IDIncrement
        {
            get { return (bool)this["IDIncrement"]; }
            set { this["IDIncrement"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("COM1")]
        public string PortName
        {
            get { return (string)this["PortName"]; }
            set { this["PortName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("9600")]
        public int BaudRate
        {
            get { return (int)this["BaudRate"]; }
            set { this["BaudRate"] = value; }
        }

        /// <summary>
        /// The default names a member of the System.IO.Ports enum, and StopBits' default does too;
        /// text that names no member does not convert.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("None")]
        public Parity Parity
        {
            get { return (Parity)this["Parity"]; }
            set { this["Parity"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("8")]
        public int DataBits
        {
            get { return (int)this["DataBits"]; }
            set { this["DataBits"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("One")]
        public StopBits StopBits
        {
            get { return (StopBits)this["StopBits"]; }
            set { this["StopBits"] = value; }
        }

        /// <summary>
        /// Serial read and write timeout, in milliseconds.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1000")]
        public int Timeout
        {
            get { return (int)this["Timeout"]; }
            set { this["Timeout"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public decimal FrequencyOffset
        {
            get { return (decimal)this["FrequencyOffset"]; }
            set { this["FrequencyOffset"] = value; }
        }
    }
}
