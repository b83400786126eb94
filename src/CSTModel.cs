/*
 * Holds the module's CSTData along with the version numbers and core trigger root that Init reads
 * from the owning CSTBlock. Init has to run before SetCurrentTriggerParameter, or versions 0.0.0
 * are forwarded with each trigger.
 */
using ChromatixFramework;
using ChromatixCommon;

namespace CST
{
    public class CSTModel : ChromatixModel
    {
        private Parameter m_TriggerParameterRoot;
        protected CSTData m_data;
        private ushort m_Major = 0;
        private ushort m_Minor = 0;
        private ushort m_Patch = 0;

        public CSTModel()
            : base()
        {
            m_data = new CST.CSTData();
        }

        ~CSTModel()
        {
            m_data = null;
        }

        public void Init()
        {
            // Module must be a CSTBlock; when its ModuleParameter is null, the versions and
            // trigger root keep their previous values.
            CST.CSTBlock module = this.Module as CST.CSTBlock;//get the module

            Parameter p = module.ModuleParameter;

            if (p != null)
            {
                m_Major = module.GetMajorVersion();
                m_Minor = module.GetMinorVersion();
                m_Patch = module.GetPatchVersion();

                m_TriggerParameterRoot = p.CoreParameter;
            }
        }

        public Parameter TriggerParameterRoot
        {
            get { return m_TriggerParameterRoot; }
            set { m_TriggerParameterRoot = value; }
        }

        /// <summary>
        /// A null trigger is ignored, leaving the current region unchanged.
        /// </summary>
        public void SetCurrentTriggerParameter(Parameter p)
        {
            if (p != null)
            {
                m_data.SetCurrentTriggerParameter(p, m_Major, m_Minor, m_Patch);
            }
        }

        public CSTData Data
        {
            get { return m_data; }
            set { m_data = value; }
        }
    }
}
