/*
 * Borderless loading notice that can close itself. setShowTime must be called before the form
 * loads, because the timer is only armed in the Load handler.
 */
using System;
using System.Windows.Forms;
namespace memberClient
{
    public partial class LoadingForm : Form
    {
        private int _showTime = 0;
        public LoadingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示后经过 seconds 秒自动关闭
        /// </summary>
        public void setShowTime(int seconds)
        {
            _showTime = seconds;
        }

        private void LoadingForm_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.logo_90_90;
            // Zero or less leaves the timer off, so the form stays open until closed elsewhere.
            // For example, 3 gives a 3000 ms interval.
            if (_showTime > 0)
            {
                timerClose.Interval = _showTime * 1000;
                timerClose.Start();
            }
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            timerClose.Stop();
            this.Close();
        }
    }
}
