namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The power-on password: whether it is on, the password, and whether it is asked for (the
    /// mode the writer stores under the reader's "required" element).
    /// </summary>
    public sealed class PowerOnPwdData
    {
        private bool enabled;

        private string password = string.Empty;

        private bool required;

        public bool IsPasswordEnabled()
        {
            return enabled;
        }

        public void SetPasswordEnabled(bool value)
        {
            enabled = value;
        }

        public string GetPassword()
        {
            return password;
        }

        public void SetPassword(string value)
        {
            password = value;
        }

        public bool GetPasswordMode()
        {
            return required;
        }

        public void SetPasswordRequired(bool value)
        {
            required = value;
        }
    }
}
