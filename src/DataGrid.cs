/*
 * A read-only grid over its own Datas list. AddData and ClearData change that list and then
 * rebind, so rows appear only through these calls or RefreshGrid.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// A grid that shows the rows of its Datas list.
    /// </summary>
    public class DataGrid<T> : DataGridView
    {
        public List<T> Datas { get; } = new List<T>();

        public DataGrid()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
        }

        public void AddData(T data)
        {
            Datas.Add(data);
            RefreshGrid();
        }

        public void ClearData()
        {
            Datas.Clear();
            RefreshGrid();
        }

        /// <summary>
        /// A List raises no change events, so the grid is rebound by clearing DataSource and
        /// setting it again, which makes added or removed rows show.
        /// </summary>
        public void RefreshGrid()
        {
            DataSource = null;
            DataSource = Datas;
        }
    }
}
