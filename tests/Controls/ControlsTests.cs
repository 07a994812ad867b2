/*
 * Checks what Barrel, ListViewEx, GlowButton, FrmBaseChild21 and CustomToolStripRenderer draw and
 * how they react to input, all on the shared UI thread. Drawing is read back by rendering a
 * control into a white bitmap and scanning pixels with loose colour tests. Input is delivered by
 * calling the control's protected WndProc or OnMouseUp through reflection with hand-built
 * arguments, then pumping DoEvents so queued work runs. The ListViewEx tests share one three-row
 * list that FillList builds and WithList shows on a throwaway form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SollaTra.Systems.Controls;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>
    /// The controls of SollaTra.Systems.Controls, set up as 014's forms set them, drawn into
    /// bitmaps and driven with window messages on Mono under Xvfb.
    /// </summary>
    public class ControlsTests
    {
        static Bitmap Render(Control c)
        {
            // Clearing to white first gives unpainted areas a known colour that neither Bluish nor
            // Reddish accepts.
            Bitmap bmp = new Bitmap(c.Width, c.Height);
            using (Graphics g = Graphics.FromImage(bmp))
                g.Clear(Color.White);
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        /// <summary>
        /// The 80-point margins tolerate blending at edges. Pure blue (0, 0, 255) passes Bluish,
        /// while Silver (192, 192, 192) passes neither test.
        /// </summary>
        static bool Bluish(Color p) { return p.B > p.R + 80 && p.B > p.G + 80; }
        static bool Reddish(Color p) { return p.R > p.G + 80 && p.R > p.B + 80; }

        static void Send(Control c, int msg, IntPtr wParam, IntPtr lParam)
        {
            // Reading c.Handle creates the window if it has none yet.
            Message m = Message.Create(c.Handle, msg, wParam, lParam);
            object[] args = { m };
            // WndProc takes its Message by ref, so it is looked up with a by-ref parameter type
            // and passed through the args array. The call runs synchronously, bypassing the
            // message queue.
            c.GetType().GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(Message).MakeByRefType() }, null).Invoke(c, args);
        }

        /// <summary>
        /// Packs x into the low 16 bits and y into the high bits, as mouse messages expect: XY(24,
        /// 24) is 0x00180018.
        /// </summary>
        static IntPtr XY(int x, int y) { return (IntPtr)((y << 16) | (x & 0xFFFF)); }

        static void Click(Control c, int x, int y)
        {
            // wParam 1 is MK_LBUTTON, marking the left button as down.
            Send(c, 0x0201, (IntPtr)1, XY(x, y)); // WM_LBUTTONDOWN
            Send(c, 0x0202, IntPtr.Zero, XY(x, y)); // WM_LBUTTONUP
            Application.DoEvents();
        }

        static void Type(Control c, string text)
        {
            // Sends only WM_CHAR for each character, so the character filtering of the control is
            // what sees each one.
            foreach (char ch in text)
                Send(c, 0x0102, (IntPtr)ch, IntPtr.Zero); // WM_CHAR
        }

        static void Key(Control c, Keys key)
        {
            // Sends only the key-down, where Enter and Escape are acted on.
            Send(c, 0x0100, (IntPtr)(int)key, IntPtr.Zero); // WM_KEYDOWN
            Application.DoEvents();
        }

        /// <summary>
        /// The maintenance window's canisters (36 x 240, Border 3): the top of the colorant rises
        /// by equal steps for equal steps of CurFill, and an empty can shows none.
        /// </summary>
        [Fact]
        public void Barrel_FillHeightFollowsCurFillOverMax()
        {
            Ui.Run(() =>
            {
                Barrel tub = new Barrel();
                tub.Height = 240;
                tub.Width = 36;
                tub.Border = 3;
                tub.TextShowStyle = Barrel.ShowStyle.produceReserve;
                tub.ColorBorder = Color.Transparent;
                tub.ColorComponent = Color.Blue;
                tub.MaxComponent = 2000;
                int[] tops = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    // CurFill steps through 500, 1000 and 1500 of MaxComponent 2000.
                    tub.CurFill = 500 * (i + 1);
                    Bitmap bmp = Render(tub);
                    tops[i] = -1;
                    // tops[i] is the first bluish row found scanning down the middle column.
                    for (int y = 0; y < bmp.Height && tops[i] < 0; y++)
                        if (Bluish(bmp.GetPixel(tub.Width / 2, y)))
                            tops[i] = y;
                    // Requiring more than 0 also fails when the colour reaches the very top row.
                    Assert.True(tops[i] > 0, "no colorant drawn at " + tub.CurFill);
                }
                int step1 = tops[0] - tops[1];
                int step2 = tops[1] - tops[2];
                // Each 500 step must raise the top by more than 30 px, and the two steps may
                // differ by 2 px at most for rounding.
                Assert.True(step1 > 30, "step " + step1);
                Assert.InRange(step2, step1 - 2, step1 + 2);

                // At zero fill, no bluish pixel may appear anywhere in the middle column.
                tub.CurFill = 0;
                Bitmap empty = Render(tub);
                for (int y = 0; y < empty.Height; y++)
                    Assert.False(Bluish(empty.GetPixel(tub.Width / 2, y)), "colorant in an empty can at y " + y);
            });
        }

        /// <summary>
        /// The job status colour bars (121 x 20, flat): the coloured part is MaxComponent pixels
        /// long, which ReDrawSingleBar sets to 120 times the dispensed share.
        /// </summary>
        [Fact]
        public void Barrel_FlatBarLengthIsMaxComponent()
        {
            Ui.Run(() =>
            {
                Barrel bar = new Barrel();
                // These two styles give the flat job-status bar rather than a canister.
                bar.BarrelShowStyle = Barrel.ShowStyle.TextNoneScroll;
                bar.TextShowStyle = Barrel.ShowStyle.BarrelNoneText;
                bar.ColorComponent = Color.Red;
                bar.ColorBorder = Color.Gray;
                bar.Height = 20;
                bar.Width = 121;
                foreach (float len in new float[] { 60, 120 })
                {
                    bar.MaxComponent = len;
                    Bitmap bmp = Render(bar);
                    int right = -1;
                    for (int x = 0; x < bmp.Width; x++)
                        if (Reddish(bmp.GetPixel(x, 6)))
                            right = x;
                    // right is the last red column on row 6. It may fall up to 3 px short of
                    // MaxComponent, so for 60 it must be between 57 and 60.
                    Assert.InRange(right, (int)len - 3, (int)len);
                }
            });
        }

        /// <summary>
        /// produceReserve writes the canister text in red once the level is at or below
        /// MinComponent, and in black above WarnComponent.
        /// </summary>
        [Fact]
        public void Barrel_ReserveTextTurnsRedAtMinimum()
        {
            Ui.Run(() =>
            {
                Barrel tub = new Barrel();
                tub.Size = new Size(36, 240);
                tub.Border = 3;
                tub.TextShowStyle = Barrel.ShowStyle.produceReserve;
                tub.ColorComponent = Color.Silver;
                tub.TextComponent = "W1  White  (0.75L)";
                tub.MaxComponent = 2000;
                tub.MinComponent = 250;
                // MinComponent 250 is below WarnComponent 300, so 1000 is above both and 250 sits
                // exactly at the minimum.
                tub.WarnComponent = 300;
                // Counts every reddish pixel. The silver colorant never counts, so only red text
                // adds to it.
                Func<int> redPixels = () =>
                {
                    Bitmap bmp = Render(tub);
                    int n = 0;
                    for (int x = 0; x < bmp.Width; x++)
                        for (int y = 0; y < bmp.Height; y++)
                            if (Reddish(bmp.GetPixel(x, y)))
                                n++;
                    return n;
                };
                tub.CurFill = 1000;
                Assert.Equal(0, redPixels());
                tub.CurFill = 250;
                // At the minimum, the text must turn red, which gives well over 20 red pixels.
                Assert.True(redPixels() > 20);
            });
        }

        /// <summary>Runs act on the UI thread with the filled list shown on a form.</summary>
        static void WithList(Action<Form, ListViewEx> act)
        {
            Ui.Run(() =>
            {
                // The using block disposes the form, and the list with it, after act.
                using (Form form = new Form())
                {
                    form.ClientSize = new Size(400, 260);
                    ListViewEx lv = FillList(form);
                    form.Show();
                    Application.DoEvents();
                    act(form, lv);
                }
            });
        }

        static ListViewEx FillList(Form form)
        {
            ListViewEx lv = new ListViewEx();
            lv.Location = new Point(10, 40);
            lv.Size = new Size(380, 200);
            lv.GridLines = true;
            lv.FullRowSelect = true;
            // Scrolling is off; the three rows fit in the 200 px height.
            lv.Scrollable = false;
            lv.DecimalSelected = ".";
            lv.Precision = 3;
            foreach (string h in new[] { "ID", "Name", "Add", "Current", "Max" })
                lv.Columns.Add(h, 70, HorizontalAlignment.Center);
            form.Controls.Add(lv);
            lv.IndexDraw = 1;
            lv.AddSubItem = true;
            // The tests expect column 2 (Add) editable in rows 0 and 1 after this call, and column
            // 3 not.
            lv.AddEditableCell(-1, 2);
            for (int i = 0; i < 3; i++)
            {
                ListViewItem item = new ListViewItem("0" + (i + 1));
                item.SubItems.Add("Colorant");
                item.SubItems.Add("0");
                item.SubItems.Add("100.00");
                item.SubItems.Add("2000");
                item.BackColor = Color.Navy;
                lv.Items.Add(item);
            }
            return lv;
        }

        static TextBox VisibleEditor(Control host)
        {
            // The edit box is looked for directly under host. Null means no box is open.
            foreach (Control c in host.Controls)
                if (c is TextBox && c.Visible)
                    return (TextBox)c;
            return null;
        }

        static void ClickCell(ListViewEx lv, int row, int col)
        {
            Rectangle r = lv.Items[row].Bounds;
            // The centre of column col is 70 * col + 35 from the row's left: column 2 gives r.Left
            // + 175.
            int x = r.Left + 70 * col + 35;
            MethodInfo up = typeof(ListViewEx).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
            // Only OnMouseUp is called, with the point at the row's vertical middle. No mouse-down
            // is sent.
            up.Invoke(lv, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, r.Top + r.Height / 2, 0) });
            Application.DoEvents();
        }

        /// <summary>
        /// FrmFillAllBarrel's lists: the add-amount column takes a typed number (letters and a
        /// second point refused, Precision 3 decimals); Enter stores it.
        /// </summary>
        [Fact]
        public void ListViewEx_EditableCellTakesTypedValue()
        {
            WithList((form, lv) =>
            {
                ClickCell(lv, 1, 2);
                TextBox editor = VisibleEditor(form);
                Assert.NotNull(editor);
                // The digits 1 and 2 are taken, "a" is refused, the point is taken, then 3. The
                // second point is refused, 4 and 5 are taken, and 6 and 7 would exceed Precision
                // 3, giving 12.345.
                Type(editor, "12a.3.4567");
                Key(editor, Keys.Enter);
                Assert.Equal("12.345", lv.Items[1].SubItems[2].Text);
                // Enter must also close the box.
                Assert.Null(VisibleEditor(form));
            });
        }

        /// <summary>
        /// Cells not registered with AddEditableCell open no box, and Escape drops what was typed.
        /// </summary>
        [Fact]
        public void ListViewEx_OtherColumnsStayReadOnlyAndEscapeDrops()
        {
            WithList((form, lv) =>
            {
                // Column 3 was not registered, so a click there opens no box.
                ClickCell(lv, 0, 3);
                Assert.Null(VisibleEditor(form));

                ClickCell(lv, 0, 2);
                TextBox editor = VisibleEditor(form);
                Assert.NotNull(editor);
                Type(editor, "55");
                Key(editor, Keys.Escape);
                // Escape discards "55" and the cell keeps its 0.
                Assert.Equal("0", lv.Items[0].SubItems[2].Text);
            });
        }

        /// <summary>
        /// The job status suspend button (48 x 48, 40 x 40 image in the middle, no text): a click
        /// raises Click, and the image is painted in the centre.
        /// </summary>
        [Fact]
        public void GlowButton_ClickAndCentredImage()
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    // A magenta image makes its pixels easy to tell from the button face.
                    Bitmap img = new Bitmap(40, 40);
                    using (Graphics g = Graphics.FromImage(img))
                        g.Clear(Color.Magenta);
                    GlowButton btn = new GlowButton();
                    btn.BackColor = Color.Transparent;
                    btn.ButtonText = null;
                    btn.CornerRadius = 6;
                    btn.Image = img;
                    btn.ImageAlign = ContentAlignment.MiddleCenter;
                    btn.ImageMargin = 6;
                    btn.ImageSize = new Size(40, 40);
                    btn.Size = new Size(48, 48);
                    int clicks = 0;
                    btn.Click += delegate { clicks++; };
                    form.Controls.Add(btn);
                    form.Show();
                    Application.DoEvents();

                    // The click lands at the button's centre, on the image.
                    Click(btn, 24, 24);
                    Assert.Equal(1, clicks);
                    Color centre = Render(btn).GetPixel(24, 24);
                    // Loose limits allow for glow or blending over the image while still requiring
                    // magenta.
                    Assert.True(centre.R > 200 && centre.G < 80 && centre.B > 200, centre.ToString());
                }
            });
        }

        /// <summary>
        /// The skinned title bar: the close box at the right end closes the form; with CloseBox
        /// off (FrmHint) the same click leaves it open.
        /// </summary>
        [Fact]
        public void FrmBaseChild_CloseBoxClosesOnlyWhenShown()
        {
            Ui.Run(() =>
            {
                foreach (bool closeBox in new[] { true, false })
                {
                    FrmBaseChild21 form = new FrmBaseChild21();
                    form.ClientSize = new Size(446, 172);
                    form.CloseBox = closeBox;
                    bool closed = false;
                    form.FormClosed += delegate { closed = true; };
                    form.Show();
                    Application.DoEvents();
                    // The point 20 px from the right edge and 16 px down falls on the skinned
                    // title bar's close box. The form must close exactly when CloseBox is on.
                    Click(form, form.ClientSize.Width - 20, 16);
                    Assert.Equal(closeBox, closed);
                    // Disposing the form each pass also gets rid of the one left open when
                    // CloseBox is off.
                    form.Dispose();
                }
            });
        }

        /// <summary>
        /// AllotCansColor's renderer with ArrowDirection Left draws arrows with the point on the left.
        /// </summary>
        [Fact]
        public void CustomToolStripRenderer_ArrowPointsLeft()
        {
            Ui.Run(() =>
            {
                CustomToolStripRenderer render = new CustomToolStripRenderer();
                render.IsDrawBlend = true;
                render.ArrowDirection = CustomToolStripRenderer.State.Left;
                Bitmap bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // The event asks for a right arrow, but the renderer's own ArrowDirection Left
                    // is expected to decide the drawing.
                    render.DrawArrow(new ToolStripArrowRenderEventArgs(g, null, new Rectangle(0, 0, 16, 16), Color.Black, ArrowDirection.Right));
                }
                int first = -1, last = -1;
                int[] height = new int[16];
                // Counts dark pixels per column and records the first and last column that have
                // any.
                for (int x = 0; x < 16; x++)
                    for (int y = 0; y < 16; y++)
                        if (bmp.GetPixel(x, y).R < 128)
                        {
                            height[x]++;
                            if (first < 0) first = x;
                            last = x;
                        }
                Assert.True(first >= 0);
                // A left-pointing arrow has its narrow tip in the first column and its wide base
                // in the last, so the first column must hold fewer dark pixels.
                Assert.True(height[first] < height[last], "tip column " + height[first] + ", base column " + height[last]);
            });
        }
    }
}
