/*
 * Shows per-component colorant volume totals read from an XML log, over a day range, a month or a
 * year. Load builds the ColorantLog from a path one folder above the startup folder and fills the
 * year lists. Each search filters the log's DataTable by date, then for each component that
 * manageFrm lists it sums the volumes of matching rows, rounds to two decimals and hands the
 * result to ListViewChange. manageFrm must be assigned through ManageFrmShow before a search or
 * ListViewInit runs, because all of them call it. The list is owner-drawn, and the color column is
 * painted as a swatch decoded from each component's packed RGB value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;

using SollaTra.Systems.Controls;
using SollaTra.Systems.Configuration;
using SollaTra.Systems.PublicManager;
using SollaTra.Systems.Log;

namespace SollaTra.SysFrm
{
    public partial class FrmColorantLog : FrmBaseChild21
    {
        /// <summary>
        /// Supplies the component list for every search and for ListViewInit; stays null until
        /// ManageFrmShow is set.
        /// </summary>
        private ManageFrm manageFrm = null;

        /// <summary>
        /// The leading backslashes act as path separators when the two fields are appended to a
        /// folder; for example, a startup folder of C:\App\bin gives C:\App\Log\ColorantLog.xml.
        /// </summary>
        private string LogPath = @"\Log";
        private readonly string ColorantLogPath = @"\ColorantLog.xml";

        /// <summary>
        /// Created in Load; all three searches read their DataTable from it.
        /// </summary>
        private ColorantLog colorantLog = null;

        public FrmColorantLog()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            // Runs after InitializeComponent so the designer's controls already exist when the
            // configured font is applied to them.
            InitFonts();
        }

        /// <summary>
        /// 初始化字体
        /// </summary>
        private void InitFonts()
        {
            // Any failure while reading the configuration is swallowed, which leaves the designer
            // fonts in place.
            try
            {
                ApplicationConfig ac = new ApplicationConfig(ConfigurationMain.ApplicationSetPath);
                ac.GetGeneralConfig();

                Publics.SetFontToControl(this, ac.General_App_FontName);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Write-only; the owner must set it before the form searches, including the SearchD that
        /// Shown triggers.
        /// </summary>
        public ManageFrm ManageFrmShow
        {
            set { this.manageFrm = value; }
        }

        private void FrmColorantLog_Load(object sender, EventArgs e)
        {
            // Directory.GetParent moves one level up from the startup folder, so the Log folder
            // sits beside the application folder rather than inside it.
            string LogFilePath = Directory.GetParent(Application.StartupPath).FullName + LogPath + ColorantLogPath;
            colorantLog = new ColorantLog(LogFilePath);

            Int32 iYear;
            Int32 j;

            DateTime d = DateTime.Now;
            iYear = d.Year;

            this.cBYearM.Items.Clear();
            this.cBYearY.Items.Clear();
            // Replaces the designer's fixed years with the current year and the nine before it,
            // stored as Int32 items; for 2024 the list runs 2024 down to 2015.
            for (j = 0; j < 10; j++)
            {
                this.cBYearM.Items.Add(iYear - j);
                this.cBYearY.Items.Add(iYear - j);
            }

            // Text is set instead of a selection, and the search handlers read these values back
            // by parsing Text.
            this.cBYearM.Text = iYear.ToString();
            this.cBYearY.Text = iYear.ToString();
            this.cBMonthM.Text = DateTime.Now.Month.ToString();
        }

        /// <summary>
        /// Packs the channels as 0x00BBGGRR, red in the low byte; for example (226, 236, 245)
        /// becomes 0xF5ECE2.
        /// </summary>
        private static int RGB(Color c)
        {
            return (c.R | (c.G << 8) | (c.B << 16));
        }
        private static int RGB(int r, int g, int b)
        {
            return (r | (g << 8) | (b << 16));
        }
        /// <summary>
        /// Reverses the packing and ignores any bits above the low 24; 0xF5ECE2 gives back R=226,
        /// G=236, B=245 at full alpha.
        /// </summary>
        private static Color RGB(int rgb)
        {
            return Color.FromArgb(0xFF & rgb, (0xFF00 & rgb) >> 8, (0xFF0000 & rgb) >> 16);
        }

        /// <summary>
        /// Rebuilds every row from the given list, with cells in header order: ID, code, name,
        /// color value and volume. If a ComponentRGB does not parse as an int, the message box
        /// shows the error and the rows added before it stay in the list.
        /// </summary>
        private void ListViewChange(List<ComponentAttribute> componentList)
        {
            try
            {
                lVComponent.Items.Clear();

                for (int i = 0; i < componentList.Count; i++)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = componentList[i].ComponentIndex.ToString();

                    ListViewItem.ListViewSubItem subItem;
                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = componentList[i].ComponentCode.ToString();
                    lvItem.SubItems.Add(subItem);

                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = componentList[i].ComponentName.ToString();
                    lvItem.SubItems.Add(subItem);

                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = componentList[i].ComponentRGB.ToString();
                    // The decoded color is stored as the cell's BackColor; lVComponent_DrawSubItem
                    // paints that color for column 3 instead of the text.
                    subItem.BackColor = RGB(int.Parse(componentList[i].ComponentRGB.ToString()));
                    lvItem.SubItems.Add(subItem);

                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = componentList[i].ComponentVolume.ToString();
                    lvItem.SubItems.Add(subItem);

                    lVComponent.Items.Add(lvItem);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Fills the same five cells as ListViewChange, taken straight from manageFrm, with every
        /// volume shown as "0" because no log data is read.
        /// </summary>
        public void ListViewInit()
        {
            try
            {
                lVComponent.Items.Clear();

                List<ComponentAttribute> componentList = new List<ComponentAttribute>();
                manageFrm.GetComponentList(ref componentList);

                for (int i = 0; i < componentList.Count; i++)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = componentList[i].ComponentIndex.ToString();

                    ListViewItem.ListViewSubItem subItem;
                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = componentList[i].ComponentCode.ToString();
                    lvItem.SubItems.Add(subItem);

                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = componentList[i].ComponentName.ToString();
                    lvItem.SubItems.Add(subItem);

                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = componentList[i].ComponentRGB.ToString();
                    subItem.BackColor = RGB(int.Parse(componentList[i].ComponentRGB.ToString()));
                    lvItem.SubItems.Add(subItem);

                    subItem = new ListViewItem.ListViewSubItem();
                    subItem.Text = "0";
                    lvItem.SubItems.Add(subItem);

                    lVComponent.Items.Add(lvItem);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 初始化Header
        /// </summary>
        public void ListViewColumnHeader()
        {
            // The order of these columns must match the order of the sub-items, because the
            // drawing handler treats column index 3 as the color swatch. The sixth, untitled
            // column gets no cell text.
            this.lVComponent.Columns.Clear();

            ColumnHeader colHeader = new ColumnHeader();
            colHeader.Text = "ID";
            colHeader.Width = 30;
            this.lVComponent.Columns.Add(colHeader);

            colHeader = new ColumnHeader();
            colHeader.Text = "Component Code";
            colHeader.Width = 120;
            this.lVComponent.Columns.Add(colHeader);

            colHeader = new ColumnHeader();
            colHeader.Text = "Component Name";
            colHeader.Width = 120;
            this.lVComponent.Columns.Add(colHeader);

            colHeader = new ColumnHeader();
            colHeader.Text = "ComPonent Color";
            colHeader.Width = 120;
            this.lVComponent.Columns.Add(colHeader);

            colHeader = new ColumnHeader();
            colHeader.Text = "ComPonent volume";
            colHeader.Width = 120;
            this.lVComponent.Columns.Add(colHeader);

            colHeader = new ColumnHeader();
            colHeader.Text = "";
            colHeader.Width = 165;
            this.lVComponent.Columns.Add(colHeader);
        }

        private void btnSearchD_Click(object sender, EventArgs e)
        {
            SearchD();
        }

        private void SearchD()
        {
            // Both dates are formatted yyyy-MM-dd, and both ends of the range are inclusive (>=
            // and <=).
            string strFilter = "date >= '" + dTP1.Value.ToString("yyyy-MM-dd") + "' and " + " date <= '" + dTP2.Value.ToString("yyyy-MM-dd") + "'";
            DataTable dt = colorantLog.GetDataTable();
            // With no table, the method returns and the list keeps its current contents.
            if (dt == null)
            {
                return;
            }
            DataView dvs = dt.DefaultView;
            dvs.RowFilter = strFilter;

            List<ComponentAttribute> tmpComAttr = new List<ComponentAttribute>();
            List<ComponentAttribute> resultComAttr = new List<ComponentAttribute>();

            manageFrm.GetComponentList(ref tmpComAttr);
            DataTable ss = dvs.ToTable();

            for (int i = 0; i < tmpComAttr.Count; i++)
            {
                // default() starts each component's volume at zero, so a component with no
                // matching log rows is shown with volume 0.
                ComponentAttribute tmp = default(ComponentAttribute);

                tmp.ComponentIndex = tmpComAttr[i].ComponentIndex;
                tmp.ComponentCode = tmpComAttr[i].ComponentCode;
                tmp.ComponentDensity = tmpComAttr[i].ComponentDensity;
                tmp.ComponentName = tmpComAttr[i].ComponentName;
                tmp.ComponentPriority = tmpComAttr[i].ComponentPriority;
                tmp.ComponentRGB = tmpComAttr[i].ComponentRGB;

                for (int j = 0; j < ss.Rows.Count; j++)
                {
                    // Column 1 of the filtered table is compared with the component code and
                    // column 2 is added as the volume. For example, rows (A, 1.234) and (A, 2.5)
                    // give 3.734 for code A.
                    if (ss.Rows[j][1].ToString() == tmpComAttr[i].ComponentCode)
                    {
                        tmp.ComponentVolume += Double.Parse(ss.Rows[j][2].ToString());
                    }
                }
                // Rounding happens once, after the sum, so 3.734 is shown as 3.73.
                tmp.ComponentVolume = Math.Round(tmp.ComponentVolume, 2);
                resultComAttr.Add(tmp);
            }

            this.ListViewChange(resultComAttr);
        }

        private void btnSearchM_Click(object sender, EventArgs e)
        {
            DateTime dYear = new DateTime();
            DateTime dMonth = new DateTime();

            // new DateTime() is 0001-01-01, so adding year-1 years gives January 1 of the chosen
            // year. dMonth starts from that same date.
            dYear = dYear.AddYears(int.Parse(this.cBYearM.Text.ToString()) - 1);
            dMonth = dYear;

            dYear = dYear.AddMonths(int.Parse(this.cBMonthM.Text.ToString()) - 1);
            // dYear becomes the first day of the chosen month and dMonth the first day of the next
            // month. For 2024 and 3 that is 2024-03-01 to 2024-04-01, and month 12 rolls over to
            // 2025-01-01. A combo text that is not an integer throws FormatException here.
            dMonth = dMonth.AddMonths(int.Parse(this.cBMonthM.Text.ToString()));

            // The upper bound uses <, so only days inside the chosen month match.
            string strFilter = "date >= '" + dYear.ToString("yyyy-MM-dd") + "' and " + " date < '" + dMonth.ToString("yyyy-MM-dd") + "'";
            DataTable dt = colorantLog.GetDataTable();
            if (dt == null)
            {
                return;
            }
            DataView dvs = dt.DefaultView;
            dvs.RowFilter = strFilter;

            List<ComponentAttribute> tmpComAttr = new List<ComponentAttribute>();
            List<ComponentAttribute> resultComAttr = new List<ComponentAttribute>();

            manageFrm.GetComponentList(ref tmpComAttr);
            DataTable ss = dvs.ToTable();

            for (int i = 0; i < tmpComAttr.Count; i++)
            {
                ComponentAttribute tmp = default(ComponentAttribute);

                tmp.ComponentIndex = tmpComAttr[i].ComponentIndex;
                tmp.ComponentCode = tmpComAttr[i].ComponentCode;
                tmp.ComponentDensity = tmpComAttr[i].ComponentDensity;
                tmp.ComponentName = tmpComAttr[i].ComponentName;
                tmp.ComponentPriority = tmpComAttr[i].ComponentPriority;
                tmp.ComponentRGB = tmpComAttr[i].ComponentRGB;

                for (int j = 0; j < ss.Rows.Count; j++)
                {
                    if (ss.Rows[j][1].ToString() == tmpComAttr[i].ComponentCode)
                    {
                        tmp.ComponentVolume += Double.Parse(ss.Rows[j][2].ToString());
                    }
                }
                tmp.ComponentVolume = Math.Round(tmp.ComponentVolume, 2);
                resultComAttr.Add(tmp);
            }

            this.ListViewChange(resultComAttr);
        }

        private void btnSearchY_Click(object sender, EventArgs e)
        {
            DateTime dYear = new DateTime();
            DateTime dMonth = new DateTime();

            // dYear is January 1 of the chosen year, and dMonth, counted up from 0001-01-01 by the
            // full year number, is January 1 of the next year. For 2024 this gives the range
            // [2024-01-01, 2025-01-01).
            dYear = dYear.AddYears(int.Parse(this.cBYearY.Text.ToString()) - 1);
            dMonth = dMonth.AddYears(int.Parse(this.cBYearY.Text.ToString()));

            string strFilter = "date >= '" + dYear.ToString("yyyy-MM-dd") + "' and " + " date < '" + dMonth.ToString("yyyy-MM-dd") + "'";
            DataTable dt = colorantLog.GetDataTable();
            if (dt == null)
            {
                return;
            }
            DataView dvs = dt.DefaultView;
            dvs.RowFilter = strFilter;

            List<ComponentAttribute> tmpComAttr = new List<ComponentAttribute>();
            List<ComponentAttribute> resultComAttr = new List<ComponentAttribute>();

            manageFrm.GetComponentList(ref tmpComAttr);
            DataTable ss = dvs.ToTable();

            for (int i = 0; i < tmpComAttr.Count; i++)
            {
                ComponentAttribute tmp = default(ComponentAttribute);

                tmp.ComponentIndex = tmpComAttr[i].ComponentIndex;
                tmp.ComponentCode = tmpComAttr[i].ComponentCode;
                tmp.ComponentDensity = tmpComAttr[i].ComponentDensity;
                tmp.ComponentName = tmpComAttr[i].ComponentName;
                tmp.ComponentPriority = tmpComAttr[i].ComponentPriority;
                tmp.ComponentRGB = tmpComAttr[i].ComponentRGB;

                for (int j = 0; j < ss.Rows.Count; j++)
                {
                    if (ss.Rows[j][1].ToString() == tmpComAttr[i].ComponentCode)
                    {
                        tmp.ComponentVolume += Double.Parse(ss.Rows[j][2].ToString());
                    }
                }
                tmp.ComponentVolume = Math.Round(tmp.ComponentVolume, 2);
                resultComAttr.Add(tmp);
            }

            this.ListViewChange(resultComAttr);
        }

        private void lVComponent_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Left-aligned headers keep the StringFormat default, near alignment; only center and
            // right are mapped.
            using (StringFormat sf = new StringFormat())
            {
                switch (e.Header.TextAlign)
                {
                    case HorizontalAlignment.Center:
                        sf.Alignment = StringAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                        sf.Alignment = StringAlignment.Far;
                        break;
                }

                // The swatch is inset 1 pixel by the first rectangle and 2 more by the path, so it
                // leaves 3 pixels top and bottom. The width is clamped to at least 1 so a
                // collapsed column still yields a valid rectangle.
                if (e.ColumnIndex == 3)
                {
                    Rectangle rect = new Rectangle(
                        e.Bounds.X,
                        e.Bounds.Y + 1,
                        e.Bounds.Width > 0 ? e.Bounds.Width : 1,
                        e.Bounds.Height - 2 > 0 ? e.Bounds.Height - 2 : 1);

                    GraphicsPath path = new GraphicsPath();
                    path.AddRectangle(new Rectangle(rect.X, rect.Y + 2, rect.Width, rect.Height - 4));

                    using (SolidBrush brush = new SolidBrush(e.SubItem.BackColor))
                        e.Graphics.FillPath(brush, path);
                }
                else
                {
                    // Every other cell is drawn in black with the form's Font inside the cell
                    // bounds, without the control's default rendering.
                    e.Graphics.DrawString(e.SubItem.Text, Font, Brushes.Black, e.Bounds, sf);
                }
            }
        }

        private void lVComponent_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            using (SolidBrush hatch = new SolidBrush(Color.Gray))
            {
                // The light blue fill (226, 236, 245) is mostly covered by the gray rectangle
                // drawn next, which leaves a 1-pixel light border around each header.
                e.Graphics.FillRectangle(
                    new SolidBrush(RGB(RGB(226, 236, 245))),
                    e.Bounds);

                Rectangle rect = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1,
                    e.Bounds.Width - 2, e.Bounds.Height - 2);

                e.Graphics.FillRectangle(hatch, rect);
            }

            using (var sf = new StringFormat())
            {
                try
                {
                    switch (e.Header.TextAlign)
                    {
                        case HorizontalAlignment.Center:
                            sf.Alignment = StringAlignment.Center;
                            break;
                        case HorizontalAlignment.Right:
                            sf.Alignment = StringAlignment.Far;
                            break;
                    }

                    // Header text uses a fixed 9-point font named in code, not the configured
                    // application font that InitFonts applies.
                    using (var font = new Font("新宋体", 9f, System.Drawing.FontStyle.Regular))
                    {
                        // A zero-width column gets its background but no text.
                        if (e.Header.Width == 0)
                        {
                            return;
                        }
                        // The text is drawn 4 pixels lower than the header top.
                        Rectangle rectText = new Rectangle(e.Bounds.Left, e.Bounds.Top + 4, e.Bounds.Width, e.Bounds.Height);
                        e.Graphics.DrawString(
                            e.Header.Text, font, Brushes.Black,
                            rectText, sf);
                    }
                }
                finally
                {
                    if (sf != null)
                        sf.Dispose();
                }
            }
        }

        //当FrmColorantLog被NON状态break弹出时需要SearchD，FrmColorantLog_Shown事件可以达到该效果
        private void FrmColorantLog_Shown(object sender, EventArgs e)
        {
            // The date pickers still hold their initial values at this point, so the first display
            // shows totals for that date range.
            SearchD();
        }
    }
}
