using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace AviPlay
{
	[Designer(typeof(AviControlDesigner))]			// 设定自定义构件 的设计器；
	[ToolboxItem(true)]								// 使该构件能显示在工具箱中；
	[ToolboxBitmap(typeof(AviPlayControl),"AviControl.bmp")]
	public class AviPlayControl : System.Windows.Forms.Control
	{
		private bool Init_cAv = false;
		private AviPlayClass m_cAV;
		private System.ComponentModel.Container components = null;
		#region	Win32 API声明 

		/// <summary>
		/// win32 API 改变对象样式的参数；
		/// </summary>
		private const int GWL_STYLE	= (-16);
		private const int WS_BORDER = 0x00800000;
		private const int WS_CHILD = 0x40000000;
		private const int WS_DISABLED = 0x08000000;
		private const int WS_VISIBLE = 0x10000000;
		private const int WS_TABSTOP = 0x00100000;
		private const int WS_HSCROLL = 0x00100000;
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLongA")]
		private static extern int SetWindowLong(int hWnd, int nIndex, int dwNewLong);
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLongA")]
		private static extern int GetWindowLong(int hWnd,int nIndex);

		/// <summary>
		/// win32 API 改变对象扩展样式的参数；
		/// </summary>
		private const int GWL_EXSTYLE = (-20);
		private const int WS_EX_TOPMOST = 0x00000008;
		private const int WS_EX_CLIENTEDGE = 0x00000200;
		private const int WS_EX_STATICEDGE = 0x00020000;
		private const uint CW_USEDEFAULT = (uint)0x80000000;
  
		/// <summary>
		/// win32 API 更改 窗体的位置
		/// </summary>
		private const int SWP_FRAMECHANGED = 0x0020; // The frame changed: send WM_NCCALCSIZE
		private const int SWP_NOACTIVATE = 0x0010;   // Don't activate the window
		private const int SWP_NOMOVE = 0x0002;       // Retains the current position (ignores X and Y parameters).
		private const int SWP_NOOWNERZORDER = 0x0200;// Don't do owner Z ordering
		private const int SWP_NOREDRAW = 0x0008;     // Doesn't redraw changes 
		private const int SWP_NOSIZE = 0x0001;       // Retains the current size (ignores the cx and cy parameters).
		private const int SWP_NOZORDER = 0x0004;     // Retains the current Z order (ignores the hWndInsertAfter parameter).
		private const int SWP_SHOWWINDOW = 0x0040;   // Display the window.
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowPos")]
		private static extern int SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

		private const int ZeroInt = 0;

		#endregion

		// 构造器；
		public AviPlayControl()
		{
			// Reading Handle here forces the native window to exist before the player object is
			// built, because the player takes the window handle as a 32-bit int.
			m_cAV = new AviPlayClass(this.Handle.ToInt32());
			// The player keeps the background as a Win32 colour value, so the control's colour is
			// converted here and again in every BackColor set.
			m_cAV.BackColor = System.Drawing.ColorTranslator.ToWin32(base.BackColor);
			this.Init_cAv = true;
			InitializeComponent();
		}
		//
		// 析构器；
		~AviPlayControl()
		{
			// The finalizer disposes the player only when Dispose(bool) has not already
			// released it.
			if(m_cAV != null)
			{
				m_cAV.Dispose();
				m_cAV = null;
			}
		}
		#region WinForm应用程序中的Message方法的实现
		// 重载窗口消息方法当WinForm应用程序接收到消息的时候，
		// 这个方法被呼叫
		protected override void WndProc(ref System.Windows.Forms.Message m) 
		{
			// The base handler runs first so the control's own processing is done before the
			// player sees the same message. Init_cAv stays false until m_cAV is built, so messages
			// sent while the handle is being created in the constructor are not forwarded.
			base.WndProc(ref m);
			if(this.Init_cAv)
				m_cAV.WndProc(ref m);	// 把消息传入控件处理；

		}
		#endregion

		/// <summary>
		/// 装载AVI文件
		/// </summary>
		public bool LoadFile()
		{
			bool boolLoad = m_cAV.Load();		// 装载 AVI文件；
			// Repaint so the background colour shows where the animation is drawn.
			this.Invalidate();					// 以便于显示背景色；
			return boolLoad;
		}

		/// <summary>
		/// 卸载AVI文件
		/// </summary>
		public void UnloadFile()
		{
			m_cAV.Unload();						// 卸载 AVI文件；
			this.Invalidate();					// 以便于显示背景色；
		}

		/// <summary>
		/// 播放AVI文件
		/// </summary>
		public bool AVIPlay()
		{
			// Playing with nothing loaded returns false instead of calling the player.
			if(m_cAV.IsLoaded)					// 如果 文件已经装载；
			{
				return m_cAV.AVIPlay();			// 播放 AVI文件；
			}
			else return false;
		}
		
		/// <summary>
		/// 停止AVI文件
		/// </summary>
		public bool AVIStop()
		{
			// Stopping counts as successful when no file is loaded or nothing is playing, so
			// calling it twice is harmless.
			if(m_cAV.IsLoaded)
			{
				if(m_cAV.IsPlaying)
					return m_cAV.AVIStop();			// 停止播放 AVI文件；
				else return true;
			}
			else return true;
		}

		/// <summary>
		/// 查找AVI文件的帧
		/// </summary>
		/// <param name="nFrame">帧数</param>
		public void AVISeek(int nFrame)
		{
			// A seek with no file loaded is ignored silently.
			if(m_cAV.IsLoaded) 
				m_cAV.AVISeek(nFrame);	// 移动 到当前帧数；
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(m_cAV != null)
				{
					this.Init_cAv = false;
					m_cAV.Dispose();
					m_cAV = null;
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{

		}
		#region 控件的属性和方法重载
		/// <summary>
		/// 重载BackColor属性；
		/// </summary>
		public override System.Drawing.Color BackColor
		{
			get{	return base.BackColor;	}
			set
			{
				base.BackColor = value;
				m_cAV.BackColor = System.Drawing.ColorTranslator.ToWin32(value);
			}
		}

		/// <summary>
		/// 重载图象成员
		/// </summary>
		public override System.Drawing.Image BackgroundImage
		{
			// The image is read from the player, not from the base control, so the base
			// BackgroundImage is never set.
			get	{	return m_cAV.Picture; }
			set
			{
				// A value that is not a Bitmap makes the cast throw, and the empty catch drops it,
				// leaving the previous picture in place with no redraw.
				try
				{
					m_cAV.Picture = (Bitmap)value;
					Invalidate();
				}
				catch {}
			}
		}
		#endregion
		#region 扩展属性和方法
		[Browsable(false), Description("获得/设置 播放avi文件")]
		public bool Playing
		{
			get	{	return m_cAV.IsPlaying;	}
			set
			{
				// Play or stop is called only when the requested state differs from the current
				// one, so setting the same value does nothing.
				if(m_cAV.IsPlaying)
				{
					if (!value)	m_cAV.AVIStop();
				}
				else
				{
					if(value)	m_cAV.AVIPlay();
				}
			}
		}

		[Description("获得当前播放的帧"), Browsable(false)]
		public int CurrentFrame
		{
			get{	return m_cAV.CurrentFrame;	}
		}

		[Description("获得播放的帧总数"), Browsable(false)]
		public int FrameCount
		{
			get{	return m_cAV.FrameCount;	}
		}

		[Description("获得/设置 需要播放的avi文件名(含完整路径)")]
		public string FileName
		{
			get {	return m_cAV.FileName; }
			// Setting the name does not load the file; LoadFile must be called afterwards.
			set {	m_cAV.FileName = value; }
		}

		/// <summary>
		/// This is a raw Win32 colour value, not a System.Drawing.Color.
		/// </summary>
		[Description("获得/设置 背景透明的颜色(win32)") ]
		public int TransparentColor
		{
			get	{	return m_cAV.TransparentColor;	}
			set	{	m_cAV.TransparentColor = value;	}
		}

		[Description("获得/设置 播放的背景是否透明")]
		public bool Transparent
		{
			get	{	return m_cAV.Transparent;	}
			set	{	m_cAV.Transparent = value;	}
		}

		[Description("获得/设置 avi显示的位置(默认是0,0,即左上角)")]
		public Point aviShowPoint
		{
			get	{	return m_cAV.aviShowPoint;	}
			set	{	m_cAV.aviShowPoint = value;	}
		}
		#endregion
	}

	#region 控件设计器
	/// <summary>
	/// 创建一个设计器用以替换原来设计器中的失效的属性控件；
	/// </summary>
	public class AviControlDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		public AviControlDesigner()
		{
		}

		/// <summary>
		/// 重写设计器的 PreFilterProperties方法，使控件的属性窗口没有BindingContext属性
		/// </summary>
		protected override void PreFilterProperties(System.Collections.IDictionary properties)
		{
			//	从properties中删除 BindingContext/causesValidation/dataBinding属性
			properties.Remove("BindingContext");
			// These properties are removed from the property window because data binding and
			// validation do not apply to this control.
			properties.Remove("CausesValidation");
			properties.Remove("DataBindings");
		}
	}
	#endregion
}
