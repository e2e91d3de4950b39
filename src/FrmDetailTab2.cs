using System.Collections.Generic;

namespace Obsalin.Shared.Report
{
    /// <summary>
    /// The detail tab that lists the leads found so far.
    /// </summary>
    public class FrmDetailTab2 : DataGrid<Lead>
    {
        public void LoadResult(List<Lead> results)
        {
            DataSource = null;
            DataSource = results;
        }
    }
}
