/*
 * A borderless host window for a pop-up ad. On load it makes its white background transparent and
 * opens a FrmHomeQuestionnaire as an owned window that shows the picture. The host follows that
 * window's move event and sits 30 pixels above it and 55 pixels taller, so its close button and
 * check box frame the picture. It closes when that window asks it to, and closing it with the
 * close button also closes the picture window. The check box writes a setting through
 * SettingConfig on every change.
 */
using WELRITEC.ADService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.AD.Common;
using WELRITEC.BaseLibrary;

namespace WELRITEC.AD
{
    public partial class FrmBox : Form
    {
        private string _dataSourceType;
        private FrmHomeQuestionnaire frmHomeQuestionnaire;
        List<ServiceADInfo> _ADInfoList = new List<ServiceADInfo>();
        List<ADImagesInfo> _ADImagesInfoList = new List<ADImagesInfo>();
        public FrmBox(List<ServiceADInfo> ADInfoList, List<ADImagesInfo> ADImagesInfoList, string dataSourceType)
        {
            InitializeComponent();
            _ADInfoList = ADInfoList;
            _ADImagesInfoList = ADImagesInfoList;
            _dataSourceType = dataSourceType;

        }

        private void picClose_Click(object sender, EventArgs e)
        {
            if (frmHomeQuestionnaire != null)
            {
                frmHomeQuestionnaire.Close();
            }
            this.Close();
        }

        private void FrmBox_Load(object sender, EventArgs e)
        {
            this.Opacity = 1;
            this.BackColor = Color.White;
            // With TransparencyKey equal to BackColor, every white pixel of the form is
            // see-through, so only the close button and check box remain visible.
            this.TransparencyKey = Color.White;
            frmHomeQuestionnaire = new FrmHomeQuestionnaire(_ADInfoList, _ADImagesInfoList, _dataSourceType);
            frmHomeQuestionnaire.frmMoveEvent += new FrmHomeQuestionnaire.frmMove(FrmHomeQuestionnaire_frmMoveEvent);
            frmHomeQuestionnaire.frmCloseEvent += new FrmHomeQuestionnaire.frmClose(FrmHomeQuestionnaire_frmCloseEvent);
            frmHomeQuestionnaire.Show(this);
        }

        private void FrmHomeQuestionnaire_frmCloseEvent()
        {
            this.Close();
        }

        private void FrmHomeQuestionnaire_frmMoveEvent()
        {
            // Example: a picture window at (100, 200) sized 675x403 puts the host at (100, 170)
            // with a size of 675x458.
            Location = new Point(frmHomeQuestionnaire.Location.X, frmHomeQuestionnaire.Location.Y - 30);
            Size = new Size(frmHomeQuestionnaire.Size.Width, frmHomeQuestionnaire.Size.Height + 55);
        }

        private void cbNotShowAgain_CheckedChanged(object sender, EventArgs e)
        {
            if (cbNotShowAgain.Checked)
            {
                SettingConfig.SystemConfigManager().SetAppSettingsIsNotShowQuestionnaire("false");
            }
            else
            {
                SettingConfig.SystemConfigManager().SetAppSettingsIsNotShowQuestionnaire("true");
            }
        }
    }
}
