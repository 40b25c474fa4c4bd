using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sky.Tax.Client.SJCX
{
    partial class frmIntegratedQuery
    {
        private void InitializeFilterTable()
        {
            DataGridViewRow dr;

            // Starts the filter grid with exactly three rows, each with a default logic of "and".
            for (int i = 0; i < 3; i++)
            {
                dr = new DataGridViewRow();
                dgFilter.Rows.Add(dr);

                dgFilter.Rows[i].Cells[2].Value = "and";

                // Only the first row can be edited at start; the others are greyed out and
                // read-only.
                if (i >= 1)
                {
                    dgFilter.Rows[i].ReadOnly = true;
                    dgFilter.Rows[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                }

            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
           
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            
        }
    }
}
