/*
 * Stores the menu settings as 25 private bools and one int, and exposes each field twice. The
 * first name is a numbered GetOptionNN/SetOptionNN pair or GetValue/SetValue. The second is a
 * named getter and setter that read or write the very same field. Because both names share
 * storage, a value set under one is read back under the other: SetOption05(true) makes
 * GetCompression() return true. Nothing is validated or derived: every setter stores its argument
 * as given, and every field starts as false or 0.
 */
namespace Pelratix.App.BaseClass.Datas
{
    /// <summary>
    /// The menu settings: 25 on/off options and a value (0 to 30, the options panel's range). The
    /// files' GetFindFreq and SetFindFreq are the value; their other named getters and setters are
    /// the options, which the panel's GetOption01-25 and SetOption01-25 number.
    /// </summary>
    public sealed class MenuSettingsData
    {
        /// <summary>
        /// These are the numbered fields. Each starts false, so a new object has every option off
        /// until something sets it.
        /// </summary>
        private bool option01;

        private bool option02;

        private bool option03;

        private bool option04;

        private bool option05;

        private bool option06;

        private bool option07;

        private bool option08;

        private bool option09;

        private bool option10;

        private bool option11;

        private bool option12;

        private bool option13;

        private bool option14;

        private bool option15;

        private bool option16;

        private bool option17;

        private bool option18;

        private bool option19;

        private bool option20;

        private bool option21;

        private bool option22;

        private bool option23;

        private bool option24;

        private bool option25;

        /// <summary>
        /// Backs both GetValue/SetValue and GetFindFreq/SetFindFreq. It starts at 0, and no setter
        /// checks it against a range, so an int such as 31 or -1 is stored unchanged.
        /// </summary>
        private int menuValue;

        /// <summary>
        /// Each numbered pair reads and writes only its own field; no pair touches another option
        /// or menuValue.
        /// </summary>
        public bool GetOption01()
        {
            return option01;
        }

        public void SetOption01(bool value)
        {
            option01 = value;
        }

        public bool GetOption02()
        {
            return option02;
        }

        public void SetOption02(bool value)
        {
            option02 = value;
        }

        public bool GetOption03()
        {
            return option03;
        }

        public void SetOption03(bool value)
        {
            option03 = value;
        }

        public bool GetOption04()
        {
            return option04;
        }

        public void SetOption04(bool value)
        {
            option04 = value;
        }

        public bool GetOption05()
        {
            return option05;
        }

        public void SetOption05(bool value)
        {
            option05 = value;
        }

        public bool GetOption06()
        {
            return option06;
        }

        public void SetOption06(bool value)
        {
            option06 = value;
        }

        public bool GetOption07()
        {
            return option07;
        }

        public void SetOption07(bool value)
        {
            option07 = value;
        }

        public bool GetOption08()
        {
            return option08;
        }

        public void SetOption08(bool value)
        {
            option08 = value;
        }

        public bool GetOption09()
        {
            return option09;
        }

        public void SetOption09(bool value)
        {
            option09 = value;
        }

        public bool GetOption10()
        {
            return option10;
        }

        public void SetOption10(bool value)
        {
            option10 = value;
        }

        public bool GetOption11()
        {
            return option11;
        }

        public void SetOption11(bool value)
        {
            option11 = value;
        }

        public bool GetOption12()
        {
            return option12;
        }

        public void SetOption12(bool value)
        {
            option12 = value;
        }

        public bool GetOption13()
        {
            return option13;
        }

        public void SetOption13(bool value)
        {
            option13 = value;
        }

        public bool GetOption14()
        {
            return option14;
        }

        public void SetOption14(bool value)
        {
            option14 = value;
        }

        public bool GetOption15()
        {
            return option15;
        }

        public void SetOption15(bool value)
        {
            option15 = value;
        }

        public bool GetOption16()
        {
            return option16;
        }

        public void SetOption16(bool value)
        {
            option16 = value;
        }

        public bool GetOption17()
        {
            return option17;
        }

        public void SetOption17(bool value)
        {
            option17 = value;
        }

        public bool GetOption18()
        {
            return option18;
        }

        public void SetOption18(bool value)
        {
            option18 = value;
        }

        public bool GetOption19()
        {
            return option19;
        }

        public void SetOption19(bool value)
        {
            option19 = value;
        }

        public bool GetOption20()
        {
            return option20;
        }

        public void SetOption20(bool value)
        {
            option20 = value;
        }

        public bool GetOption21()
        {
            return option21;
        }

        public void SetOption21(bool value)
        {
            option21 = value;
        }

        public bool GetOption22()
        {
            return option22;
        }

        public void SetOption22(bool value)
        {
            option22 = value;
        }

        public bool GetOption23()
        {
            return option23;
        }

        public void SetOption23(bool value)
        {
            option23 = value;
        }

        public bool GetOption24()
        {
            return option24;
        }

        public void SetOption24(bool value)
        {
            option24 = value;
        }

        public bool GetOption25()
        {
            return option25;
        }

        public void SetOption25(bool value)
        {
            option25 = value;
        }

        /// <summary>
        /// GetValue and SetValue are the numbered-side names for menuValue, the same field that
        /// GetFindFreq and SetFindFreq use.
        /// </summary>
        public int GetValue()
        {
            return menuValue;
        }

        public void SetValue(int value)
        {
            menuValue = value;
        }

        public int GetFindFreq()
        {
            return menuValue;
        }

        /// <summary>
        /// The named getters map onto the numbered fields as follows. GetSquelchOnOff reads
        /// option01. GetBdfFilter, GetBdfAmp and GetBdfAttn read 02 to 04, and GetCompression reads
        /// 05. GetAuxFilter and GetAuxAmp read 06 and 07, and GetOverload reads 08. GetHfdAttn and
        /// GetHfdAmp read 09 and 10, and the Board filter, amp and attn getters read 11 to 13.
        /// GetCompassTop reads 14, GetSplbExtra 15, GetCompassMid and GetCompassBottom 16 and 17,
        /// and GetSplb 18. The remaining getters read 19 to 25 in declaration order.
        /// </summary>
        public bool GetSquelchOnOff()
        {
            return option01;
        }

        public bool GetBdfFilter()
        {
            return option02;
        }

        public bool GetBdfAmp()
        {
            return option03;
        }

        public bool GetBdfAttn()
        {
            return option04;
        }

        public bool GetCompression()
        {
            return option05;
        }

        public bool GetAuxFilter()
        {
            return option06;
        }

        public bool GetAuxAmp()
        {
            return option07;
        }

        public bool GetOverload()
        {
            return option08;
        }

        /// <summary>
        /// The Hfd pair is numbered attn before amp (09, 10), the reverse of the Bdf and Board
        /// groups. A change made by position must not assume the same order in every group.
        /// </summary>
        public bool GetHfdAttn()
        {
            return option09;
        }

        public bool GetHfdAmp()
        {
            return option10;
        }

        public bool GetBoardFilter()
        {
            return option11;
        }

        public bool GetBoardAmp()
        {
            return option12;
        }

        public bool GetBoardAttn()
        {
            return option13;
        }

        public bool GetCompassTop()
        {
            return option14;
        }

        /// <summary>
        /// GetSplbExtra reads option15, which sits between the top and mid compass fields. The Splb
        /// accessors use fields 15, 18 and 25, so names that look related are not adjacent fields.
        /// </summary>
        public bool GetSplbExtra()
        {
            return option15;
        }

        public bool GetCompassMid()
        {
            return option16;
        }

        public bool GetCompassBottom()
        {
            return option17;
        }

        public bool GetSplb()
        {
            return option18;
        }

        public bool GetRecSelect()
        {
            return option19;
        }

        public bool GetLinearExtDischarge()
        {
            return option20;
        }

        public bool GetSimulator()
        {
            return option21;
        }

        public bool GetExternAt2506()
        {
            return option22;
        }

        public bool GetExtAnt()
        {
            return option23;
        }

        public bool GetBypass()
        {
            return option24;
        }

        /// <summary>
        /// GetSplbAmp reads the last field, option25. Nothing here indexes the options by number at
        /// run time, so a 26th option needs its own field and accessors.
        /// </summary>
        public bool GetSplbAmp()
        {
            return option25;
        }

        /// <summary>
        /// The named setters below are in alphabetical order, not field order. Each one writes
        /// exactly the field its same-named getter reads: SetAuxAmp writes option07, which both
        /// GetAuxAmp and GetOption07 return.
        /// </summary>
        public void SetAuxAmp(bool value)
        {
            option07 = value;
        }

        public void SetAuxFilter(bool value)
        {
            option06 = value;
        }

        public void SetBdfAmp(bool value)
        {
            option03 = value;
        }

        public void SetBdfAttn(bool value)
        {
            option04 = value;
        }

        public void SetBdfFilter(bool value)
        {
            option02 = value;
        }

        public void SetBoardAmp(bool value)
        {
            option12 = value;
        }

        public void SetBoardAttn(bool value)
        {
            option13 = value;
        }

        public void SetBoardFilter(bool value)
        {
            option11 = value;
        }

        public void SetBypass(bool value)
        {
            option24 = value;
        }

        public void SetCompassBottom(bool value)
        {
            option17 = value;
        }

        public void SetCompassMid(bool value)
        {
            option16 = value;
        }

        public void SetCompassTop(bool value)
        {
            option14 = value;
        }

        public void SetCompression(bool value)
        {
            option05 = value;
        }

        public void SetExtAnt(bool value)
        {
            option23 = value;
        }

        public void SetExternAt2506(bool value)
        {
            option22 = value;
        }

        /// <summary>
        /// Writes menuValue, the same field SetValue writes, so whichever of the two is called last
        /// wins.
        /// </summary>
        public void SetFindFreq(int value)
        {
            menuValue = value;
        }

        public void SetHfdAmp(bool value)
        {
            option10 = value;
        }

        public void SetHfdAttn(bool value)
        {
            option09 = value;
        }

        public void SetLinearExtDischarge(bool value)
        {
            option20 = value;
        }

        public void SetOverload(bool value)
        {
            option08 = value;
        }

        public void SetRecSelect(bool value)
        {
            option19 = value;
        }

        public void SetSimulator(bool value)
        {
            option21 = value;
        }

        public void SetSplb(bool value)
        {
            option18 = value;
        }

        public void SetSplbAmp(bool value)
        {
            option25 = value;
        }

        public void SetSplbExtra(bool value)
        {
            option15 = value;
        }

        /// <summary>
        /// Writes option01, which SetOption01 also writes and which both GetSquelchOnOff and
        /// GetOption01 read.
        /// </summary>
        public void SetSquelchOnOff(bool value)
        {
            option01 = value;
        }
    }
}
