/*
 * Describes the Color Space Transform module to the framework. The constructor builds a CSTModel
 * and a single parameter view description. It then hands both to Setup as an ISP block with Bayer
 * input and output at 10 bits per pixel. EntryPoint.GetModule gives the framework a fresh
 * CSTBlock, and OnGetView later builds the matching CSTView on demand.
 */
using System.Windows.Media;

namespace CST
{
    public class CSTBlock : ChromatixFramework.ISPBlockModule
    {
        public CSTBlock()
        {
            string fileName = "CST";
            string name = "CST";
            string displayName = "Color Space Transform";
            ChromatixFramework.ChromatixModel model = new CST.CSTModel();
            string viewName = "CST";
            string viewDisplayName = "CST";
            ChromatixFramework.ViewType viewType = ChromatixFramework.ViewType.Parameter;
            string html = "CST.html";
            ImageSource icon = null;
            bool callback = true;
            bool requiresAECStats = false;

            // Only one view is described, so index 0 is the only index OnGetView answers.
            ChromatixFramework.ViewInfo[] viewinfo = new ChromatixFramework.ViewInfo[1];
            viewinfo[0] = new ChromatixFramework.ViewInfo(viewName, viewDisplayName, viewType, icon, callback, requiresAECStats, html, true);

            this.Setup(ChromatixFramework.ModuleType.ISP,
                   fileName,
                   name,
                   ChromatixFramework.ISPBlockID.CST,
                   ChromatixFramework.ISPBlockFunction.None,
                   ChromatixCommon.ImageDataFormat.Bayer,      // input format
                   ChromatixCommon.ImageDataFormat.Bayer,      // output format
                   false,                                      // configurable?
                   false,                                      // enabable?
                   true,                                       // linear?
                   model, // model
                   viewinfo,
                   displayName);
            // Set after Setup, these fix both sides of the block at 10 bits per pixel.
            this.InputBpp = 10;
            this.OutputBpp = 10;
        }

        ~CSTBlock()
        {
        }

        public override ChromatixFramework.ChromatixView OnGetView(int index)
        {
            CSTView view = null;
            // Any index other than 0 returns null; for index 0 a new view is built on every call
            // and CallbackMask is set to 1.
            if (index == 0)
            {
                view = new CST.CSTView();
                CallbackMask = 1;
            }
            return view;
        }
    }

    public class EntryPoint
    {
        public EntryPoint()
        {
        }

        public ChromatixFramework.IChromatixModule GetModule()
        {
            return new CST.CSTBlock();
        }
    }
}
