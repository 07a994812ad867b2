/*
 * About box that shows the localized program name and the software version read from the
 * application configuration.
 */
using System;
using System.Windows.Forms;

using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Configuration;

namespace SollaTra.Tool.AllotCansColor
{
    /// <summary>
    /// 关于: 程序名称及 Config\Application.xml 中的软件版本
    /// </summary>
    public partial class Help : Form
    {
        Language Lang = new Language();

        public Help()
        {
            InitializeComponent();

            this.Text = Lang.MuItem41_Text;
            this.lblName.Text = Lang.MuItem2_Text;
            // Any failure while reading the configuration is swallowed, so the label keeps its
            // designer text.
            try
            {
                ApplicationConfig appConfig = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
                appConfig.GetGeneralConfig();
                this.lblVersion.Text = appConfig.General_App_SoftVer;
            }
            catch { }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
