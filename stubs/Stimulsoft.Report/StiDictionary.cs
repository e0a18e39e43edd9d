// Stand-in for Stimulsoft Reports, which no registry here serves: the report's data sources, by name.
using System.Collections.Generic;
using System.Data;

namespace Stimulsoft.Report
{
    public class StiDictionary
    {
        private readonly Dictionary<string, DataTable> data;

        internal StiDictionary(Dictionary<string, DataTable> data)
        {
            this.data = data;
        }

        internal HashSet<string> DataSources { get; } = new HashSet<string>();

        public void Clear()
        {
            DataSources.Clear();
        }

        public void Synchronize()
        {
            DataSources.UnionWith(data.Keys);
        }
    }
}
