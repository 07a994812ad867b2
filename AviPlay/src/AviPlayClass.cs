/*
 * Plays an AVI clip in a window without any video codec: Load reads the whole file, walks its RIFF
 * chunks to the first video stream, and Decode turns each of that stream's frames into an ARGB
 * array kept in m_Frames. AVIPlay starts a WinForms timer whose interval comes from the stream
 * rate, and each tick advances m_CurrentFrame, wrapping to 0, and repaints. Draw is the single
 * output path, called by ticks, seeks, WM_PAINT and the display property setters, and composes
 * background colour, picture and frame before copying the result to the window.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AviPlay
{
	/// <summary>
	/// Plays a silent AVI clip (uncompressed 8/16/24/32-bit or RLE8 frames, the kind of clip an
	/// animation control plays) into a window: the file's RIFF structure is read in managed code,
	/// every frame is decoded on Load, and the current frame is drawn at aviShowPoint on the
	/// background colour / picture. A timer advances the frames while playing.
	/// </summary>
	public class AviPlayClass : IDisposable
	{
		private const int WM_DESTROY = 0x0002;
		private const int WM_PAINT = 0x000F;
		private const int BI_RGB = 0;
		private const int BI_RLE8 = 1;

		private Control m_Window;						// 播放窗口；
		private Timer m_Timer;							// 播放定时器；
		private ArrayList m_Frames = new ArrayList();	// 解码后的帧 (int[] ARGB，自上而下)；
		private int m_Width;
		private int m_Height;
		private int m_CurrentFrame;
		private string m_FileName = "";
		private int m_BackColor = ColorTranslator.ToWin32(SystemColors.Control);
		private int m_TransparentColor;
		private bool m_Transparent;
		private Bitmap m_Picture;
		private Point m_ShowPoint = new Point(0, 0);

		public AviPlayClass(int hWnd)
		{
			// Control.FromHandle yields null when the handle belongs to no Windows Forms control;
			// Draw then returns at once, so nothing is shown though loading and playing still run.
			m_Window = Control.FromHandle(new IntPtr(hWnd));
			m_Timer = new Timer();
			m_Timer.Tick += new EventHandler(Timer_Tick);
		}

		public void Dispose()
		{
			// Unload stops the timer before the timer itself is disposed.
			Unload();
			m_Timer.Dispose();
		}

		/// <summary>
		/// Messages of the window: after the window has painted itself the current frame is drawn
		/// over it; a destroyed window stops the timer.
		/// </summary>
		public void WndProc(ref Message m)
		{
			// Stopping the timer on WM_DESTROY keeps ticks from drawing into a window being
			// destroyed.
			if(m.Msg == WM_PAINT)
				Draw();
			else if(m.Msg == WM_DESTROY)
				m_Timer.Enabled = false;
		}

		#region 属性
		public bool IsLoaded
		{
			get	{	return m_Frames.Count > 0;	}
		}

		public bool IsPlaying
		{
			get	{	return m_Timer.Enabled;	}
		}

		public int CurrentFrame
		{
			get	{	return m_CurrentFrame;	}
		}

		public int FrameCount
		{
			get	{	return m_Frames.Count;	}
		}

		public string FileName
		{
			get	{	return m_FileName;	}
			set	{	m_FileName = value;	}
		}

		/// <summary>Win32 colour value (0x00BBGGRR).</summary>
		public int BackColor
		{
			get	{	return m_BackColor;	}
			set	{	m_BackColor = value;	Draw();	}
		}

		public Bitmap Picture
		{
			get	{	return m_Picture;	}
			set	{	m_Picture = value;	}
		}

		/// <summary>Win32 colour value (0x00BBGGRR) of the frame pixels left undrawn when Transparent.</summary>
		public int TransparentColor
		{
			get	{	return m_TransparentColor;	}
			set	{	m_TransparentColor = value;	Draw();	}
		}

		public bool Transparent
		{
			get	{	return m_Transparent;	}
			set	{	m_Transparent = value;	Draw();	}
		}

		public Point aviShowPoint
		{
			get	{	return m_ShowPoint;	}
			set	{	m_ShowPoint = value;	Draw();	}
		}
		#endregion

		#region 装载/卸载
		/// <summary>
		/// Reads FileName; false when it is missing, no AVI, or holds no video stream this player decodes.
		/// </summary>
		public bool Load()
		{
			Unload();
			try
			{
				byte[] data = File.ReadAllBytes(m_FileName);
				if(data.Length < 12 || FourCC(data, 0) != "RIFF" || FourCC(data, 8) != "AVI ")
					return false;
				// The RIFF size counts from byte 8, so the file ends at 8 + size; the smaller of
				// that and the real length bounds every search, e.g. a header size of 1000 in a
				// 900-byte file gives end 900.
				int end = Math.Min(data.Length, 8 + BitConverter.ToInt32(data, 4));
				// Adding 12 to hdrl and movi later skips the 8-byte LIST header and the 4-byte
				// list type.
				int hdrl = FindList(data, 12, end, "hdrl");
				int movi = FindList(data, 12, end, "movi");
				if(hdrl < 0 || movi < 0)
					return false;
				// 找视频流：strl 中 strh 的 fccType 为 "vids"；
				int avih = FindChunk(data, hdrl + 12, ChunkEnd(data, hdrl), "avih");
				// stream counts the strl lists passed before the video one; avih + 8 holds the
				// main header's microseconds per frame, kept when the stream header gives no rate.
				int stream = 0, strf = -1, usPerFrame = avih >= 0 ? BitConverter.ToInt32(data, avih + 8) : 0;
				for(int strl = FindList(data, hdrl + 12, ChunkEnd(data, hdrl), "strl"); strl >= 0;
					strl = FindList(data, ChunkEnd(data, strl), ChunkEnd(data, hdrl), "strl"), stream++)
				{
					int strh = FindChunk(data, strl + 12, ChunkEnd(data, strl), "strh");
					if(strh >= 0 && FourCC(data, strh + 8) == "vids")
					{
						strf = FindChunk(data, strl + 12, ChunkEnd(data, strl), "strf");
						// dwScale and dwRate sit at offsets 20 and 24 of the stream header; frames
						// per second is rate / scale, so scale 1 and rate 15 give 66666
						// microseconds.
						int scale = BitConverter.ToInt32(data, strh + 8 + 20), rate = BitConverter.ToInt32(data, strh + 8 + 24);
						if(scale > 0 && rate > 0)
							usPerFrame = (int)(1000000L * scale / rate);
						break;
					}
				}
				if(strf < 0)
					return false;
				// The stream index becomes the two-digit chunk prefix, e.g. the first strl gives
				// "00", so only "00db" and "00dc" chunks are decoded.
				if(!Decode(data, strf + 8, movi + 12, Math.Min(data.Length, ChunkEnd(data, movi)), stream.ToString("00")))
				{
					m_Frames.Clear();
					return false;
				}
				// 66666 microseconds gives a 66 ms interval; under 1 ms per frame, or no rate at
				// all, falls back to 100 ms.
				m_Timer.Interval = usPerFrame >= 1000 ? usPerFrame / 1000 : 100;
				m_CurrentFrame = 0;
				// Frame 0 is shown at once, without starting playback.
				Draw();
				return true;
			}
			catch(Exception)
			{
				// Any exception, such as a missing file or a chunk size pointing past the array,
				// makes Load report false with no frames kept.
				m_Frames.Clear();
				return false;
			}
		}

		public void Unload()
		{
			m_Timer.Enabled = false;
			m_Frames.Clear();
			m_CurrentFrame = 0;
			// With no frames IsLoaded is false, so Draw shows only background and picture.
			m_Width = m_Height = 0;
		}

		/// <summary>
		/// Decodes every "##db"/"##dc" chunk of the stream in the movi list (also inside "rec " lists).
		/// An empty chunk repeats the previous frame; RLE8 frames draw over the previous one.
		/// </summary>
		private bool Decode(byte[] data, int bih, int pos, int end, string stream)
		{
			// Offsets follow BITMAPINFOHEADER: width at 4, height at 8, bit count at 14,
			// compression at 16, colours used at 32; the palette starts biSize bytes in.
			int biSize = BitConverter.ToInt32(data, bih);
			m_Width = BitConverter.ToInt32(data, bih + 4);
			int height = BitConverter.ToInt32(data, bih + 8);
			int bits = BitConverter.ToInt16(data, bih + 14);
			int compression = BitConverter.ToInt32(data, bih + 16);
			int clrUsed = BitConverter.ToInt32(data, bih + 32);
			// A positive height means rows are stored bottom-up; each decoded row is flipped so
			// m_Frames stays top-down.
			bool bottomUp = height > 0;
			m_Height = Math.Abs(height);
			if(m_Width <= 0 || m_Height == 0)
				return false;
			if(!(compression == BI_RGB && (bits == 8 || bits == 16 || bits == 24 || bits == 32)) && !(compression == BI_RLE8 && bits == 8))
				return false;
			int[] palette = new int[256];
			// Palette entries are stored as blue, green, red, reserved; clrUsed 0 means all 256
			// entries, and entries past the data stay 0.
			if(bits == 8)
				for(int i = 0; i < (clrUsed > 0 ? Math.Min(clrUsed, 256) : 256) && bih + biSize + i * 4 + 3 < data.Length; i++)
					palette[i] = unchecked((int)0xFF000000) | (data[bih + biSize + i * 4 + 2] << 16) | (data[bih + biSize + i * 4 + 1] << 8) | data[bih + biSize + i * 4];

			byte[] index = new byte[m_Width * m_Height];	// RLE8 的当前画面 (调色板索引，自下而上)；
			// last starts all zero, so an empty first chunk adds a fully transparent black frame.
			int[] last = new int[m_Width * m_Height];
			// Rows are padded to 4 bytes: width 10 at 24 bits needs 30 bytes, giving a stride of
			// 32.
			int stride = ((m_Width * bits + 31) / 32) * 4;
			// Stack of end offsets of the "rec " lists currently entered, innermost last.
			ArrayList lists = new ArrayList();
			while(pos + 8 <= end)
			{
				string id = FourCC(data, pos);
				int size = BitConverter.ToInt32(data, pos + 4);
				if(id == "LIST" && FourCC(data, pos + 8) == "rec ")
				{
					// Entering the list only skips its 12-byte header, so its chunks are read in
					// order by this same loop.
					lists.Add(ChunkEnd(data, pos));
					pos += 12;
					continue;
				}
				if(id.StartsWith(stream) && (id.EndsWith("db") || id.EndsWith("dc")))
				{
					int p = pos + 8;
					if(size > 0)
					{
						int[] frame = new int[m_Width * m_Height];
						if(compression == BI_RLE8)
						{
							// index persists across frames, so an RLE8 frame changes only the
							// pixels its runs touch.
							DecodeRle8(data, p, Math.Min(end, p + size), index);
							for(int y = 0; y < m_Height; y++)
								for(int x = 0; x < m_Width; x++)
									frame[(bottomUp ? m_Height - 1 - y : y) * m_Width + x] = palette[index[y * m_Width + x]];
						}
						else
						{
							for(int y = 0; y < m_Height; y++)
							{
								int row = p + y * stride, dst = (bottomUp ? m_Height - 1 - y : y) * m_Width;
								for(int x = 0; x < m_Width; x++)
								{
									if(bits == 8)
										frame[dst + x] = palette[data[row + x]];
									else if(bits == 16)
									{
										int v = BitConverter.ToUInt16(data, row + x * 2);
										// Each 5-bit channel is scaled to 0..255, e.g. 31 gives
										// 255 and 16 gives 131; bit 15 is ignored.
										frame[dst + x] = unchecked((int)0xFF000000) | (((v >> 10) & 31) * 255 / 31 << 16) | (((v >> 5) & 31) * 255 / 31 << 8) | ((v & 31) * 255 / 31);
									}
									else
									{
										// 24 and 32 bits both read blue, green, red from the first
										// three bytes; a 32-bit pixel's fourth byte is dropped and
										// alpha set to 255.
										int b = row + x * (bits / 8);
										frame[dst + x] = unchecked((int)0xFF000000) | (data[b + 2] << 16) | (data[b + 1] << 8) | data[b];
									}
								}
							}
						}
						last = frame;
					}
					// An empty chunk adds the same array again, repeating the frame without
					// copying.
					m_Frames.Add(last);
				}
				// Chunks are padded to even length: size 5 advances 14 bytes.
				pos += 8 + size + (size & 1);
				// 跳出已读完的 "rec " 列表；
				while(lists.Count > 0 && pos >= (int)lists[lists.Count - 1])
				{
					// Moving to the list's end and popping lets nested lists that end together all
					// be left.
					pos = (int)lists[lists.Count - 1];
					lists.RemoveAt(lists.Count - 1);
				}
			}
			// A stream without any matching chunk counts as a failed load.
			return m_Frames.Count > 0;
		}

		/// <summary>
		/// BI_RLE8: (count, index) runs; 0,0 end of line; 0,1 end of bitmap; 0,2,dx,dy move; 0,n n literal bytes (word aligned).
		/// </summary>
		private void DecodeRle8(byte[] data, int p, int end, byte[] index)
		{
			// x and y count columns and rows in stored order; row 0 is the first row in the data.
			int x = 0, y = 0;
			while(p + 1 < end && y < m_Height)
			{
				int count = data[p], value = data[p + 1];
				p += 2;
				if(count > 0)
				{
					// Pixels past the right edge are dropped rather than wrapped to the next row.
					for(int i = 0; i < count; i++, x++)
						if(x < m_Width) index[y * m_Width + x] = (byte)value;
				}
				else if(value == 0)
				{
					x = 0;
					y++;
				}
				else if(value == 1)
					break;
				else if(value == 2)
				{
					// A delta move skips pixels, which keep the previous frame's indices.
					x += data[p];
					y += data[p + 1];
					p += 2;
				}
				else
				{
					for(int i = 0; i < value; i++, x++)
						if(x < m_Width && p + i < end) index[y * m_Width + x] = data[p + i];
					// Literal runs are padded to a 16-bit boundary: 3 bytes advance p by 4.
					p += value + (value & 1);
				}
			}
		}

		private static string FourCC(byte[] data, int pos)
		{
			// Reading past the array throws, which Load catches.
			return System.Text.Encoding.ASCII.GetString(data, pos, 4);
		}

		private static int ChunkEnd(byte[] data, int pos)
		{
			int size = BitConverter.ToInt32(data, pos + 4);
			// The size excludes the 8-byte header, and odd sizes get one pad byte.
			return pos + 8 + size + (size & 1);
		}

		private static int FindChunk(byte[] data, int pos, int end, string id)
		{
			// Walks sibling chunks only, never into lists; -1 when none matches before end.
			for(; pos + 8 <= end; pos = ChunkEnd(data, pos))
				if(FourCC(data, pos) == id)
					return pos;
			return -1;
		}

		private static int FindList(byte[] data, int pos, int end, string type)
		{
			// A candidate needs 12 bytes: the LIST header plus its type.
			for(; pos + 12 <= end; pos = ChunkEnd(data, pos))
				if(FourCC(data, pos) == "LIST" && FourCC(data, pos + 8) == type)
					return pos;
			return -1;
		}
		#endregion

		#region 播放
		public bool AVIPlay()
		{
			if(!IsLoaded)
				return false;
			// Playback resumes from the current frame.
			m_Timer.Enabled = true;
			return true;
		}

		public bool AVIStop()
		{
			m_Timer.Enabled = false;
			return true;
		}

		public void AVISeek(int nFrame)
		{
			// Out-of-range frames are ignored, leaving the current frame unchanged.
			if(nFrame < 0 || nFrame >= m_Frames.Count)
				return;
			m_CurrentFrame = nFrame;
			Draw();
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			// Wraps round, so playback loops: with 5 frames, frame 4 is followed by 0.
			m_CurrentFrame = (m_CurrentFrame + 1) % m_Frames.Count;
			Draw();
		}

		/// <summary>
		/// Draws background colour, picture and the current frame (transparent colour left out) into the window.
		/// </summary>
		private void Draw()
		{
			// A zero-sized client area would make the Bitmap constructor throw, and without a
			// handle there is nothing to draw on.
			if(m_Window == null || !m_Window.IsHandleCreated || m_Window.ClientSize.Width <= 0 || m_Window.ClientSize.Height <= 0)
				return;
			// Everything is composed off-screen first, so the window receives one finished image
			// per Draw.
			using(Bitmap buffer = new Bitmap(m_Window.ClientSize.Width, m_Window.ClientSize.Height))
			{
				using(Graphics g = Graphics.FromImage(buffer))
				{
					g.Clear(ColorTranslator.FromWin32(m_BackColor));
					if(m_Picture != null)
						g.DrawImage(m_Picture, 0, 0, m_Picture.Width, m_Picture.Height);
					if(IsLoaded)
					{
						// The stored frame is cloned so clearing transparent pixels never alters
						// m_Frames.
						int[] pixels = (int[])((int[])m_Frames[m_CurrentFrame]).Clone();
						if(m_Transparent)
						{
							// Only red, green and blue are compared; matching pixels become 0,
							// alpha included, so background and picture show through.
							int key = ColorTranslator.FromWin32(m_TransparentColor).ToArgb() & 0xFFFFFF;
							for(int i = 0; i < pixels.Length; i++)
								if((pixels[i] & 0xFFFFFF) == key) pixels[i] = 0;
						}
						using(Bitmap frame = new Bitmap(m_Width, m_Height, PixelFormat.Format32bppArgb))
						{
							BitmapData bd = frame.LockBits(new Rectangle(0, 0, m_Width, m_Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
							for(int y = 0; y < m_Height; y++)
								Marshal.Copy(pixels, y * m_Width, new IntPtr(bd.Scan0.ToInt64() + (long)y * bd.Stride), m_Width);
							frame.UnlockBits(bd);
							g.DrawImage(frame, m_ShowPoint.X, m_ShowPoint.Y, m_Width, m_Height);
						}
					}
				}
				// CreateGraphics lets ticks and setters draw at once, outside any paint message.
				using(Graphics wg = m_Window.CreateGraphics())
					wg.DrawImageUnscaled(buffer, 0, 0);
			}
		}
		#endregion
	}
}
