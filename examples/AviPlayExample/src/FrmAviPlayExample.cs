/*
 * Writes a test clip to the temp folder at load, hands it to the player with magenta made
 * transparent, and plays it once LoadFile succeeds; the buttons start and stop playback and a
 * timer shows the current frame. The clip writer builds the RIFF layout by hand, computing every
 * chunk size before its bytes are written.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AviPlayExample
{
	/// <summary>
	/// Writes a small uncompressed AVI (a ball crossing a magenta field), loads it into an
	/// AviPlayControl with magenta as the transparent colour, and plays it.
	/// </summary>
	public partial class FrmAviPlayExample : Form
	{
		public FrmAviPlayExample()
		{
			InitializeComponent();
		}

		private void FrmAviPlayExample_Load(object sender, EventArgs e)
		{
			string file = Path.Combine(Path.GetTempPath(), "AviPlayExample.avi");
			WriteClip(file, 64, 48, 24);
			aviPlay.FileName = file;
			aviPlay.TransparentColor = ColorTranslator.ToWin32(Color.Magenta);
			aviPlay.Transparent = true;
			aviPlay.aviShowPoint = new Point(68, 26);
			if(aviPlay.LoadFile())
				aviPlay.AVIPlay();
		}

		private void btnPlay_Click(object sender, EventArgs e)
		{
			aviPlay.AVIPlay();
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			aviPlay.AVIStop();
		}

		private void tmrFrame_Tick(object sender, EventArgs e)
		{
			lblFrame.Text = string.Format("Frame {0} / {1}{2}", aviPlay.CurrentFrame + 1, aviPlay.FrameCount, aviPlay.Playing ? "  playing" : "");
		}

		/// <summary>
		/// RIFF AVI with one 24-bit BI_RGB video stream at 10 frames a second.
		/// </summary>
		private static void WriteClip(string file, int width, int height, int frames)
		{
			// Each 24-bit row is padded to a multiple of four bytes: width 64 gives 192 bytes a
			// row, so a 48-row frame is 9216 bytes.
			int stride = (width * 3 + 3) & ~3, size = stride * height;
			using(BinaryWriter w = new BinaryWriter(File.Create(file), Encoding.ASCII))
			{
				// This is the hdrl payload: its 4-byte type, the avih chunk (8 header bytes plus
				// 56), and the strl list with strh (56) and strf (40); these sums must match the
				// bytes written below.
				int hdrl = 4 + (8 + 56) + (8 + 4 + (8 + 56) + (8 + 40));
				int movi = 4 + frames * (8 + size);
				w.Write("RIFF".ToCharArray()); w.Write(4 + 8 + hdrl + 8 + movi); w.Write("AVI ".ToCharArray());
				w.Write("LIST".ToCharArray()); w.Write(hdrl); w.Write("hdrl".ToCharArray());
				w.Write("avih".ToCharArray()); w.Write(56);
				foreach(int v in new int[] { 100000, size * 10, 0, 0, frames, 0, 1, size, width, height, 0, 0, 0, 0 }) w.Write(v);
				w.Write("LIST".ToCharArray()); w.Write(4 + (8 + 56) + (8 + 40)); w.Write("strl".ToCharArray());
				w.Write("strh".ToCharArray()); w.Write(56); w.Write("vids".ToCharArray()); w.Write(new byte[4]);
				foreach(int v in new int[] { 0, 0, 0, 1, 10, 0, frames, size, -1, 0, 0, width | (height << 16) }) w.Write(v);
				w.Write("strf".ToCharArray()); w.Write(40);
				foreach(int v in new int[] { 40, width, height }) w.Write(v);
				w.Write((short)1); w.Write((short)24);
				foreach(int v in new int[] { 0, size, 0, 0, 0, 0 }) w.Write(v);
				w.Write("LIST".ToCharArray()); w.Write(movi); w.Write("movi".ToCharArray());
				for(int f = 0; f < frames; f++)
				{
					w.Write("00db".ToCharArray()); w.Write(size);
					byte[] pixels = new byte[size];
					// The ball centre moves from x = 8 toward width - 8; with 64 wide and 24
					// frames, frame 12 gives 8 + 576 / 23 = 33 in integer division; frames must
					// exceed 1 or this divides by zero.
					int cx = 8 + f * (width - 16) / (frames - 1), cy = height / 2;
					for(int y = 0; y < height; y++)
						for(int x = 0; x < width; x++)
						{
							bool ball = (x - cx) * (x - cx) + (y - cy) * (y - cy) <= 49;
							int p = y * stride + x * 3;	// B, G, R
							pixels[p] = (byte)(ball ? 0 : 255);
							pixels[p + 1] = (byte)(ball ? 128 + f * 5 : 0);
							pixels[p + 2] = (byte)(ball ? 255 : 255);
						}
					w.Write(pixels);
				}
			}
		}
	}
}
