using ParseTCX;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarminFootpodCalibration
{
    /// <summary>
    /// Lists every point of a file or lap, one row a point and one column a property.
    /// </summary>
    public partial class Details : Form
    {
        public Details(List<GarminPoint> points)
        {
            InitializeComponent();

            this.dataGridView1.DataSource = points;
            this.Shown += delegate { this.dataGridView1.AutoResizeColumns(); };
        }
    }
}
