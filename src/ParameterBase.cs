/*
 * Declares what a region helper supplies: bit depth, a table parameter and a region parameter.
 */
using System.Windows.Controls;
using ChromatixCommon;
using ChromatixFramework;

namespace CST
{
    public interface ParameterBase
    {
        int GetBpp();

        Parameter GetTable();

        Parameter GetRegionParameter();
    }
}
