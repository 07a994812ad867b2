/*
 * Draws a paint can as a user control. Each paint calls DrawCan, which reads the client size,
 * moves the origin to the centre of the can's bottom ellipse and builds the tray, the liquid and
 * the outlines from arcs and lines, with upward positions as negative y. The liquid height is
 * CurFill scaled against MaxComponent. Layers added through AddColor are stacked in proportion to
 * their amounts against the total of ComponentInfo. BarrelShowStyle picks between the upright can
 * and a flat bar, and TextShowStyle picks whether the name is wrapped across the can or rotated
 * and coloured by warning level. CurFill and MaxComponent repaint when set, while most other
 * setters only store a value for the next paint.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace SollaTra.Tint 
{
	public class BaseCan : System.Windows.Forms.UserControl
	{		
		/// <summary>
		/// Red goes into the low byte, green into the second and blue into the third, so
		/// RGB(255,128,0) gives 255 + 128*256 = 33023.
		/// </summary>
		private int RGB(int r, int g, int b)//将红、绿、蓝分量合成一个十进制的颜色值
        {
            return (r|(g<< 8)|(b<<16));
        }
        /// <summary>
        /// Reverses that packing: 33023 gives red 255, green 128 and blue 0. Bits above the third
        /// byte are ignored, and the colour is always opaque.
        /// </summary>
        private Color RGB(int rgb)
        {
            return (Color.FromArgb((int)(0xFF & rgb), (int)(0xFF00 & rgb)>>8, (int)(0xFF0000 & rgb)>>16));
        }	
		#region 属性定义
		/// <summary>
		/// Client width and height as of the last upright-can paint; the two border methods read
		/// these fields rather than ClientSize.
		/// </summary>
		private float  width=0;
		private float  height=0;
        private float curFill=0;
        private float radian=0;
        private float radianTray = 0;
        private float maxComponent=0;
        /// <summary>
        /// In the rotated-text paint these set the name's colour: red at or below minComponent,
        /// yellow up to warnComponent, and black above it.
        /// </summary>
        private float minComponent=0;
        private float warnComponent=0;
        private Color  colorComponent ;
        private Color  colorCanBorder ;
        private int transparenceComponent=0;
        private int heightTop=0;
        private int heightTray = 0;
		private string textComponent="";
		private string bordersty;
		private Color colorTop;
		private Color colorBorder;
		private Color colorArrBorder=Color.Empty;
		private Color colorArr=Color.Empty;
		private Color colorStart=Color.Empty;
		private Color colorEnd=Color.Empty;
		private Color colorTrayStart=Color.Empty;
		private Color colorTrayEnd=Color.Empty;
		private Color colorTray=Color.Empty;
        private string capacityCan="";
        /// <summary>
        /// Sum of the Amount values in componentInfo. Each colour layer's height is its amount
        /// divided by this sum, times the fill height.
        /// </summary>
        private float amountTotal=0;
        /// <summary>
        /// Fraction of the tray width that the can body takes when the tray is drawn.
        /// </summary>
        private float inout=0;
        private Font capacityFont;
        private bool noTray=false;
		private int border=0;
		private ArrayList componentInfo ;
		private ShowStyle textShowStyle=ShowStyle.Horizontal;
		private ShowStyle barrelShowStyle=ShowStyle.Horizontal;

        /// <summary>
        /// 添加的颜色的颜色值
        /// </summary>
        private ArrayList arrColors=null;
        /// <summary>
        /// Backing delegate for NumberColorChanged. CurFill's setter raises it after every
        /// assignment, even when clamping leaves the value unchanged.
        /// </summary>
        private System.EventHandler OnNumberColorChanged=null;
        /// <summary>
        /// 底部和表面边框的宽度
        /// </summary>
        public int Border{
            get{return border;}
            set{border=value;}
        }
        /// <summary>
        /// 筒桶顶帽的高度
        /// </summary>
        public int HeightTop
        {
            get { return heightTop; }
            set { heightTop = value; }
        }
        /// <summary>
        /// 托盘的高度
        /// </summary>
        public int HeightTray
        {
            get { return heightTray; }
            set { heightTray = value; }
        }
        /// <summary>
        /// 是否画托盘
        /// </summary>
        public bool NoTray
        {
            get { return noTray; }
            set { noTray = value; }
        }
        /// <summary>
        /// 刻度的颜色
        /// </summary>
        public Color  ColorArr
        {
            get{return colorArr;}
            set{colorArr=value;}
        }
        /// <summary>
        /// 刻度边框的颜色
        /// </summary>
        public Color  ColorArrBorder
        {
            get{return colorArrBorder;}
            set{colorArrBorder=value;}
        }
        /// <summary>
        /// 托盘的开始颜色
        /// </summary>
        public Color  ColorTrayStart
        {
            get{return colorTrayStart;}
            set{colorTrayStart=value;}
        }
        /// <summary>
        /// 托盘结束颜色
        /// </summary>
        public Color  ColorTrayEnd
        {
            get{return colorTrayEnd;}
            set{colorTrayEnd=value;}
        }
        /// <summary>
        /// 托盘表面的颜色
        /// </summary>
        public Color  ColorTray
        {
            get{return colorTray;}
            set{colorTray=value;}
        }
        /// <summary>
        /// 内桶的大小与外面的大小比
        /// </summary>
        public float  InOut
        {
            get{return inout;}
            // Accepted values are above 0 and at most 1; anything else throws. With the default
            // 0.75 and a 55-pixel tray, the can body is 41.25 pixels wide.
            set
            {
                inout=value;
                if(inout<=0 || inout>1)
                    throw new Exception("value must be 0 and 1");
            }
        }
        /// <summary>
        /// 内桶渐变开始颜色
        /// </summary>
        public Color ColorStart
        {
            get{return colorStart;}
            set{colorStart=value;}
        }
        /// <summary>
        /// 内桶渐变结束颜色
        /// </summary>
        public Color  ColorEnd
        {
            get{return colorEnd;}
            set{colorEnd=value;}
        }
        /// <summary>
        /// 容器值
        /// </summary>
        [Browsable(true),Category("Archives")]
        public ArrayList ComponentInfo
        {
            get
            {
                // The list is created on first read, so callers can add items without assigning a
                // list first.
                if(componentInfo==null)
                    componentInfo = new ArrayList();
                return componentInfo;
            }
            set
            {
                componentInfo = value;
                amountTotal=0;
                // amountTotal is recalculated here and again before the colour layers are drawn.
                // Every item must be an InfoComponent, or the foreach throws InvalidCastException.
                foreach(InfoComponent ic in componentInfo)
                {
                    amountTotal+=ic.Amount;
                }
            }
        }
        /// <summary>
        /// 容器的容量
        /// </summary>
        public float  MaxComponent
        {
            get{return maxComponent;}
            // Lowering the capacity below the current fill pulls curFill down to match, so the
            // fill never exceeds capacity. This path does not raise NumberColorChanged.
            set
            {
                maxComponent=value;
                if(curFill>=maxComponent)
                {
                    curFill=maxComponent;
                }
                Invalidate();
            }
        }
        /// <summary>
        /// 警示最小范围
        /// </summary>
        public float  MinComponent
        {
            get{return minComponent;}
            set{minComponent=value;}
        }
        /// <summary>
        /// 警示密封范围的边界值
        /// </summary>
        public float WarnComponent
        {
            get { return warnComponent; }
            set { warnComponent = value; }
        }
        /// <summary>
        /// 桶底的弧度
        /// </summary>
        public float  Radian
        {
            get{return radian;}
            set{
                   radian=value;
            }
        }
        /// <summary>
        /// 托盘弧度
        /// </summary>
        public float RadianTray
        {
            get { return radianTray; }
            set { radianTray = value; }
        }
        /// <summary>
        /// 当前容量
        /// </summary>
        public float CurFill
        {
            get { return curFill; }
            // The value is clamped into 0..maxComponent before it is stored. With a capacity of
            // 2000, 2500 becomes 2000 and -5 becomes 0. A repaint is then scheduled and the event
            // is raised.
            set
            {
                if (value <= 0) value=0;
                if (value >= maxComponent) value = maxComponent;		
                curFill = value;
                Invalidate();
                if(OnNumberColorChanged!=null)
                    OnNumberColorChanged(this,EventArgs.Empty);
            }
        }
        /// <summary>
        /// 容器里的名称
        /// </summary>
        public string TextComponent
        {
            get{return textComponent;}
            set{textComponent=value;}
        }
        /// <summary>
        /// 桶的标识
        /// </summary>
        public string CapacityCan
        {
            get{return capacityCan;}
            set{capacityCan=value;}
        }
        /// <summary>
        /// 标记文字所用的字体
        /// </summary>
        public Font CapacityFont
        {
            get{return capacityFont;}
            set{capacityFont=value;}
        }
        /// <summary>
        /// 容器里的名称显示是垂直还是水平
        /// </summary>
        public ShowStyle TextShowStyle
        {
            get{return textShowStyle;}
            set{textShowStyle=value;}
        }
        /// <summary>
        /// 垂直的比较90度横着，还是横着放的
        /// </summary>
        public ShowStyle BarrelShowStyle
        {
            get{return barrelShowStyle;}
            set{barrelShowStyle=value;}
        }
        /// <summary>
        /// 容器的颜色
        /// </summary>
        public Color ColorComponent
        {
            get{return colorComponent;}
            set{colorComponent=value;}
        }	
        /// <summary>
        ///  桶边的颜色
        /// </summary>
        public Color ColorCanBorder
        {
            get{return colorCanBorder;}
            set{colorCanBorder=value;}
        }			
        /// <summary>
        ///  桶顶的颜色
        /// </summary>
        public Color ColorTop
        {
            get{return colorTop;}
            set{colorTop=value;}
        }
        /// <summary>
        /// 控件边框的颜色
        /// </summary>
        public Color ColorBorder
        {
            get{return colorBorder;}
            set{colorBorder=value;}
        }
        /// <summary>
        ///  容器的透明值
        /// </summary>
        public int TransparenceComponent
        {
            get{return transparenceComponent;}
            set{transparenceComponent=value;}
        }		
		public string Mybordersty
		{
			get{return bordersty;}
			// The frame is drawn at once instead of at the next paint. Exactly "Yes" gives the
			// raised frame; any other text, null included, repaints the frame in ColorBorder.
			set
			{
				bordersty=value;
				if(value=="Yes")
				{	
					DrawBorder();
				}
				else
				{
					ClearBorder();
				}
			}
				
		}
        #endregion

        #region 事件
        /// <summary>
        /// 改变值时改变颜色
        /// </summary>
        public event System.EventHandler NumberColorChanged
        {
            add
            {
                OnNumberColorChanged+= value;
            }
            remove
            {
                OnNumberColorChanged -= value;
            }
        }
        #endregion
        /// <summary>
        /// Draws a raised frame one pixel in from the edge: light lines along the top and left,
        /// grey lines along the bottom and right. Before the first upright paint it uses the
        /// constructor's 273 by 304.
        /// </summary>
        private void DrawBorder()
		{
			Graphics g=this.CreateGraphics();
            Pen myPen = new Pen(Color.WhiteSmoke,1);
            Pen myPen1 = new Pen(Color.Gray, 2);
            Pen myPen2 = new Pen(Color.Gray, (float) 1.9);
            g.DrawLine(myPen, (float) 1, (float) 1, width-1, (float) 1);
            g.DrawLine(myPen, (float) 1, (float) 1,(float) 1, height-1);
            g.DrawLine(myPen2, (float) 1, height-1 ,width-1, height-1);
            g.DrawLine(myPen1, width-1, height-1 , width-1, (float) 1);
            g.Dispose();
		}
        /// <summary>
        /// Paints over the same four lines with a 2-pixel pen in ColorBorder, which hides the
        /// raised frame.
        /// </summary>
        private void ClearBorder()
        {
            Graphics g = this.CreateGraphics();
            Pen myPen = new Pen(colorBorder, 2);
            g.DrawLine(myPen, (float)1, (float)1, width-1, (float)1);
            g.DrawLine(myPen, (float)1, (float)1, (float)1, height-1);
            g.DrawLine(myPen, (float)1, height-1, width-1, height-1);
            g.DrawLine(myPen, width-1, height-1, width-1, (float)1);
            g.Dispose();
        }
        /// <summary>
        /// 清除桶里的所有信息，重绘新的桶
        /// </summary>
        public void Clear()
        {
            // Both lists are emptied, and Refresh repaints at once, so the can goes back to its
            // single-colour fill.
            if(componentInfo!=null)
                componentInfo.Clear();
            if(arrColors!=null)
                arrColors.Clear();
            this.Refresh();
        }
        /// <summary>
        /// 添加颜色信息到桶，用了显示颜色值
        /// </summary>
        public void AddColor(string code, float amount)
        {
            // Any exception inside, such as an item that is not an InfoComponent, is swallowed by
            // the empty catch, and then no refresh happens.
            try
            {
                // Zero or negative amounts are ignored without a repaint.
                if (amount <= 0)
                    return;
                if (arrColors == null)
                    arrColors = new ArrayList();
                bool have = false;
                // A code that is already a layer is removed and re-added with the new amount and
                // its old colour. It moves to the end and so becomes the top layer: [A:10, B:5]
                // with AddColor("A", 20) becomes [B:5, A:20].
                for (int i = 0; i < arrColors.Count; i++)
                {
                    if (((InfoComponent)arrColors[i]).Code == code)
                    {
                        InfoComponent infotemp = new InfoComponent();
                        infotemp.Code = code;
                        infotemp.Rgb = ((InfoComponent)arrColors[i]).Rgb;
                        infotemp.Amount = amount;
                        arrColors.RemoveAt(i);
                        arrColors.Add(infotemp);
                        have = true;
                        break;
                    }
                }
                // A new code takes its Rgb from the matching entry in componentInfo. A code found
                // in neither list adds nothing.
                if (!have)
                {
                    for (int i = 0; i < componentInfo.Count; i++)
                    {
                        if (((InfoComponent)componentInfo[i]).Code == code)
                        {
                            InfoComponent infotemp = new InfoComponent();
                            infotemp.Code = code;
                            infotemp.Rgb = ((InfoComponent)componentInfo[i]).Rgb;
                            infotemp.Amount = amount;
                            arrColors.Add(infotemp);
                            break;
                        }
                    }
                }
                this.Refresh();
            }
            catch
            { }
        }
        /// <summary>
        /// Shades a path with a gradient that runs from its first point to its second. A
        /// bell-shaped blend peaks at focus, a fraction from 0 to 1 along that line.
        /// </summary>
        public void FillCylinderShadow(Graphics g, GraphicsPath gp, float focus, Color BeginColor, Color EndColor)
        {
            LinearGradientBrush lgb = new LinearGradientBrush(gp.PathPoints[0], gp.PathPoints[1], BeginColor, EndColor);
            lgb.SetSigmaBellShape(focus);
            g.FillPath(lgb, gp);
            lgb.Dispose();
        }

        /// <summary>
        /// 绘制和重绘桶
        /// </summary>
        private void DrawCan()
        {
            // The frame is redrawn first, before width and height are refreshed from ClientSize
            // further down.
            if(Mybordersty=="Yes")
			{
				DrawBorder();
			}
			else
			{
				ClearBorder();
			}
            // Drawing goes through a Graphics taken from CreateGraphics, which is disposed at the
            // end.
            Graphics g=this.CreateGraphics();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            //如果问题中对象是文字时，这个将会发挥作用。  
            g.SmoothingMode = SmoothingMode.HighQuality;           
            Pen myPen  = new Pen(ColorCanBorder,1);
            Pen myPen1 = new Pen(colorTop,1);
            // The liquid surface brush uses TransparenceComponent as its alpha; the default of 255
            // makes it opaque.
            SolidBrush mysndBush=new SolidBrush(Color.FromArgb(transparenceComponent,ColorComponent));
			GraphicsPath pathTray=new GraphicsPath();
			if(barrelShowStyle==ShowStyle.Horizontal)
			{
				if(textShowStyle==ShowStyle.Horizontal)
				{
					SizeF size=g.MeasureString(textComponent,this.Font);
					width=this.ClientSize.Width;
					height=this.ClientSize.Height;
					// tem is the can width inside the border, at least 1. ra, the height of the
					// end ellipses, is tem divided by Radian, so a larger Radian gives flatter
					// ends. With the designer size of 67 by 222 and the defaults, tem = 55 and ra
					// ≈ 9.17.
					float tem=width-2*border;
					if(tem<=0) tem=1;
					float ra=tem/radian;
                    float ra1=tem/2;
					float t=size.Height;
					// The body height leaves room for both ellipse halves and twice Radian: 222 -
					// 12 - 9.17 ≈ 200.83, and a fill of 1800 of 2000 then gives 180.75 pixels.
					float highttem=height-2*radian-ra;
	
					float fill=curFill*highttem/maxComponent;
					float at=width/2;
					float height1=height-border-ra/2;
					// The origin moves to the centre of the bottom ellipse, about (33.5, 211.4) in
					// the example, so each shape below is drawn upward.
					g.TranslateTransform(at,height1);
					//绘制托盘
					if(!noTray)
					{
						// The tray ends use RadianTray instead: 55 / 5 = 11 pixels high.
						ra=tem/radianTray;
						Rectangle rect = new Rectangle((int)(-tem/2),(int)(-heightTray/2),(int)tem,(int)heightTray);
						LinearGradientBrush brush_one = new LinearGradientBrush(rect,colorTrayStart,colorTrayEnd,LinearGradientMode.Horizontal);
						// The tray outline traces the front half of the bottom ellipse, the left
						// side, the front half of the top ellipse backwards, and then the right
						// side.
						pathTray.AddArc(-tem/2,-ra/2,tem,ra,0,180);
					
						pathTray.AddLine(-tem/2,0,-tem/2,-heightTray);
						pathTray.AddArc(-tem/2,-ra/2-heightTray,tem,ra,180,-180);
						pathTray.AddLine(tem/2,-heightTray,tem/2,0);
					
						g.DrawArc(myPen1,-tem/2,-ra/2-heightTray,tem,ra,0,180);
						g.FillEllipse(new SolidBrush(colorTray),-tem/2,-ra/2-heightTray,tem,ra);
						g.FillPath(brush_one,pathTray);
						g.DrawArc(myPen,-tem/2,-ra/2,tem,ra,0,180);
						g.DrawLine(myPen,-tem/2,0,-tem/2,-heightTray);
						g.DrawEllipse(myPen,-tem/2,-heightTray-ra/2,tem,ra);
						// Inner rim of the tray, inset by a fifteenth of its width and by an
						// eighth of its ellipse height.
						g.DrawEllipse(myPen,-tem/2+tem/15,-heightTray-ra/2+ra/8,tem-(2*tem/15),ra-(2*ra/8));
						g.DrawLine(myPen,tem/2,-heightTray,tem/2,0);
						// The origin rises by the tray height so the can stands on the tray, and
						// the can is rebuilt narrower: tem = 0.75 * 55 = 41.25, ra = 6.875,
						// highttem = 222 - 12 - 6.875 - 15 - 5 = 183.125, and fill ≈ 164.81.
						// HeightTop is subtracted only on this path.
						g.TranslateTransform(-at,-height1);
						g.TranslateTransform(at,height1-heightTray);
						tem=inout*tem;
						ra1=tem/2;
						ra=tem/radian;
						highttem=height-2*radian-ra-heightTray-heightTop;
						fill=curFill*highttem/maxComponent;
					}
					Rectangle rect1 = new Rectangle((int)(-tem/2),(int)(-highttem/2),(int)tem,(int)highttem);
					LinearGradientBrush brush = new LinearGradientBrush(rect1,colorStart,colorEnd,LinearGradientMode.Horizontal);
					// The blend mixes up to 40 percent of ColorEnd into the left part of the width
					// and returns to pure ColorStart from 70 percent onward, which gives the
					// rounded highlight.
					float[] relativeIntensities = {(float)0.4,(float)0.3,(float)0.4,0,0};
					float[] relativePositions = {0,(float)0.2,(float)0.4,(float)0.7,1};
					Blend blend = new Blend();
					blend.Factors = relativeIntensities;
					blend.Positions = relativePositions;
					brush.Blend = blend;
					//绘制容器
					if(componentInfo.Count==0)
					{
						// With no stored components the can shows one fill from the bottom up to
						// the fill height. Its surface is the translucent component colour and its
						// body is the gradient. Nothing is filled when CurFill is 0.
						pathTray=new GraphicsPath();
						pathTray.AddArc(-tem/2,-ra/2,tem,ra,0,180);
						pathTray.AddLine(-tem/2,0             ,-tem/2,-fill);
						pathTray.AddArc(-tem/2,-ra/2-fill,tem,ra,180,-180);
						pathTray.AddLine(tem/2,-fill,tem/2,0);
						if(curFill>0)
						{
							g.DrawArc(myPen1,-tem/2,-ra/2-fill,tem,ra,0,180);
							g.FillEllipse(mysndBush,-tem/2,-ra/2-fill,tem,ra);
							g.FillPath(brush,pathTray);
						}
					}
				
					// Colour layers are drawn over that fill. amountTotal is recomputed here from
					// componentInfo, counting only the InfoComponent items.
					if(arrColors.Count>0)
					{
						amountTotal=0;
						foreach(object o in componentInfo)
						{
							if(o is InfoComponent)
								amountTotal+=((InfoComponent)o).Amount;
						}
						GraphicsPath pathRGB=new GraphicsPath();
						float colorFill=0;
						float lastColorFill=0;
						for(int i=0;i<this.arrColors.Count;i++)
						{
							// A layer that throws is skipped, and the loop goes on with the next
							// one.
							try
							{
								InfoComponent itme=(InfoComponent)arrColors[i];
								// Each layer's height is its share of the component total. With a
								// fill of 164.81, a total of 100 and layers [B:5, A:20], B spans 0
								// to 8.24 and A spans 8.24 to 41.2. The layers reach the full fill
								// height only when their amounts add up to that total.
								colorFill+=itme.Amount*(fill/this.amountTotal);
								pathRGB=new GraphicsPath();
								pathRGB.AddArc(-tem/2,-ra/2-lastColorFill,tem,ra,0,180);
								pathRGB.AddLine(-tem/2,-lastColorFill,-tem/2,-colorFill);
								pathRGB.AddArc(-tem/2,-ra/2-colorFill,tem,ra,180,-180);
								pathRGB.AddLine(tem/2,-colorFill,tem/2,-lastColorFill);
								// The +1 keeps the brush rectangle at least one pixel high,
								// because a gradient brush needs a non-empty rectangle.
								rect1=new Rectangle((int)(-tem/2),(int)(-ra/2-colorFill),(int)tem,(int)(colorFill-lastColorFill)+1);
								brush=new LinearGradientBrush(rect1,RGB(itme.Rgb),Color.White,LinearGradientMode.Horizontal);
								blend = new Blend();
								blend.Factors = relativeIntensities;
								blend.Positions = relativePositions;
								brush.Blend = blend;
								g.FillPath(brush,pathRGB);
                                // Only the last, topmost layer gets a solid surface ellipse in its
                                // own colour.
                                if (i == arrColors.Count - 1)
                                    //绘制容器
                                    g.FillEllipse(new SolidBrush(RGB(itme.Rgb)), (new Rectangle((int)(-tem) / 2, (int)(-ra / 2 - colorFill), (int)tem, (int)ra)));
                                lastColorFill=colorFill;
							}
							catch{}
						}
					}
				
					// The front half of the bottom rim is drawn only when the can holds liquid.
					if(curFill>0)
					{
						g.DrawArc(myPen ,-tem/2,-ra/2,tem,ra,0,180);
					}
					//绘制容器
					g.DrawLine  (myPen, -tem / 2, (float)0	,		-tem / 2,	-highttem	);
					g.DrawEllipse(myPen,-tem / 2,-highttem - ra / 2,tem,ra);
					g.DrawEllipse(myPen,-tem / 2 + tem / 12,-highttem - ra / 2 + ra / 8,tem - 2 * tem / 12,ra - 2 * ra / 8);
					g.DrawLine(myPen	,tem / 2,-highttem		,tem / 2,	0		);
				
					//画容器的字
					SizeF sizeNum=new SizeF(size.Width/this.textComponent.Length,size.Height);
					// perLen is the name's average character width, and lineLen is how many such
					// characters fit across the can.
					float perLen=sizeNum.Width;
					int lineLen=(int)(tem/perLen);
					float x=0;
					float y=0;
					int insertEnter=0;
					int line=0;
					string mytemp=textComponent;
					string lineText;
					int linetem=lineLen;
                    y=highttem/7;
		
					if(lineLen>=textComponent.Length)
					{
						// A name that fits is centred on one line near the top, lowered by a
						// seventh of the height. It is drawn in white, then in black one pixel up
						// and left, which gives a shadow.
						x=-g.MeasureString(textComponent,this.Font).Width/2;
						y+=-highttem+size.Height+ra/2+3;
						g.DrawString(textComponent,this.Font,new SolidBrush(Color.White),x+1,y+1);
						g.DrawString(textComponent,this.Font,new SolidBrush(Color.Black),x,y);
					}
					else
					{
						// Otherwise the name is wrapped. linetem drops by one before each line and
						// stops at 1, so with lineLen 5 a 12-character name splits 4, 3, 2, 1, 1,
						// 1 when LineStr adds no extra character. Wrapped lines start without the
						// one-seventh offset.
						while(mytemp.Length>insertEnter)
						{
							linetem--;
							if(linetem<=0)
							{
								linetem=1;
							}
							insertEnter=LineStr(mytemp,insertEnter,linetem,out lineText);
							x=-g.MeasureString(lineText,this.Font).Width/2;
							y=-highttem+(line+1)*size.Height+ra/2+3;
							g.DrawString(lineText,this.Font,new SolidBrush(Color.White),x+1,y+1);
							g.DrawString(lineText,this.Font,new SolidBrush(Color.Black),x,y);
							line++;
		
						}
					}
					// The can label sits 30 percent of the can height above the bottom, centred by
					// its width as measured in CapacityFont.
					g.DrawString(capacityCan,this.Font,new SolidBrush(Color.White),-g.MeasureString(capacityCan,capacityFont).Width/2+1,ra/2-3*highttem/10+1);
					g.DrawString(capacityCan,this.Font,new SolidBrush(Color.Black),-g.MeasureString(capacityCan,capacityFont).Width/2,ra/2-3*highttem/10);
				}
				else
				{
					// Upright can with the name rotated. This path has no tray and no colour
					// layers, and the fill uses only ColorComponent.
					StringFormat mySize=new StringFormat();
					mySize.FormatFlags=StringFormatFlags.DirectionVertical;
		
					SizeF size=g.MeasureString(textComponent,this.Font);
					float x=size.Width/2;
					float y=size.Height;
				
					width=this.ClientSize.Width;
					height=this.ClientSize.Height;
					float tem=width-2*border;
					if(tem<=0) tem=1;
					float ra=tem/radian;
					float highttem=height-2*radian-ra;
	
					float fill=curFill*highttem/maxComponent;
					float at=width/2;
					float height1=height-border-ra/2;
					g.TranslateTransform(at,height1);
					pathTray.AddArc(-tem/2,-ra/2	, tem,ra,0,180);
					pathTray.AddLine(-tem/2,0		,-tem/2,	-fill);
					pathTray.AddArc(-tem/2,-ra/2-fill,tem,ra,180,-180);
					pathTray.AddLine(tem/2,-fill,tem/2,0);
					// The liquid is filled flat and then overlaid with a gradient from
					// ColorComponent toward the highlight colour. The factors peak at 30 percent
					// at 40 percent of the width, which gives a sheen.
					if(curFill>0)
					{
						g.DrawArc(myPen1,-tem/2,-ra/2-fill,tem,ra,0,180);
						g.FillEllipse(mysndBush,-tem/2,-ra/2-fill,tem,ra);
						g.FillPath(mysndBush,pathTray);
						LinearGradientBrush brush=new LinearGradientBrush(new Rectangle((int)(-tem/2),(int)(-highttem),(int)tem,(int)highttem),ColorComponent,SystemColors.HighlightText,LinearGradientMode.Horizontal);
						float[] relativeIntensities = {0,(float)0.1,(float)0.3,(float)0.15,0};
						float[] relativePositions = {0,(float)0.2,(float)0.4,(float)0.7,1};
						Blend blend = new Blend();
						blend.Factors = relativeIntensities;
						blend.Positions = relativePositions;
						brush.Blend = blend;
						g.FillPath(brush,pathTray);
					}
					if(curFill>0)
					{
						g.DrawArc(myPen ,-tem/2,-ra/2,tem,ra,0,180);
					}
					// An empty can shows the whole bottom ellipse instead of only its front half.
					if(curFill<=0)
					{
						g.DrawEllipse(myPen ,-tem/2,-ra/2,tem,ra);
					}
					g.DrawLine  (myPen, -tem / 2, (float)0	,		-tem / 2,	-highttem	);
					g.DrawEllipse(myPen,-tem / 2,-highttem - ra / 2,tem,ra);
					g.DrawLine(myPen	,tem / 2,-highttem		,tem / 2,	0		);
					// Shifting the origin and rotating by -90 degrees makes the name read from
					// bottom to top up the can.
					g.TranslateTransform(-5,-(highttem-size.Width)/2);
					g.RotateTransform(-90);
					float yten=-7;
                    yten = -(highttem - size.Width) / 2;
					SolidBrush sndBr=new SolidBrush(Color.Black);
					SolidBrush sndByY=new SolidBrush(Color.Yellow);
					SolidBrush sndBrR=new SolidBrush(Color.Red);
					// The name's colour follows CurFill against the thresholds: with the defaults
					// of 250 and 300, a fill of 1800 is black, 280 is yellow and 200 is red. Each
					// version is drawn over a white copy offset by about a pixel.
					if(curFill>warnComponent)
					{
						g.DrawString(textComponent,this.Font,new SolidBrush(Color.White),-5,(float)0.5);
						g.DrawString(textComponent,this.Font,sndBr,-5-1,0);
					}
					if(curFill>minComponent && curFill<=warnComponent)
					{
						g.DrawString(textComponent,this.Font,new SolidBrush(Color.White),-5,(float)0.5);
						g.DrawString(textComponent,this.Font,sndByY,-5-1,0);
					}
					if(curFill>=0 && curFill<=minComponent)
					{
						g.DrawString(textComponent,this.Font,new SolidBrush(Color.White),-5,(float)0.5);
						g.DrawString(textComponent,this.Font,sndBrR,-5-1,0);
					}
					
				}
			}
			else
			{
				// The other barrel style draws a flat bar. The whole client is filled in
				// ColorBorder, a vertical gradient in ColorCanBorder goes over it, and then comes
				// a bar from the left edge whose width in pixels is MaxComponent.
				Rectangle rect=new Rectangle(0,0,this.ClientSize.Width,this.ClientSize.Height);
				GraphicsPath path=new GraphicsPath();
				path.AddRectangle(rect);
				g.FillPath(new SolidBrush(colorBorder),path);
				path=new GraphicsPath();
				path.AddRectangle(new Rectangle(0,0,this.ClientSize.Width-1,this.ClientSize.Height-1));
				LinearGradientBrush brush=new LinearGradientBrush(new Rectangle(0,0,this.ClientSize.Width-1,this.ClientSize.Height-1),
					colorCanBorder,SystemColors.HighlightText,LinearGradientMode.Vertical);
				// The background is closest to the highlight colour at 60 percent of its height,
				// where it reaches a 60 percent mix.
				brush.SetBlendTriangularShape(0.6f,0.6f);
				g.FillPath(brush,path);
				path=new GraphicsPath();
				path.AddRectangle(new Rectangle(0,0,(int)MaxComponent,this.ClientSize.Height-1));
				brush=new LinearGradientBrush(new Rectangle(0,0,(int)MaxComponent,this.ClientSize.Height-1),
					ColorComponent,SystemColors.HighlightText,LinearGradientMode.Vertical);
				brush.SetBlendTriangularShape(0.4f,0.6f);
				g.FillPath(brush,path);
				SizeF size=g.MeasureString(textComponent,this.Font);
				// The name is centred horizontally and placed 6 pixels above the middle.
				float tem=(this.ClientSize.Width-size.Width)/2;
                g.DrawString(textComponent, this.Font, new SolidBrush(Color.White), tem,
                    this.ClientSize.Height / 2 + (float)0.5 - 6);
                g.DrawString(textComponent, this.Font, new SolidBrush(Color.Black), tem - 1,
                    this.ClientSize.Height / 2  - 6);
			}
			g.Dispose();
			myPen.Dispose();
			mysndBush.Dispose();
			pathTray.Dispose();
		}
        /// <summary>
        /// 给桶填充阴影
        /// </summary>
		private void DrawBlend(Graphics g, Color colorStart,Color colorEnd, GraphicsPath path,Rectangle rect)
		{
				// Fills a path with a vertical gradient whose blend moves slowly from the start
				// colour at first. It reaches 40 percent of the end colour at 40 percent of the
				// height and the full end colour at the bottom.
				LinearGradientBrush myGradientBrush = null;
				Blend myBlend = null;

				// Create the relative intensities and relative positions.
				float [] relativeIntensities = {0.0f, 0.1f, 0.4f, 0.7f, 0.9f, 1.0f};
				float [] relativePositions = {0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 1.0f};

				// Create the Blend.
				myBlend = new Blend();
				myBlend.Factors = relativeIntensities;
				myBlend.Positions = relativePositions;

				// Create the LinearGradientBrush.
				myGradientBrush = new LinearGradientBrush(rect,colorStart,colorEnd,LinearGradientMode.Vertical);

				// Assign the Blend object to the LinearGradientBrush.
				myGradientBrush.Blend = myBlend;
				g.FillPath(myGradientBrush,path);
		}
		/// <summary>
		/// Mixes two colours half and half per channel, truncating, so (255,0,0) and (0,0,255) give
		/// (127,0,127). The result is opaque.
		/// </summary>
		private Color concert(Color c1,Color c2)
		{
			double dou=0.5;
			int R=(int)(c1.R*dou+c2.R*(1-dou));
			int G=(int)(c1.G*dou+c2.G*(1-dou));
			int B=(int)(c1.B*dou+c2.B*(1-dou));
			return RGB(RGB(R,G,B));
		}
		/// <summary>
		/// Takes the next slice of up to numline characters from startIndex and returns the index
		/// after it; "abcdefgh" with start 2 and numline 3 gives "cde" and 5. When the slice would
		/// reach the end, the rest of the string is taken. Otherwise, if the characters at
		/// numline-1 and numline, counted from the start of the whole string, both have codes above
		/// 128, one more character is taken.
		/// </summary>
		private int LineStr(string strValue,int startIndex,int numline,out string strLine)
		{
			string strtemp;
			//换行符只占用一个字节位置,所以进行比较的位置大于字符传长度的减一
			if(startIndex+numline>=strValue.Length)
			{
                strtemp = strValue.Substring(startIndex, strValue.Length - startIndex);

			}
			else
			{
				if(strValue[numline-1]>128)
				{
					if(strValue[numline]>128)
					{
                        strtemp = strValue.Substring(startIndex, numline+ 1);
					}
					else
					{
                        strtemp = strValue.Substring(startIndex, numline);
					}
				}
				else
				{
                    strtemp = strValue.Substring(startIndex, numline);
				}
			}
            strLine = string.Copy(strtemp);
			return startIndex + strtemp.Length;
		}
        ///容器类型
        public enum ShowStyle : long
        {
            /// <summary>
            /// Horizontal is 0 and Vertical is 1. BarrelNoneText shares the value 0, so it draws
            /// exactly like Horizontal.
            /// </summary>
            Horizontal,
            Vertical,
            // The job status window's name for the upright can with horizontal text.
            BarrelNoneText = Horizontal
        }
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// DoubleBuffer is set first. InitializeComponent then fixes the size at 67 by 222 and
        /// hooks Paint, and the defaults below set each field the drawing reads, both lists
        /// included, so AddColor and DrawCan can use them at once.
        /// </summary>
        public BaseCan()
        {
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.UpdateStyles();
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //容器初始化值
			width=273;
			// Together with the width just above, this is a placeholder size for the border
			// methods until the first upright paint replaces both with ClientSize.
			height=304;
			border=6;
		    radian=6;
            radianTray = 5;
			// The can starts 90 percent full, 1800 of 2000, which is above both warning levels.
			curFill=1800;
            maxComponent = 2000;
			minComponent = 250;
            warnComponent = 300;
			colorComponent=Color.SandyBrown;
			colorStart=Color.SandyBrown;
			colorEnd=Color.SandyBrown;
			colorTrayStart=Color.SandyBrown;
			colorTrayEnd=Color.SandyBrown;
			colorTray=Color.SandyBrown;
			colorCanBorder=Color.Black;
			colorArrBorder=Color.Blue;
			colorArr=Color.White;
			heightTop=5;
			heightTray=15;
			transparenceComponent=255;
			textComponent="";
			colorTop=Color.White;
			capacityCan="";
			this.inout=(float)0.75;
			this.Font= new Font("Arial", 11, System.Drawing.FontStyle.Bold);
			capacityFont= new Font("Arial", 10, System.Drawing.FontStyle.Bold);
			arrColors=new ArrayList();
			componentInfo=new ArrayList();
			// This style is turned on before the next line assigns the current back colour with
			// alpha 0.
			this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor,true);
			this.BackColor=Color.FromArgb(0,this.BackColor);
			// This replaces the SandyBrown set above, so the tray's top face is not filled by
			// default.
			colorTray=Color.Transparent;
			textShowStyle=ShowStyle.Horizontal;
			barrelShowStyle=ShowStyle.Horizontal;
            
        }

		/// <summary>
		/// Every paint redraws the whole can through DrawCan; the event's own Graphics is not used.
		/// </summary>
		private void Onetub_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			DrawCan();
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// BaseCan
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor=System.Drawing.Color.Transparent;
			this.Name = "BaseCan";
			this.Size = new System.Drawing.Size(67, 222);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Onetub_Paint);
			this.ResumeLayout(false);
		}
		#endregion
	}
		#endregion
}
