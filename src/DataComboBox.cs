using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// A drop-down list of named entries that keeps each entry's URL in Datas.
    /// </summary>
    public class DataComboBox : ComboBox
    {
        public List<DataList> Datas { get; } = new List<DataList>();

        public DataComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DisplayMember = nameof(DataList.Name);
        }

        public void LoadData(IEnumerable<DataList> datas)
        {
            Datas.AddRange(datas);
            DataSource = Datas;
        }
    }
}
