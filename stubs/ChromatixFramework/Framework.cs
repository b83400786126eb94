// Stand-in for the host program's framework: the module, model and view types that a plug-in derives from.
using System.Windows.Controls;
using System.Windows.Media;
using ChromatixCommon;

namespace ChromatixFramework
{
    public enum ModuleType
    {
        ISP
    }

    public enum ISPBlockID
    {
        CST
    }

    public enum ISPBlockFunction
    {
        None
    }

    public enum ViewType
    {
        Parameter
    }

    public interface IChromatixModule
    {
    }

    public interface ISessionService
    {
    }

    public class ChromatixModel
    {
        private IChromatixModule m_Module = null;

        public ChromatixModel()
        {
        }

        public IChromatixModule Module
        {
            get { return m_Module; }
            set { m_Module = value; }
        }
    }

    public class ViewInfo
    {
        protected string m_Name;
        protected string m_DisplayName;
        protected ViewType m_ViewType;
        protected ImageSource m_Icon;
        protected bool m_Callback;
        protected bool m_RequiresAECStats;
        protected string m_Html;
        protected bool m_Visible;

        public ViewInfo(string name, string displayName, ViewType viewType, ImageSource icon, bool callback, bool requiresAECStats, string html, bool visible)
        {
            m_Name = name;
            m_DisplayName = displayName;
            m_ViewType = viewType;
            m_Icon = icon;
            m_Callback = callback;
            m_RequiresAECStats = requiresAECStats;
            m_Html = html;
            m_Visible = visible;
        }
    }

    public class ISPBlockModule : IChromatixModule
    {
        protected ModuleType m_ModuleType;
        protected string m_FileName;
        protected string m_Name;
        protected ISPBlockID m_BlockID;
        protected ISPBlockFunction m_BlockFunction;
        protected ImageDataFormat m_InputFormat;
        protected ImageDataFormat m_OutputFormat;
        protected bool m_Configurable;
        protected bool m_Enablable;
        protected bool m_Linear;
        protected ChromatixModel m_Model;
        protected ViewInfo[] m_Views;
        protected string m_DisplayName;
        private int m_InputBpp = 0;
        private int m_OutputBpp = 0;
        private int m_CallbackMask = 0;
        private Parameter m_ModuleParameter = null;
        private ushort m_Major = 0;
        private ushort m_Minor = 0;
        private ushort m_Patch = 0;

        public void Setup(ModuleType moduleType, string fileName, string name, ISPBlockID blockID, ISPBlockFunction blockFunction,
                          ImageDataFormat inputFormat, ImageDataFormat outputFormat, bool configurable, bool enablable, bool linear,
                          ChromatixModel model, ViewInfo[] views, string displayName)
        {
            m_ModuleType = moduleType;
            m_FileName = fileName;
            m_Name = name;
            m_BlockID = blockID;
            m_BlockFunction = blockFunction;
            m_InputFormat = inputFormat;
            m_OutputFormat = outputFormat;
            m_Configurable = configurable;
            m_Enablable = enablable;
            m_Linear = linear;
            m_Model = model;
            m_Views = views;
            m_DisplayName = displayName;
            model.Module = this;
        }

        public ChromatixModel Model
        {
            get { return m_Model; }
        }

        public int InputBpp
        {
            get { return m_InputBpp; }
            set { m_InputBpp = value; }
        }

        public int OutputBpp
        {
            get { return m_OutputBpp; }
            set { m_OutputBpp = value; }
        }

        public int CallbackMask
        {
            get { return m_CallbackMask; }
            set { m_CallbackMask = value; }
        }

        public Parameter ModuleParameter
        {
            get { return m_ModuleParameter; }
            set { m_ModuleParameter = value; }
        }

        public void SetVersion(ushort major, ushort minor, ushort patch)
        {
            m_Major = major;
            m_Minor = minor;
            m_Patch = patch;
        }

        public ushort GetMajorVersion()
        {
            return m_Major;
        }

        public ushort GetMinorVersion()
        {
            return m_Minor;
        }

        public ushort GetPatchVersion()
        {
            return m_Patch;
        }

        public virtual ChromatixView OnGetView(int index)
        {
            return null;
        }
    }

    public class ChromatixView : UserControl
    {
        private ChromatixModel m_Model = null;
        private IChromatixModule m_Module = null;

        public ChromatixModel Model
        {
            get { return m_Model; }
            set { m_Model = value; }
        }

        public IChromatixModule Module
        {
            get { return m_Module; }
            set { m_Module = value; }
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnSessionChanged(ISessionService session)
        {
        }

        public virtual void OnTriggerChanged(Parameter trigger)
        {
        }
    }

    /// <summary>
    /// Shows each parameter with its children as a tree, a parameter's value beside its name.
    /// </summary>
    public class ParameterTreeDataGrid : TreeView
    {
        private Parameter[] m_Parameters = null;

        public Parameter[] Parameters
        {
            get { return m_Parameters; }
            set
            {
                m_Parameters = value;
                Items.Clear();
                foreach (Parameter p in value)
                {
                    Items.Add(CreateItem(p));
                }
            }
        }

        private static TreeViewItem CreateItem(Parameter p)
        {
            TreeViewItem item = new TreeViewItem();
            item.Header = p.Name + "  " + p.Value;
            item.IsExpanded = true;
            foreach (Parameter child in p.Children)
            {
                item.Items.Add(CreateItem(child));
            }
            return item;
        }
    }
}
