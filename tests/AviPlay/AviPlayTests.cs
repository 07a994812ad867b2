/*
 * Drives an AviPlayControl on a small form made on the shared UI thread, writing tiny AVI clips to
 * one temp path and checking loading, seeking, playback, a failed load, transparency and an RLE8
 * delta frame by reading screen pixels under the control. The constructor shows the form and pumps
 * messages. Each test body runs through Ui.Run, writes a clip with Write, sets FileName and calls
 * LoadFile before seeking or playing. Screen pumps again before it copies one pixel. Dispose
 * closes the form on the UI thread and deletes the clip, so every test reuses the same path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AviPlay;
using Xunit;

namespace SollaTra.Tests
{
    /// <summary>AviPlayControl (002) playing small AVI clips the tests write, on a shown form.</summary>
    public class AviPlayTests : IDisposable
    {
        Form form;
        AviPlayControl avi;
        /// <summary>
        /// One fixed file shared by all tests; the assembly disables test parallelization, so two
        /// tests never write it at the same time.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "aviplaytest.avi");

        public AviPlayTests()
        {
            // Form and control are made inside Ui.Run so their handles belong to the UI thread
            // that every later test body also runs on.
            Ui.Run(() =>
            {
                // A manual start at the screen origin keeps the control on screen for
                // CopyFromScreen. Yellow is what Screen must report outside the 8x8 picture and
                // where transparent pixels let the back colour through.
                form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(120, 80) };
                avi = new AviPlayControl { Location = new Point(10, 10), Size = new Size(40, 30), BackColor = Color.Yellow };
                form.Controls.Add(avi);
                form.Show();
                // Lets the form paint once before any test reads pixels.
                Pump(200);
            });
        }

        public void Dispose()
        {
            // The form must be disposed on the thread that owns its handle.
            Ui.Run(form.Dispose);
            File.Delete(file);
        }

        /// <summary>
        /// Test bodies hold the UI thread, so paint and playback messages only run while this spins
        /// DoEvents for about ms milliseconds, with 10 ms sleeps between passes.
        /// </summary>
        static void Pump(int ms)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        Color Screen(int x, int y)
        {
            // Pumping first lets pending repaints reach the screen before the pixel is copied.
            Pump(150);
            using (Bitmap b = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(b))
                    g.CopyFromScreen(avi.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
                // Setting the alpha byte to 0xFF makes the result compare equal to an opaque
                // Color's ToArgb whatever alpha the capture leaves.
                return Color.FromArgb(b.GetPixel(0, 0).ToArgb() | unchecked((int)0xFF000000));
            }
        }

        /// <summary>RIFF AVI, one video stream of 10 frames a second; frames are the raw chunk bytes.</summary>
        void Write(int width, int height, short bits, int compression, int[] palette, params byte[][] frames)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(file), Encoding.ASCII))
            {
                // The strl list holds 4 for its tag, 64 for strh (8-byte header plus 56), 48 for
                // strf (8 plus a 40-byte BITMAPINFOHEADER) and 4 per palette entry. movi starts at
                // 4 for its tag, and each frame adds an 8-byte header, its data and a pad byte
                // when odd. Four 192-byte frames give movi = 4 + 4 * 200 = 804.
                int strl = 4 + 64 + 48 + palette.Length * 4, movi = 4;
                foreach (byte[] f in frames) movi += 8 + f.Length + (f.Length & 1);
                // The RIFF size counts "AVI " (4), the hdrl LIST header (8), "hdrl" (4), avih
                // (64), the strl LIST header (8), strl, the movi LIST header (8) and movi.
                w.Write("RIFF".ToCharArray()); w.Write(4 + 8 + 4 + 64 + 8 + strl + 8 + movi); w.Write("AVI LIST".ToCharArray());
                w.Write(4 + 64 + 8 + strl); w.Write("hdrlavih".ToCharArray()); w.Write(56);
                // The fourteen avih ints are 100000 microseconds per frame, three zeros, the total
                // frame count, zero initial frames, one stream, a zero buffer size, width, height
                // and four reserved zeros: 56 bytes.
                foreach (int v in new[] { 100000, 0, 0, 0, frames.Length, 0, 1, 0, width, height, 0, 0, 0, 0 }) w.Write(v);
                w.Write("LIST".ToCharArray()); w.Write(strl); w.Write("strlstrh".ToCharArray()); w.Write(56); w.Write("vids".ToCharArray());
                // After "vids", strh holds the handler, flags and priority/language (zero), zero
                // initial frames, scale 1 and rate 10 (10 frames a second), start 0, length in
                // frames, buffer size 0, quality -1, sample size 0 and an 8-byte zero frame
                // rectangle.
                foreach (int v in new[] { 0, 0, 0, 0, 1, 10, 0, frames.Length, 0, -1, 0, 0, 0 }) w.Write(v);
                w.Write("strf".ToCharArray()); w.Write(40 + palette.Length * 4);
                // A BITMAPINFOHEADER with a positive height, so the rows are stored bottom-up.
                foreach (int v in new[] { 40, width, height }) w.Write(v);
                w.Write((short)1); w.Write(bits);
                // Compression 0 is uncompressed and 1 is RLE8. The used-colour count is the
                // palette length.
                foreach (int v in new[] { compression, 0, 0, 0, palette.Length, 0 }) w.Write(v);
                // Each int is written little-endian, so 0xFF0000 becomes the RGBQUAD bytes 00 00
                // FF 00, which is red.
                foreach (int c in palette) w.Write(c);
                w.Write("LIST".ToCharArray()); w.Write(movi); w.Write("movi".ToCharArray());
                foreach (byte[] f in frames)
                {
                    // "00db" marks an uncompressed frame of stream 0 and "00dc" a compressed one.
                    w.Write((compression == 0 ? "00db" : "00dc").ToCharArray()); w.Write(f.Length); w.Write(f);
                    // RIFF chunks are padded to an even length. The pad is not counted in the
                    // chunk size, but it was counted in movi.
                    if ((f.Length & 1) == 1) w.Write((byte)0);
                }
            }
        }

        /// <summary>8x8 24-bit frame, left half one colour, right half another.</summary>
        static byte[] Frame(Color left, Color right)
        {
            byte[] f = new byte[8 * 8 * 3];
            for (int i = 0; i < 64; i++)
            {
                // Columns 0 to 3 of each 8-pixel row take the left colour. Every row is the same,
                // so bottom-up order does not matter.
                Color c = i % 8 < 4 ? left : right;
                // 24-bit DIB pixels are stored blue, green, red.
                f[i * 3] = c.B; f[i * 3 + 1] = c.G; f[i * 3 + 2] = c.R;
            }
            return f;
        }

        void WriteFourColours()
        {
            // Frame n is solid in the nth colour: red, lime, blue, white.
            Write(8, 8, 24, 0, new int[0], Frame(Color.Red, Color.Red), Frame(Color.Lime, Color.Lime), Frame(Color.Blue, Color.Blue), Frame(Color.White, Color.White));
            avi.FileName = file;
        }

        [Fact]
        public void LoadCountsFramesAndSeekShowsThatFrame()
        {
            Ui.Run(() =>
            {
                WriteFourColours();
                Assert.True(avi.LoadFile());
                Assert.Equal(4, avi.FrameCount);
                avi.AVISeek(2);
                Assert.Equal(2, avi.CurrentFrame);
                // Frame 2 is blue. The test expects the 8x8 picture at the control's top-left,
                // unscaled, so (20, 20) in the 40x30 control shows the yellow back colour.
                Assert.Equal(Color.Blue.ToArgb(), Screen(3, 3).ToArgb());
                Assert.Equal(Color.Yellow.ToArgb(), Screen(20, 20).ToArgb());
            });
        }

        [Fact]
        public void PlayAdvancesFramesAndStopHoldsThem()
        {
            Ui.Run(() =>
            {
                WriteFourColours();
                avi.LoadFile();
                Assert.True(avi.AVIPlay());
                // Waits at most 40 x 50 ms = 2 s for playback to leave frame 0.
                for (int i = 0; i < 40 && avi.CurrentFrame == 0; i++) Pump(50);
                Assert.True(avi.Playing);
                Assert.NotEqual(0, avi.CurrentFrame);
                Assert.True(avi.AVIStop());
                int held = avi.CurrentFrame;
                // 350 ms covers more than three frame periods at 10 frames a second, so a player
                // still running would have moved on.
                Pump(350);
                Assert.False(avi.Playing);
                Assert.Equal(held, avi.CurrentFrame);
                // The frame held after stopping must also be the one on screen.
                Assert.Equal(new[] { Color.Red, Color.Lime, Color.Blue, Color.White }[held].ToArgb(), Screen(3, 3).ToArgb());
            });
        }

        [Fact]
        public void LoadOfFileThatIsNoAviFails()
        {
            Ui.Run(() =>
            {
                // The file has a RIFF header but is not an AVI, so LoadFile must reject it and
                // leave no frames.
                File.WriteAllText(file, "RIFF....WAVEfmt not a clip");
                avi.FileName = file;
                Assert.False(avi.LoadFile());
                Assert.Equal(0, avi.FrameCount);
                // With no clip loaded, playing is refused.
                Assert.False(avi.AVIPlay());
            });
        }

        [Fact]
        public void TransparentColourShowsBackColour()
        {
            Ui.Run(() =>
            {
                Write(8, 8, 24, 0, new int[0], Frame(Color.Magenta, Color.Lime));
                avi.FileName = file;
                avi.LoadFile();
                // TransparentColor takes a Win32 COLORREF, hence ColorTranslator.ToWin32.
                avi.TransparentColor = ColorTranslator.ToWin32(Color.Magenta);
                // Setting the colour alone does not key it out. Transparent is still off, so
                // magenta shows.
                Assert.Equal(Color.Magenta.ToArgb(), Screen(1, 1).ToArgb());
                avi.Transparent = true;
                // Pixel x 1 lies in the magenta half and now shows the yellow back colour, while x
                // 6 in the lime half is unchanged.
                Assert.Equal(Color.Yellow.ToArgb(), Screen(1, 1).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), Screen(6, 1).ToArgb());
            });
        }

        [Fact]
        public void Rle8DeltaFrameDrawsOverPreviousFrame()
        {
            Ui.Run(() =>
            {
                // palette 0 black, 1 red, 2 lime; frame 0 all red; frame 1: move to x2 of the bottom row,
                // run of 2 lime, end of line, 3 literal pixels lime/black/lime on the top row, end of bitmap.
                Write(4, 2, 8, 1, new[] { 0, 0xFF0000, 0x00FF00 },
                    new byte[] { 4, 1, 0, 0, 4, 1, 0, 1 },
                    new byte[] { 0, 2, 2, 0, 2, 2, 0, 0, 0, 3, 2, 0, 2, 0, 0, 1 });
                // RLE8 rows run bottom-up, so each frame's first encoded row is screen row 1.
                // Frame 0 is a run of 4 red, end of line, another run of 4 red, then end of
                // bitmap. In frame 1, the 0 after the three literal pixels pads absolute mode to
                // an even length. Pixels the delta skips keep frame 0's red: x3 of the top row,
                // and x0 and x1 of the bottom row.
                avi.FileName = file;
                Assert.True(avi.LoadFile());
                // Seeking straight to frame 1 still expects frame 0's red underneath, so the
                // control has to apply frame 0 before the delta.
                avi.AVISeek(1);
                Color[] top = { Color.Lime, Color.Black, Color.Lime, Color.Red }, bottom = { Color.Red, Color.Red, Color.Lime, Color.Lime };
                for (int x = 0; x < 4; x++)
                {
                    Assert.Equal(top[x].ToArgb(), Screen(x, 0).ToArgb());
                    Assert.Equal(bottom[x].ToArgb(), Screen(x, 1).ToArgb());
                }
            });
        }
    }
}
