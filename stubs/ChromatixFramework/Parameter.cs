// Stand-in for the host program's framework: its parameter tree and image formats (ChromatixCommon).
using System.Collections.Generic;

namespace ChromatixCommon
{
    public enum ImageDataFormat
    {
        Bayer
    }

    public class Parameter
    {
        private string m_Name = null;
        private string m_Value = null;
        private string m_Path = null;
        private Parameter m_CoreParameter = null;
        private List<Parameter> m_Children = new List<Parameter>();

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public string Path
        {
            get { return m_Path; }
            set { m_Path = value; }
        }

        public Parameter CoreParameter
        {
            get { return m_CoreParameter; }
            set { m_CoreParameter = value; }
        }

        public List<Parameter> Children
        {
            get { return m_Children; }
        }
    }
}
