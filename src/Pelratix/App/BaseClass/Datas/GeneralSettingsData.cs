/*
 * Holds the general device settings as private fields with get/set method pairs, plus the password
 * and seventeen extra values the file reader fills, on top of the SignalContainer contact lists.
 * Its own logic is a few derived views. The radio ID is the gate index, and the encryption key is
 * the password. The selectable channel settings are the digital contacts, and CreateSignals joins
 * both contact lists into one new list. Setters store values unchecked; only the file reader's
 * Set... methods convert their argument.
 */
using System;
using System.Collections.Generic;

namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The general settings: the device values the settings panel edits, the password, and the
    /// contacts (analog and digital lists of the SignalContainer).
    /// </summary>
    public sealed class GeneralSettingsData : SignalContainer
    {
        /// <summary>
        /// Empty by default, so GetEncryptionKey returns an empty key until a password is set.
        /// </summary>
        private string password = string.Empty;

        /// <summary>
        /// Defaults are 500 here, 20 for mtrAlarmTime and 25 for scannedReadDelayTime; the other
        /// fields start at zero, false or empty, except the two indexes set to 1.
        /// </summary>
        private int aiFareTime = 500;

        private int areaCode;

        private bool autoClear;

        private int autoClearTime;

        private string deviceId = string.Empty;

        /// <summary>
        /// deviceIdx and gateIdx start at 1, so a new project's radio ID is 1.
        /// </summary>
        private int deviceIdx = 1;

        private string devicePw = string.Empty;

        private int dollarEndTime;

        private int dollarStartTime;

        private bool fms;

        private int gateIdx = 1;

        private bool initEnable;

        private string initPw = string.Empty;

        private int initType;

        private bool kbdLock;

        private int keyClearType;

        private bool logServer;

        private bool masterDevice;

        /// <summary>
        /// The only text field with no initializer: MasterPw() returns null until it is set.
        /// </summary>
        private string masterPw;

        private bool mtrAlarm;

        private int mtrAlarmTime = 20;

        private int roundDelayTime;

        private bool rsvLockShare;

        private int scannedReadDelayTime = 25;

        private int sumLocMode;

        private int tryCount;

        private bool unionLockOff;

        private bool unlockBellOn;

        private bool unlockShowStatus;

        private int userInput;

        /// <summary>
        /// setting01 and setting05 are text and the other fifteen are numbers; all start empty or 0
        /// and change only through the file reader's setters.
        /// </summary>
        private string setting01 = string.Empty;

        private int setting02;

        private int setting03;

        private int setting04;

        private string setting05 = string.Empty;

        private int setting06;

        private int setting07;

        private int setting08;

        private int setting09;

        private int setting10;

        private int setting11;

        private int setting12;

        private int setting13;

        private int setting14;

        private int setting15;

        private int setting16;

        private int setting17;

        private int jumpMode;

        /// <summary>
        /// Contacts are named by their one-based ID in the label format.
        /// </summary>
        public GeneralSettingsData(string label, int analogLimit, int digitalLimit)
        {
            // Hands the arguments to the base class's Label, AnalogLimit and DigitalLimit;
            // DeviceConfig gives 128 analog and 1024 digital.
            Label(label);
            AnalogLimit(analogLimit);
            DigitalLimit(digitalLimit);
        }

        public string GetPassword()
        {
            return password;
        }

        public void SetPassword(string value)
        {
            // No check: null or any text is stored and becomes the encryption key as it is.
            password = value;
        }

        /// <summary>
        /// The file export encrypts with the password.
        /// </summary>
        public string GetEncryptionKey()
        {
            return GetPassword();
        }

        /// <summary>
        /// The radio ID is the gate index (1 to 16776415, as the ID writer wraps it).
        /// </summary>
        public int RadioId()
        {
            // Reads the same field as GateIdx, so setting either one changes both; a new instance
            // answers 1.
            return GateIdx();
        }

        public void RadioId(int value)
        {
            GateIdx(value);
        }

        /// <summary>
        /// The digital contacts, which the signal editor offers.
        /// </summary>
        public List<ChannelSetting> GetChannelSettings()
        {
            // Analog contacts are left out of this list.
            return GetDigitalSignals();
        }

        public bool IsChannelSelectable()
        {
            // True once there is one digital contact; analog contacts do not count, so with only
            // analog ones this is false.
            return DigitalCount() > 0;
        }

        /// <summary>
        /// All contacts, digital first; with test, the shared default (no contact) leads the list.
        /// </summary>
        public override List<ChannelSetting> CreateSignals(bool test)
        {
            // A new list on each call; changing it leaves the contact lists as they were, though
            // the contacts in it are the same objects.
            List<ChannelSetting> signals = new List<ChannelSetting>();
            if (test)
            {
                // Example: with 2 digital contacts and 1 analog, test true gives [default, d1, d2,
                // a1] and false gives [d1, d2, a1].
                signals.Add(ChannelSetting.GetDefault());
            }
            signals.AddRange(GetDigitalSignals());
            signals.AddRange(GetAnalogSignals());
            return signals;
        }

        /// <summary>
        /// From here to UserInput each value is a get/set overload pair with no range check.
        /// </summary>
        public int AIFareTime()
        {
            return aiFareTime;
        }

        public void AIFareTime(int value)
        {
            aiFareTime = value;
        }

        public int AreaCode()
        {
            return areaCode;
        }

        public void AreaCode(int value)
        {
            areaCode = value;
        }

        public bool AutoClear()
        {
            return autoClear;
        }

        public void AutoClear(bool value)
        {
            autoClear = value;
        }

        public int AutoClearTime()
        {
            return autoClearTime;
        }

        public void AutoClearTime(int value)
        {
            autoClearTime = value;
        }

        public string DeviceId()
        {
            return deviceId;
        }

        public void DeviceId(string value)
        {
            deviceId = value;
        }

        public int DeviceIdx()
        {
            return deviceIdx;
        }

        public void DeviceIdx(int value)
        {
            deviceIdx = value;
        }

        public string DevicePw()
        {
            return devicePw;
        }

        public void DevicePw(string value)
        {
            devicePw = value;
        }

        public int DollarEndTime()
        {
            return dollarEndTime;
        }

        public void DollarEndTime(int value)
        {
            dollarEndTime = value;
        }

        public int DollarStartTime()
        {
            return dollarStartTime;
        }

        public void DollarStartTime(int value)
        {
            dollarStartTime = value;
        }

        public bool Fms()
        {
            return fms;
        }

        public void Fms(bool value)
        {
            fms = value;
        }

        public int GateIdx()
        {
            return gateIdx;
        }

        public void GateIdx(int value)
        {
            // Also writes the radio ID.
            gateIdx = value;
        }

        public bool InitEnable()
        {
            return initEnable;
        }

        public void InitEnable(bool value)
        {
            initEnable = value;
        }

        public string InitPw()
        {
            return initPw;
        }

        public void InitPw(string value)
        {
            initPw = value;
        }

        public int InitType()
        {
            return initType;
        }

        public void InitType(int value)
        {
            initType = value;
        }

        public bool KbdLock()
        {
            return kbdLock;
        }

        public void KbdLock(bool value)
        {
            kbdLock = value;
        }

        public int KeyClearType()
        {
            return keyClearType;
        }

        public void KeyClearType(int value)
        {
            keyClearType = value;
        }

        public bool LogServer()
        {
            return logServer;
        }

        public void LogServer(bool value)
        {
            logServer = value;
        }

        public bool MasterDevice()
        {
            return masterDevice;
        }

        public void MasterDevice(bool value)
        {
            masterDevice = value;
        }

        public string MasterPw()
        {
            return masterPw;
        }

        public void MasterPw(string value)
        {
            masterPw = value;
        }

        public bool MtrAlarm()
        {
            return mtrAlarm;
        }

        public void MtrAlarm(bool value)
        {
            mtrAlarm = value;
        }

        public int MtrAlarmTime()
        {
            return mtrAlarmTime;
        }

        public void MtrAlarmTime(int value)
        {
            mtrAlarmTime = value;
        }

        public int RoundDelayTime()
        {
            return roundDelayTime;
        }

        public void RoundDelayTime(int value)
        {
            roundDelayTime = value;
        }

        public bool RsvLockShare()
        {
            return rsvLockShare;
        }

        public void RsvLockShare(bool value)
        {
            rsvLockShare = value;
        }

        public int ScannedReadDelayTime()
        {
            return scannedReadDelayTime;
        }

        public void ScannedReadDelayTime(int value)
        {
            scannedReadDelayTime = value;
        }

        public int SumLocMode()
        {
            return sumLocMode;
        }

        public void SumLocMode(int value)
        {
            sumLocMode = value;
        }

        public int TryCount()
        {
            return tryCount;
        }

        public void TryCount(int value)
        {
            tryCount = value;
        }

        public bool UnionLockOff()
        {
            return unionLockOff;
        }

        public void UnionLockOff(bool value)
        {
            unionLockOff = value;
        }

        public bool UnlockBellOn()
        {
            return unlockBellOn;
        }

        public void UnlockBellOn(bool value)
        {
            unlockBellOn = value;
        }

        public bool UnlockShowStatus()
        {
            return unlockShowStatus;
        }

        public void UnlockShowStatus(bool value)
        {
            unlockShowStatus = value;
        }

        public int UserInput()
        {
            return userInput;
        }

        public void UserInput(int value)
        {
            userInput = value;
        }

        /// <summary>
        /// Getters only; the matching setters are the Set... methods further down, in the same
        /// order.
        /// </summary>
        public string GetSetting01()
        {
            return setting01;
        }

        public int GetSetting02()
        {
            return setting02;
        }

        public int GetSetting03()
        {
            return setting03;
        }

        public int GetSetting04()
        {
            return setting04;
        }

        public string GetSetting05()
        {
            return setting05;
        }

        public int GetSetting06()
        {
            return setting06;
        }

        public int GetSetting07()
        {
            return setting07;
        }

        public int GetSetting08()
        {
            return setting08;
        }

        public int GetSetting09()
        {
            return setting09;
        }

        public int GetSetting10()
        {
            return setting10;
        }

        public int GetSetting11()
        {
            return setting11;
        }

        public int GetSetting12()
        {
            return setting12;
        }

        public int GetSetting13()
        {
            return setting13;
        }

        public int GetSetting14()
        {
            return setting14;
        }

        public int GetSetting15()
        {
            return setting15;
        }

        public int GetSetting16()
        {
            return setting16;
        }

        public int GetSetting17()
        {
            return setting17;
        }

        /// <summary>
        /// The file reader's setters of GetSetting01-17, in that order; it passes text, numbers or
        /// flags, so each takes any value and converts it.
        /// </summary>
        public void SetWizQuestion(object value)
        {
            // Convert.ToString gives an empty string for null, so a missing value stores empty
            // text rather than null.
            setting01 = Convert.ToString(value);
        }

        public void SetLueFormSize(object value)
        {
            // Convert.ToInt32 maps null to 0 and true to 1, and rounds a double tie to the even
            // integer (2.5 gives 2); text that is not a number throws FormatException, and a value
            // beyond int range throws OverflowException, leaving the field unchanged.
            setting02 = Convert.ToInt32(value);
        }

        public void SetOpenMode(object value)
        {
            setting03 = Convert.ToInt32(value);
        }

        public void SetDetailForm(object value)
        {
            setting04 = Convert.ToInt32(value);
        }

        public void SetAutoAnalysis(object value)
        {
            // Same text conversion as SetWizQuestion.
            setting05 = Convert.ToString(value);
        }

        public void SetAutoBeraShift(object value)
        {
            setting06 = Convert.ToInt32(value);
        }

        public void SetDelayBefore(object value)
        {
            setting07 = Convert.ToInt32(value);
        }

        public void SetDelayAfter(object value)
        {
            setting08 = Convert.ToInt32(value);
        }

        public void SetSignAskDelete(object value)
        {
            setting09 = Convert.ToInt32(value);
        }

        public void SetSameFormSize(object value)
        {
            setting10 = Convert.ToInt32(value);
        }

        public void SetWizQuestMode(object value)
        {
            setting11 = Convert.ToInt32(value);
        }

        public void SetAutoDetectMode(object value)
        {
            setting12 = Convert.ToInt32(value);
        }

        public void SetResetMode(object value)
        {
            setting13 = Convert.ToInt32(value);
        }

        public void SetDefaultSchValue(object value)
        {
            setting14 = Convert.ToInt32(value);
        }

        public void SetDependencyForm(object value)
        {
            setting15 = Convert.ToInt32(value);
        }

        public void SetLueFormNormSize(object value)
        {
            setting16 = Convert.ToInt32(value);
        }

        public void SetOpenCount(object value)
        {
            // Last of the seventeen; GetSetting17 reads this value back.
            setting17 = Convert.ToInt32(value);
        }

        public void JumpMode(int value)
        {
            jumpMode = value;
        }
    }
}
