/*
 * Record for one parameter path: holds the last trigger parameter received, the path, an optional
 * ParameterBase and the data window opened for it. SetCurrentTriggerParameter stores the parameter
 * and logs the module version numbers. CSTData creates these records and decides which one is
 * current.
 */
namespace CST
{
    public class RegionData
    {
        protected ParameterBase m_ParameterBase = null;
        private ChromatixCommon.Parameter m_RegionParameter;
        private string m_RegionPath = null;
        private System.Windows.Window m_DataWindow = null;

        public RegionData()
        {
        }

        ~RegionData()
        {
            m_DataWindow = null;
        }

        /// <summary>
        /// A null parameter is ignored and nothing is logged; otherwise the stored parameter is
        /// replaced on every call, even for the same path.
        /// </summary>
        public void SetCurrentTriggerParameter(ChromatixCommon.Parameter p, int nMajor, int nMinor, int Patch)
        {
            if (p != null)
            {
                m_RegionParameter = p;

                if (nMajor == 1 && nMinor == 5)
                {
                }

                if (nMajor == 1 && nMinor == 6)
                {
                }

                ChromatixFramework.ChromatixMain.Log(string.Format("module version info, {0} = {1}, {2} = {3}, {4} = {5}", "nMajor", nMajor, "nMinjor", nMinor, "Patch", Patch));
            }
        }

        public ParameterBase ParameterBase
        {
            get { return m_ParameterBase; }
            set { m_ParameterBase = value; }
        }

        public ChromatixCommon.Parameter RegionParameter
        {
            get { return m_RegionParameter; }
            set { m_RegionParameter = value; }
        }

        public string RegionPath
        {
            get { return m_RegionPath; }
            set { m_RegionPath = value; }
        }

        /// <summary>
        /// Stays null until the view's button opens a window for this region.
        /// </summary>
        public System.Windows.Window DataWindow
        {
            get { return m_DataWindow; }
            set { m_DataWindow = value; }
        }
    }
}
