// Stand-in for the host program's framework: the host's log, and the host's start, which loads a
// plug-in, reads its module parameter file and shows the plug-in's view beside its trigger regions.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using ChromatixCommon;

namespace ChromatixFramework
{
    public class ChromatixMain
    {
        public static void Log(string message)
        {
            Console.WriteLine(message);
        }

        /// <summary>
        /// args[0] is the plug-in's dll, args[1] its module parameter file.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Assembly plugin = Assembly.LoadFrom(args[0]);
            Type entryPointType = Array.Find(plugin.GetTypes(), t => t.Name == "EntryPoint");
            object entryPoint = Activator.CreateInstance(entryPointType);
            ISPBlockModule module = (ISPBlockModule)entryPointType.GetMethod("GetModule").Invoke(entryPoint, null);

            XElement root = XElement.Load(args[1]);
            module.SetVersion(ushort.Parse(root.Attribute("major").Value), ushort.Parse(root.Attribute("minor").Value), ushort.Parse(root.Attribute("patch").Value));
            module.ModuleParameter = ReadParameter(root, null);
            module.ModuleParameter.CoreParameter = module.ModuleParameter.Children.Find(c => c.Name == "core");

            ChromatixView view = module.OnGetView(0);
            view.Model = module.Model;
            view.Module = module;
            view.OnCreate();

            // The trigger regions beside the view: a pick is handed to the view when it asked for
            // the callback (bit 1 of CallbackMask).
            ListBox regions = new ListBox();
            regions.DisplayMemberPath = "Name";
            regions.ItemsSource = module.ModuleParameter.CoreParameter.Children;
            regions.SelectionChanged += (sender, e) =>
            {
                if ((module.CallbackMask & 1) != 0)
                {
                    view.OnTriggerChanged((Parameter)regions.SelectedItem);
                }
            };
            DockPanel panel = new DockPanel();
            panel.Children.Add(regions);
            panel.Children.Add(view);

            Application application = new Application();
            Window window = new Window();
            window.Content = panel;
            application.Run(window);
        }

        /// <summary>
        /// An element is a parameter of its name: its text is its value, its child elements are its
        /// children, and its path is the element names from the root joined by '/'.
        /// </summary>
        private static Parameter ReadParameter(XElement element, string parentPath)
        {
            Parameter p = new Parameter();
            p.Name = element.Name.LocalName;
            p.Path = parentPath == null ? p.Name : parentPath + "/" + p.Name;
            p.Value = element.HasElements ? "" : element.Value.Trim();
            foreach (XElement child in element.Elements())
            {
                p.Children.Add(ReadParameter(child, p.Path));
            }
            return p;
        }
    }
}
