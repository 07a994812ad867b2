/*
 * Starts the program after loading the language ID from the application configuration.
 */
using System;
using System.Windows.Forms;

using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Configuration;

namespace SollaTra.Tool.AllotCansColor
{
    static class Program
    {
        /// <summary>
        /// 色浆分配程序入口: 语言取 Config\Application.xml 的 General/Application/Language
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            ApplicationConfig appConfig = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
            appConfig.GetGeneralConfig();
            // Set before AllotCansColor is constructed; unlike Help, a failure to read the
            // configuration here is not caught and ends startup.
            ConfigurationMain.LanguageID = appConfig.General_App_Language;
            Application.Run(new AllotCansColor());
        }
    }
}
