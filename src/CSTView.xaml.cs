/*
 * Parameter view for the module. On creation and on each session change it takes the framework's
 * model as a CSTModel and calls Init. Each trigger change is forwarded to the model so the
 * matching region becomes current, and the button opens a window listing the module parameter for
 * the current region.
 */
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ChromatixFramework;
using ChromatixCommon;

namespace CST
{
    public partial class CSTView : ChromatixFramework.ChromatixView
    {
        private CST.CSTModel m_Model;

        private List<Window> m_RegionDataWindowList = new List<Window>();

        public CSTView()
            : base()
        {
            InitializeComponent();
        }

        ~CSTView()
        {
        }

        private void Load()
        {
            m_Model = this.Model as CST.CSTModel;

            m_Model.Init();
        }

        public override void OnCreate()
        {
            Load();
        }

        public override void OnSessionChanged(ISessionService session)
        {
            Load();
        }

        /// <summary>
        /// Expects Load to have run first, since m_Model is only set there.
        /// </summary>
        public override void OnTriggerChanged(ChromatixCommon.Parameter trigger)
        {
            m_Model.SetCurrentTriggerParameter(trigger);
        }

        private void buttonRegionData_Click(object sender, RoutedEventArgs e)
        {
            bool isDisposed = true;
            ChromatixFramework.ISPBlockModule module = this.Module as CSTBlock;
            ChromatixCommon.Parameter moduleParameter = module.ModuleParameter;

            // The window is kept on the current RegionData, so each region path gets its own
            // window; the non-public IsDisposed property, read by reflection, tells whether a
            // stored window can be reused.
            if (m_Model.Data.RegionData.DataWindow != null)
            {
                isDisposed = (bool)typeof(Window).GetProperty("IsDisposed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m_Model.Data.RegionData.DataWindow);
            }

            if (m_Model.Data.RegionData.DataWindow == null || isDisposed)
            {
                Window w = new Window();
                m_Model.Data.RegionData.DataWindow = w;

                ParameterTreeDataGrid d = new ParameterTreeDataGrid();
                d.Parameters = new ChromatixCommon.Parameter[] { moduleParameter };

                w.Content = d;

                w.Width = 300;
                w.Height = 600;
                w.Show();
            }

        }
    }
}
