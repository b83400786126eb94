/*
 * Keeps one RegionData per parameter path and tracks which one is current. A trigger parameter is
 * routed by its Path: an existing entry is looked up, or a new one is created and added to the
 * list. That entry becomes current before the parameter and version numbers are passed on to it.
 */
using System.Collections.Generic;
using ChromatixCommon;

namespace CST
{
    public class CSTData : System.ComponentModel.INotifyPropertyChanged
    {
        protected RegionData m_RegionData = null;
        protected List<RegionData> m_RegionDataList;

        public CSTData()
        {
            // The initial current region has no path and is not in the list, so RegionData is
            // non-null before any trigger arrives.
            m_RegionData = new RegionData();
            m_RegionDataList = new List<RegionData>();
        }

        ~CSTData()
        {
            for (int i = 0; i < m_RegionDataList.Count; i++)
            {
                m_RegionDataList[i] = null;
            }
            m_RegionDataList = null;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        public void SetCurrentTriggerParameter(ChromatixCommon.Parameter p, int nMajor, int nMinor, int Patch)
        {
            if (p != null)
            {
                RegionData rd = GetRegionData(p.Path);
                if (rd == null)
                {
                    rd = CreateRegionData(p.Path);
                    if (rd == null)
                    {
                        return;
                    }
                }
                m_RegionData = rd;
                m_RegionData.SetCurrentTriggerParameter(p, nMajor, nMinor, Patch);
            }
        }

        /// <summary>
        /// Also makes the returned entry current, whether it was found or newly added; calling this
        /// twice with the same path adds just one entry.
        /// </summary>
        public RegionData CreateRegionData(string RegionPath)
        {
            m_RegionData = GetRegionData(RegionPath);
            if (m_RegionData == null)
            {
                m_RegionData = new RegionData();
                m_RegionData.RegionPath = RegionPath;
                m_RegionDataList.Add(m_RegionData);
            }
            return m_RegionData;
        }


        /// <summary>
        /// Linear search returning the first entry whose path equals RegionPath by ordinal string
        /// comparison, or null when none matches.
        /// </summary>
        public RegionData GetRegionData(string RegionPath)
        {
            if (m_RegionDataList != null)
                foreach (RegionData item in m_RegionDataList)
                {
                    if (item.RegionPath == RegionPath)
                    {
                        return item;
                    }
                }
            return null;
        }

        public RegionData RegionData
        {
            get { return m_RegionData; }
            set { m_RegionData = value; }
        }
    }
}
