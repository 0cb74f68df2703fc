/*
 * Renders line, 3D line, bar and pie charts into a new 32-bit ARGB bitmap with GDI+. Callers fill
 * the public fields, where each data series is one comma-separated string whose length must match
 * the count fields, then call one Build method. That method splits the strings, finds the maximum
 * or the totals, picks random series colors, draws a white canvas with a grey shadow frame, then
 * axes, grid, series, legend and title. Each of the four Build methods stores the bitmap and its
 * Graphics in MyBitmap and MyGraphics and returns that same bitmap, so ObjDispose must not run
 * while the caller still needs the image. The private Draw helpers wrap single GDI+ calls,
 * creating their pens, fonts and brushes per call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
namespace GD
{
	/// <summary>
	/// This Class is useful to create Pie graph,Line graph,Bar graph.
	/// </summary>
	public class GraphReport
	{
		/// <summary>
		/// Pixel margins around the plot area: the y axis sits LEFT_SPACE+Y_DES_SPACE (50) from the
		/// left, the x axis BUTTOM_SPACE+X_DES_SPACE (40) above the bottom, and the top grid line
		/// at twice UP_SPACE (40).
		/// </summary>
		const int LEFT_SPACE=30;
		const int RIGHT_SPACE=20;
		const int UP_SPACE=20;
		const int BUTTOM_SPACE=30;
		/// <summary>
		/// Half of TITLE_SPACE (10) is the y position of the chart title.
		/// </summary>
		const int TITLE_SPACE=20;
		const int X_DES_SPACE=10;
		const int Y_DES_SPACE=20;
		/// <summary>
		/// Width of the right-hand legend column in line and bar charts; the plot area ends this
		/// far, plus RIGHT_SPACE, before the right edge.
		/// </summary>
		const int DES_SPACE=115;
		const int LINE_DES_SPACE=115;
		const int BAR_DES_SPACE=115;
		/// <summary>
		/// Legend column width that BuildPie uses in place of DES_SPACE.
		/// </summary>
		const int PIE_DES_SPACE=115;
		/// <summary>
		/// Thickness in pixels of the grey drop shadow drawn along the bottom and right edges of
		/// each chart.
		/// </summary>
		const int DEFAULT_SCALE=5;
		/// <summary>
		/// Length of the arrowhead strokes on the axes and of the tick marks.
		/// </summary>
		const int ARROW_WIDTH=5;
		const double PI=3.14159265358979;
		/// <summary>
		/// Also the thickness of each 3D line ribbon in DrawRgn; Build3DLine multiplies it by
		/// LineNum to get the total depth offset.
		/// </summary>
		const int LINE_WIDTH=10;//生成三维坐标的Z轴长度

        /// <summary>
        ///This property is title's text which print in the graph.
        /// </summary>
		public string Title; 

        /// <summary>
        ///This property is title's color which print in the graph.
        /// </summary>
		public Color TitleColor; 
        
        /// <summary>
        ///This is font size of font in the graph.
        /// </summary>
		public int FontSize; 
        
        /// <summary>
        ///This property is the number of horizontal line which must show in the graph.
        /// </summary>
		public int HeightNum; 
        
        /// <summary>
        ///This is the text of horizontal line which you want show in the graph.
        ///default format is:str1,str2,...stri.
        /// </summary>
		public string HeightTxt;

        /// <summary>
        ///It decide by program,you don't need to assign.
        /// </summary>
		public int WidthNum;

        /// <summary>
        ///This is the text of vertical line which you want show in the graph.
        ///default format is:str1,str2,...stri.
        /// </summary>
		public string WidthTxt;

        /// <summary>
        ///This is number of line which you want to print in the graph.
        /// </summary>
		public int LineNum;
        
        /// <summary>
        ///The line data which you want to print in graph
        ///default format is:5,8,8,12,17,21,22,23.stri.
        /// </summary>
		public string LineData; 

        /// <summary>
        ///The title text of line
        ///default format is:str1,str2,...stri.
        /// </summary>
		public string LineDes;

        /// <summary>
        ///This is number of bar which you want to print in the graph.
        /// </summary>
		public int BarNum;

        /// <summary>
        ///Each bar data which you want to print in graph.
        ///default format is:5,8,8,12,17,21,22,23.stri.
        /// </summary>
		public string BarData; 
        
        /// <summary>
        ///The tile text of columns
        ///default format is:str1,str2,...stri.
        /// </summary>
		public string BarDes;

        /// <summary>
        ///The pie to be show
        /// </summary>
		public int PieNum;

        /// <summary>
        ///The pie data which you to print in the graph. 
        ///default format is:5,3,2,16,2,1,4,3,7.
        /// </summary>
		public string PieData;

        /// <summary>
        ///The title of pies
        ///default format is:str1,str2,...stri.
        /// </summary>
		public string PieDes;

        /// <summary>
        ///Decide how many piece pie which you want to print in the graph.
        /// </summary>
		public int RowPieNum;

        /// <summary>
        ///The pie items in one pie 
        /// </summary>
		public int PieItemNum; 

        /// <summary>
        ///The title of whole pies.
        ///default format is:str1,str2,...stri.
        /// </summary>
		public string PicDes;

        /// <summary>
        ///The scale of graph which you to print in graph
        /// </summary>
		public double Zoom;

        /// <summary>
        ///The directory where the graph files are kept.
        /// </summary>
		public string Path; 

        /// <summary>
        ///The seed which could assign to get the unique graph file name.
        /// </summary>
		public string Seed;

        /// <summary>
        ///The color of the axes
        /// </summary>
		public Color LineColor; 

        /// <summary>
        ///The value denote the graph is 2D or 3D,0 is 2D while 1 is 3D.
        /// </summary>
		public int Is3D; 
		
        /// <summary>
        ///This property is graphic object.
        /// </summary>
		public Graphics MyGraphics;
        
        	/// <summary>
        ///This property is graphic image's bitmap.
        /// </summary>
		public Bitmap MyBitmap;

        /// <summary>
        ///Initiate this class with default property values.
        /// </summary>
		public GraphReport()
		{
			// Only styling defaults are set here. The count fields (WidthNum, HeightNum, PieNum,
			// PieItemNum) and the data strings start at 0 or null, so the caller assigns them
			// before any Build call. MyBitmap and MyGraphics stay null until a Build method runs.
			MyBitmap=null;
			MyGraphics=null;

			Title="No Subject!!";
			TitleColor=Color.FromArgb(255,0,0);
				
			FontSize=8;
				
			// Zoom scales the computed canvas width; 0.8 with eight x categories gives a 468 by
			// 280 pixel line or bar chart.
			Zoom=0.8;

			LineNum=1;

			BarNum=1;
			
			LineColor=Color.FromArgb(0,0,0);
			Path=@"c:\";
			Seed="a";
			// Is3D defaults to 1, so bars, legend swatches and pies are shaded and colors get the
			// larger lightening offset unless the caller sets 0.
			Is3D=1;
			RowPieNum=2;
		}

		#region "the function for generate graph"
		/// <summary>
		/// Draws one straight segment with a pen of the given color, width and dash style; the pen
		/// is created and disposed on every call. Most line work in the Build methods goes through
		/// this helper.
		/// </summary>
		private void DrawLine(Graphics MyGraphics,int XStart,int YStart,int XEnd,int YEnd,Color RGBColor,int LineWidth,DashStyle LineStyle)
		{	
			Point[] MyPoint=new Point[2];
			Pen myPen=new Pen(RGBColor,LineWidth);
			MyPoint[0].X=XStart;
			MyPoint[0].Y=YStart;
			MyPoint[1].X=XEnd;
			MyPoint[1].Y=YEnd;
			myPen.DashStyle=LineStyle;
			MyGraphics.DrawLine(myPen,MyPoint[0],MyPoint[1]);
			myPen.Dispose();
		}
		
		/// <summary>
		/// Draws one segment of a 3D line as a ribbon. LINE_WIDTH copies of the segment, each 2
		/// pixels wide and shifted one pixel left and one pixel down from the previous, fill a band
		/// slanting toward the lower left. Build3DLine offsets each series by LINE_WIDTH, so
		/// neighbouring ribbons sit side by side in depth.
		/// </summary>
		private void DrawRgn(Graphics MyGraphics,Point StartPoint,Point EndPoint,Color FillColor)
		{
			for(int i=0;i<LINE_WIDTH;i++)
			DrawLine(MyGraphics,StartPoint.X-i,StartPoint.Y+i,EndPoint.X-i,EndPoint.Y+i,FillColor,2,DashStyle.Solid);
			// Outlines the ribbon's leading edge at the start point in the fill color scaled to
			// 85%, e.g. (200,100,40) becomes (170,85,34), so consecutive segments show a visible
			// joint.
			DrawLine(MyGraphics,StartPoint.X,StartPoint.Y,StartPoint.X-LINE_WIDTH,StartPoint.Y+LINE_WIDTH,Color.FromArgb((int)(FillColor.R*0.85),(int)(FillColor.G*0.85),(int)(FillColor.B*0.85)),1,DashStyle.Solid);

		}
		/// <summary>
		/// Draws text with its top-left corner at the given point, in a Times New Roman font of the
		/// given point size; font and brush are released after the call.
		/// </summary>
		private void DrawText(Graphics MyGraphics,string MyString,int XStart,int YStart,Color RGBColor,int FontSize)
		{
			Font myFont=new Font("Times New Roman",FontSize);
			SolidBrush myBrush=new SolidBrush(RGBColor);
 
			MyGraphics.DrawString(MyString,myFont,myBrush,XStart,YStart);
			myBrush.Dispose();
			myFont.Dispose();
		}
		
		
		/// <summary>
		/// Fills a rectangle from (XStart,YStart) to (XEnd,YEnd), so XEnd must exceed XStart and
		/// YEnd exceed YStart for anything to appear. With Is3D 0 it is a flat fill; otherwise it
		/// draws a cylinder-like bar shaded from the center outward.
		/// </summary>
		private void DrawRect(Graphics MyGraphics,int XStart,int YStart,int XEnd,int YEnd,Color RGBColor,int Is3D)
		{
			if(Is3D==0)//2D
				MyGraphics.FillRectangle(new SolidBrush(RGBColor),new System.Drawing.Rectangle(XStart,YStart,(XEnd-XStart),(YEnd-YStart)));
				
			else
			{
				// Half the rectangle width minus one: the number of one-pixel columns shaded on
				// each side of the center. An 11 pixel wide bar gives 4.
				int Difference=System.Math.Abs(XStart-XEnd)/2-1;

				if(System.Math.Abs(XStart-YEnd)%2==1)
					MyGraphics.FillRectangle(new SolidBrush(RGBColor),new Rectangle((XStart+XEnd)/2,YStart,1,YEnd-YStart));
					
				else
					MyGraphics.FillRectangle(new SolidBrush(RGBColor),new Rectangle((XStart+XEnd)/2,YStart,0,YEnd-YStart));
				{
					int average;
					// Divisor for the darkening ramp, kept at least 1 so a bar narrower than four
					// pixels does not divide by zero.
					int ShadeSteps=System.Math.Max(Difference*2,1);
					for(int i=0;i<=Difference;i++)
					{
						if((XStart+YEnd)%2==1)
							average = XStart+XEnd+1;
						else
							average = XStart+XEnd;
						// Column i to the right of center keeps the fraction 1 - i/ShadeSteps of
						// each channel. With Difference 4 and ShadeSteps 8, the outermost columns
						// (i=4) come out at half brightness, e.g. red 200 becomes 200-200*4/8 =
						// 100. The next line mirrors this to the left.
						DrawLine(MyGraphics,average/2+i,YStart,average/2+i,YEnd,Color.FromArgb(RGBColor.R-RGBColor.R*i/ShadeSteps,RGBColor.G-RGBColor.G*i/ShadeSteps,RGBColor.B-RGBColor.B*i/ShadeSteps),1,DashStyle.Solid);
						DrawLine(MyGraphics,average/2-i,YStart,average/2-i,YEnd,Color.FromArgb(RGBColor.R-RGBColor.R*i/ShadeSteps,RGBColor.G-RGBColor.G*i/ShadeSteps,RGBColor.B-RGBColor.B*i/ShadeSteps),1,DashStyle.Solid);
					}
				}
			}
		}
			
			
		/// <summary>
		/// Draws a slice outline in mid grey, then fills it with the slice color, inside the
		/// bounding box from (XStart,YStart) to (XEnd,YEnd). Angles are GDI+ degrees measured
		/// clockwise from the positive x axis, and the sweep is EndDegree minus StartDegree.
		/// </summary>
		private void DrawPie(Graphics MyGraphics,int XStart,int YStart,int XEnd,int YEnd,float StartDegree,float EndDegree,Color RGBColor)
		{
			Pen myPen=new Pen(Color.FromArgb(128,128,128),1);
			MyGraphics.DrawPie(myPen,XStart,YStart,XEnd-XStart,YEnd-YStart,StartDegree,(EndDegree-StartDegree));

			
			SolidBrush myBrush=new SolidBrush(RGBColor);
			MyGraphics.FillPie(myBrush,XStart,YStart,XEnd-XStart,YEnd-YStart,StartDegree,(EndDegree-StartDegree));

			myBrush.Dispose();
			myPen.Dispose();
		}

		/// <summary>
		/// Strokes an elliptical arc in the given color. Unlike DrawPie, the last argument is
		/// passed straight through as the sweep angle, so callers supply a sweep rather than an end
		/// angle.
		/// </summary>
		private void DrawArc(Graphics MyGraphics,int XStart,int YStart,int XEnd,int YEnd,float StartDegree,float EndDegree,Color RGBColor)
		{
			Pen myPen=new Pen(RGBColor,1);
			MyGraphics.DrawArc(myPen,XStart,YStart,XEnd-XStart,YEnd-YStart,StartDegree,EndDegree);

			myPen.Dispose();
		}

		/// <summary>
		/// Draws one complete pie centered at (CenterX,CenterY) with radii Rx and Ry. Data holds
		/// PieItemNum numeric values and DataColor three color channels per slice, both
		/// comma-separated, and each slice spans its share of 360 degrees. When the class field
		/// Is3D is 1, the front half gets a thickness effect.
		/// </summary>
		private void DrawFullPie(Graphics MyGraphics,int CenterX,int CenterY,int Rx,int Ry,int PieItemNum,string Data,string DataColor)
		{
			int StartY,StartX,EndY,EndX;
			string[] DataArray;
			double DataSum;
			float StartDegree;
			float EndDegree;
			// The split limit of PieItemNum+1 keeps the first PieItemNum values as separate
			// entries and folds anything after them, including the trailing empty entry BuildPie
			// appends, into one last element that is not read. Fewer values than PieItemNum make
			// the indexing below throw.
			DataArray=Data.Split(new char[]{','},PieItemNum+1);

			DataSum=0;
			// The total is the sum of the slice values only, so each slice's angle is
			// value/total*360; a total of zero makes every angle a division by zero.
			for(int j=0;j<PieItemNum;j++)
			
				DataSum=DataSum+System.Convert.ToDouble(DataArray[j]);
			
			

			string[] RGBColor;
			RGBColor=DataColor.Split(new char[]{','},PieItemNum*3+1);

			
			// The bounding box reaches Rx to each side of the center and Ry above and below it.
			StartY=CenterY-Ry;
			StartX=CenterX-Rx;
			EndY=CenterY+Ry;
			EndX=CenterX+Rx;

			StartDegree=0;
			EndDegree=0;
			// Start and end angles accumulate across slices. For values 5,3,2 (total 10), slice 0
			// spans 0 to 180 degrees, slice 1 spans 180 to 288, and slice 2 spans 288 to 360.
			for(int j=0;j<PieItemNum;j++)
			{
				if(j==0)
				StartDegree=0;
				else
					StartDegree=StartDegree+System.Convert.ToSingle(DataArray[j-1])/System.Convert.ToSingle(DataSum)*360;
				EndDegree=EndDegree+System.Convert.ToSingle(DataArray[j])/System.Convert.ToSingle(DataSum)*360;
				// Slice j takes its color from entries 3j, 3j+1 and 3j+2 of the color list;
				// channels outside 0 to 255 make Color.FromArgb throw.
				DrawPie(MyGraphics,StartX,StartY,EndX,EndY,StartDegree,EndDegree,Color.FromArgb(System.Convert.ToInt32(RGBColor[j*3]),System.Convert.ToInt32(RGBColor[j*3+1]),System.Convert.ToInt32(RGBColor[j*3+2])));
				// Only slices that start in the lower half (0 to 180 degrees, the side facing the
				// viewer) get a rim, and the rim stops at 180 so it never shows on the back.
				if(Is3D==1&&StartDegree<=180)
				{
					float JEndDegree;
					if(EndDegree>=180)
						JEndDegree=180;
					else
						JEndDegree=EndDegree;
					// Stacks Rx*0.05+1 copies of the arc, each one pixel lower, in the slice color
					// scaled to 70%, forming the pie's side wall. With Rx 50 that is (int)2.5+1 =
					// 3 arcs, a wall 3 pixels high.
					for(int i=0;i<=(int)(Rx*0.05);i++)
					
						DrawArc(MyGraphics,StartX,StartY+i,EndX,EndY+i,StartDegree,JEndDegree-StartDegree,Color.FromArgb(System.Convert.ToInt32(RGBColor[j*3])*7/10,System.Convert.ToInt32(RGBColor[j*3+1])*7/10,System.Convert.ToInt32(RGBColor[j*3+2])*7/10));
				}
			}
				
		}

		#endregion

		#region "the public function for generate graph"
		/// <summary>
		/// Generate a line graph and return it as a Bitmap.
		/// </summary>
		public System.Drawing.Bitmap BuildLine()
		{
			// Builds a 2D line chart with LineNum series over WidthNum x positions. LineData holds
			// LineNum*WidthNum values ordered series by series, so value j of series i sits at
			// index i*WidthNum+j. WidthTxt needs WidthNum labels, HeightTxt HeightNum labels and
			// LineDes LineNum names.
			int Width;
			int Height;
			Color[] MyLineColor=new Color[LineNum];


			#region "Change Data to internal vars"
			
			string[] LineValue;
			// Each split limit is the expected count plus one, so surplus text ends up in an extra
			// element that is never read; too few entries make later indexing throw.
			LineValue=LineData.Split(new char[]{','},LineNum*WidthNum+1);

			string[] My_Width;
			My_Width=WidthTxt.Split(new char[]{','},WidthNum+1);

			
			string[] My_Height;
			My_Height=HeightTxt.Split(new char[]{','},HeightNum+1);

			string[] HintTxt;
			HintTxt=LineDes.Split(new char[]{','},LineNum+1);
			
			// The maximum starts at 0, so negative values never raise it. All points are scaled by
			// this maximum, so at least one value must be positive.
			double My_MaximumValue=0;
			for(int i=0;i<LineNum*WidthNum;i++)
			{
				if(My_MaximumValue<System.Convert.ToDouble(LineValue[i]))
					My_MaximumValue=System.Convert.ToDouble(LineValue[i]);
			}
			
			#endregion

			// Canvas width grows 50 pixels per x category plus fixed margins, then is zoomed, and
			// height is three fifths of width. With WidthNum 8 and Zoom 0.8: (400+185)*0.8 = 468
			// wide and 280 high, leaving a plot span of 468-185 = 283 pixels.
			Width=(int)(Zoom*(WidthNum*50+LEFT_SPACE+RIGHT_SPACE+DES_SPACE+Y_DES_SPACE));
			Height=Width*3/5;

			#region "Set Colors to the Lines"
			// Each series gets a random color; Next(255) returns 0 to 254 per channel.
			Random MyRandom=new Random();
			for(int i=0;i<LineNum;i++)
			MyLineColor[i]=Color.FromArgb(MyRandom.Next(255),MyRandom.Next(255),MyRandom.Next(255));
			#endregion

			#region "the basic frame work"
			this.MyBitmap=new Bitmap(Width,Height,PixelFormat.Format32bppArgb);			
			this.MyGraphics=Graphics.FromImage(MyBitmap);
			MyGraphics.SmoothingMode = SmoothingMode.AntiAlias;

			// White background; the frame and shadow drawn next sit on top of it.
			MyGraphics.FillRectangle(new SolidBrush(Color.FromArgb(255,255,255)),new System.Drawing.Rectangle(0,0,Width,Height));

			int MyFactor=1;
			// Draws the drop shadow as five one-pixel strips along the bottom and right edges.
			// i/(MyFactor*DEFAULT_SCALE) is integer division and is 0 for every i in the loop, so
			// every strip is grey 128.
			for(int i=0;i<DEFAULT_SCALE*MyFactor;i++)
			{
				DrawLine(MyGraphics,DEFAULT_SCALE*MyFactor,Height-i,Width-i,Height-i,Color.FromArgb(128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128),1,DashStyle.Solid);
				DrawLine(MyGraphics,Width-i,DEFAULT_SCALE*MyFactor,Width-i,Height-i+1,Color.FromArgb(128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128),1,DashStyle.Solid);
			}

			// The four black lines form the chart border just inside the shadow, DEFAULT_SCALE
			// pixels from the right and bottom edges.
			DrawLine(MyGraphics,0,0,0,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,0,0,Width-DEFAULT_SCALE*MyFactor,0,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,Width-DEFAULT_SCALE*MyFactor,0,Width-DEFAULT_SCALE*MyFactor,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,0,Height-DEFAULT_SCALE*MyFactor,Width-DEFAULT_SCALE*MyFactor,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);

			#endregion

			#region "The Axies"
			//draw pillar
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE,LEFT_SPACE+Y_DES_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,LineColor,1,DashStyle.Solid);
			//draw base
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,Width-RIGHT_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,LineColor,1,DashStyle.Solid);
			
			//draw the beard of the pillar
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE,LEFT_SPACE+Y_DES_SPACE-ARROW_WIDTH,UP_SPACE+ARROW_WIDTH,LineColor,1,DashStyle.Solid);
			// Second stroke of the arrowhead at the top of the y axis; the two strokes spread
			// ARROW_WIDTH pixels down and to each side.
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE,LEFT_SPACE+Y_DES_SPACE+ARROW_WIDTH,UP_SPACE+ARROW_WIDTH,LineColor,1,DashStyle.Solid);

			//draw the beard of the base
			DrawLine(MyGraphics,Width-RIGHT_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,Width-RIGHT_SPACE-ARROW_WIDTH,Height-BUTTOM_SPACE-X_DES_SPACE+ARROW_WIDTH,LineColor,1,DashStyle.Solid);
			// Second stroke of the arrowhead at the right end of the x axis.
			DrawLine(MyGraphics,Width-RIGHT_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,Width-RIGHT_SPACE-ARROW_WIDTH,Height-BUTTOM_SPACE-X_DES_SPACE-ARROW_WIDTH,LineColor,1,DashStyle.Solid);

			//draw the height value
			for(int i=0;i<HeightNum;i++)
			{
				// Horizontal grid lines run from y = 40 downward in steps of
				// (Height-80)/HeightNum; with Height 280 and HeightNum 5 they fall at 40, 80, 120,
				// 160 and 200. The dashed grid stops short of the legend column.
				DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/HeightNum,Width-RIGHT_SPACE-DES_SPACE,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/HeightNum,Color.FromArgb(128,128,128),1,DashStyle.Dash);
				DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/HeightNum,LEFT_SPACE+Y_DES_SPACE+ARROW_WIDTH,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/HeightNum,LineColor,1,DashStyle.Solid);
				// Labels are read in reverse, so the last HeightTxt entry sits beside the top grid
				// line and the first beside the lowest.
				DrawText(MyGraphics,My_Height[HeightNum-1-i],LEFT_SPACE/2,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/HeightNum-5,LineColor,FontSize);
			}
				
			//draw the width value
			
			for(int i=1;i<=WidthNum;i++)//i start with 1,this is the begin pointer
			{
				// The vertical grid line and tick for category i sit at 50 + span*i/WidthNum. With
				// a 283 pixel span and 8 categories, i=1 lands at x=85 and i=8 at x=333. No tick
				// goes on the y axis itself, which is why i starts at 1.
				DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*i/WidthNum,Height-BUTTOM_SPACE-X_DES_SPACE,LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*i/WidthNum,UP_SPACE*2,Color.FromArgb(128,128,128),1,DashStyle.Dash);
				DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*i/WidthNum,Height-BUTTOM_SPACE-X_DES_SPACE,LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*i/WidthNum,Height-BUTTOM_SPACE-X_DES_SPACE-ARROW_WIDTH,LineColor,1,DashStyle.Dash);
				DrawText(MyGraphics,My_Width[i-1],LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*i/WidthNum,Height-BUTTOM_SPACE-X_DES_SPACE+ARROW_WIDTH,LineColor,FontSize);
			}
			#endregion

			#region "Draw the Lines in Graph"
			// For each series, point j (1-based) of WidthNum points is drawn at the x of tick j.
			// Segment j joins point j to point j+1, so WidthNum points give WidthNum-1 segments.
			for(int i=0;i<LineNum;i++)
			{
				for(int j=1;j<WidthNum;j++)
				{
					// A value v maps to y = base - plotHeight*v/max, where base is Height-40 and
					// plotHeight is Height-80. With Height 280 and max 50, v=50 lands on y=40 (the
					// top grid line) and v=25 on y=140.
					DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*j/WidthNum,(int)(Height-BUTTOM_SPACE-X_DES_SPACE-(Height-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE-UP_SPACE)*Convert.ToDouble(LineValue[i*WidthNum+j-1])/My_MaximumValue),LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*(j+1)/WidthNum,(int)(Height-BUTTOM_SPACE-X_DES_SPACE-(Height-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE-UP_SPACE)*Convert.ToDouble(LineValue[i*WidthNum+j])/My_MaximumValue),MyLineColor[i],1,DashStyle.Solid);
					// Both ends of each segment are labelled in 7-point text, so interior points
					// are written twice at the same spot.
					DrawText(MyGraphics,LineValue[i*WidthNum+j-1],LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*j/WidthNum,(int)(Height-BUTTOM_SPACE-X_DES_SPACE-(Height-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE-UP_SPACE)*Convert.ToDouble(LineValue[i*WidthNum+j-1])/My_MaximumValue),LineColor,7);
					DrawText(MyGraphics,LineValue[i*WidthNum+j],LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*(j+1)/WidthNum,(int)(Height-BUTTOM_SPACE-X_DES_SPACE-(Height-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE-UP_SPACE)*Convert.ToDouble(LineValue[i*WidthNum+j])/My_MaximumValue),LineColor,7);
				}
				#region "Title of the Line"
				// Legend entry i is a flat 69 by 23 pixel swatch in the series color, placed in
				// slot i of LineNum+1 equal slots down the legend column. The last slot is kept
				// for the maximum value below.
				DrawRect(MyGraphics,Width-RIGHT_SPACE-DES_SPACE+23,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(LineNum+1),Width-RIGHT_SPACE-DES_SPACE+92,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(LineNum+1)+23,MyLineColor[i],0);
				
				// Names longer than eight characters are cut to eight plus an ellipsis to fit the
				// legend column.
				if(HintTxt[i].Length>8)
					DrawText(MyGraphics,HintTxt[i].Substring(0,8)+"...",Width-RIGHT_SPACE-DES_SPACE+14,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(LineNum+1)+28,MyLineColor[i],FontSize);
				else
					DrawText(MyGraphics,HintTxt[i],Width-RIGHT_SPACE-DES_SPACE+14,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(LineNum+1)+28,MyLineColor[i],FontSize);
				#endregion
			}
			// A fixed caption and, below it, the maximum value in red fill the extra legend slot
			// at index LineNum.
			DrawText(MyGraphics,"最大值",Width-RIGHT_SPACE-DES_SPACE+38,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*LineNum/(LineNum+1),LineColor,8);
			DrawText(MyGraphics,My_MaximumValue.ToString(),Width-RIGHT_SPACE-DES_SPACE+38,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*LineNum/(LineNum+1)+15,Color.FromArgb(255,0,0),8);
			#endregion
			
			// The title is roughly centered over the plot by subtracting 3 pixels per character
			// from the midpoint.
			DrawText(MyGraphics,Title,(Width-LEFT_SPACE-RIGHT_SPACE-Y_DES_SPACE-DES_SPACE)/2+LEFT_SPACE+RIGHT_SPACE-Title.Length*3,TITLE_SPACE/2,TitleColor,FontSize+1);
			// The current date and time and a fixed credit string are written across the top right
			// in 7-point text.
			DrawText(MyGraphics,"Build Date:"+DateTime.Now.ToString(),Width-265,1,Color.FromArgb(128,128,128),7);
			DrawText(MyGraphics,"CopyRight Chart Studio",Width-135,1,Color.FromArgb(0,128,0),7);
			// The returned bitmap is the same object held in MyBitmap, so ObjDispose disposes the
			// caller's image too.
			return this.MyBitmap;
		}
		
		/// <summary>
		/// Generate a 3D line graph and return it as a Bitmap.
		/// </summary>
		public System.Drawing.Bitmap Build3DLine()
		{
			// Builds the line chart with a depth effect. The input layout matches BuildLine. The
			// plot shifts by LINE_WIDTH*LineNum pixels of depth, and each series becomes a ribbon
			// placed one LINE_WIDTH step closer to the viewer than the previous one.
			int Width;
			int Height;
			int PillarHeight;
			int BaseLength;								
			Color[] MyLineColor=new Color[LineNum];

			Point PointStart=new Point();
			Point PointEnd=new Point();
			
			#region "Change Data to internal vars"
			
			string[] LineValue;
			LineValue=LineData.Split(new char[]{','},LineNum*WidthNum+1);

			string[] My_Width;
			My_Width=WidthTxt.Split(new char[]{','},WidthNum+1);

			
			string[] My_Height;
			My_Height=HeightTxt.Split(new char[]{','},HeightNum+1);

			string[] HintTxt;
			HintTxt=LineDes.Split(new char[]{','},LineNum+1);
			
			double My_MaximumValue=0;
			for(int i=0;i<LineNum*WidthNum;i++)
			{
				if(My_MaximumValue<System.Convert.ToDouble(LineValue[i]))
					My_MaximumValue=System.Convert.ToDouble(LineValue[i]);
			}
			
			#endregion

			Width=(int)(Zoom*(WidthNum*50+LEFT_SPACE+RIGHT_SPACE+DES_SPACE+Y_DES_SPACE));
			Height=Width*3/5;

			// PillarHeight is the vertical span from the top grid line (y=40) to the x axis
			// (Height-40), that is Height-80. BaseLength is the horizontal span between the y axis
			// and the legend column.
			PillarHeight=Height-UP_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE;
			BaseLength=(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE);


			#region "Set Colors to the Lines"
			Random MyRandom=new Random();
			for(int i=0;i<LineNum;i++)
			{
				MyLineColor[i]=Color.FromArgb(MyRandom.Next(255),MyRandom.Next(255),MyRandom.Next(255));

				// Colors with every channel below 220 get any channel below 90 raised by 160, so
				// the ribbon never comes out too dark. The largest result is 89+160 = 249, still
				// in range. For example, (40,120,200) becomes (200,120,200).
				if(MyLineColor[i].R<0xdc&&MyLineColor[i].G<0xdc&&MyLineColor[i].B<0xdc)//make the line color's lighter
				{
					if(MyLineColor[i].R<0x5a)
						MyLineColor[i]=Color.FromArgb(MyLineColor[i].R+0xa0,MyLineColor[i].G,MyLineColor[i].B);
					if(MyLineColor[i].G<0x5a)
						MyLineColor[i]=Color.FromArgb(MyLineColor[i].R,MyLineColor[i].G+0xa0,MyLineColor[i].B);
					if(MyLineColor[i].B<0x5a)
						MyLineColor[i]=Color.FromArgb(MyLineColor[i].R,MyLineColor[i].G,MyLineColor[i].B+0xa0);
				}
			}
			#endregion

			#region "the basic frame work"
			// Canvas setup, shadow and border are the same as in BuildLine.
			this.MyBitmap=new Bitmap(Width,Height,PixelFormat.Format32bppArgb);			
			this.MyGraphics=Graphics.FromImage(MyBitmap);
			MyGraphics.SmoothingMode = SmoothingMode.AntiAlias;

			MyGraphics.FillRectangle(new SolidBrush(Color.FromArgb(255,255,255)),new System.Drawing.Rectangle(0,0,Width,Height));

			
			int MyFactor=1;
			for(int i=0;i<DEFAULT_SCALE*MyFactor;i++)
			{
				DrawLine(MyGraphics,DEFAULT_SCALE*MyFactor,Height-i,Width-i,Height-i,Color.FromArgb(128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128),1,DashStyle.Solid);
				DrawLine(MyGraphics,Width-i,DEFAULT_SCALE*MyFactor,Width-i,Height-i+1,Color.FromArgb(128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128),1,DashStyle.Solid);
			}

			DrawLine(MyGraphics,0,0,0,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,0,0,Width-DEFAULT_SCALE*MyFactor,0,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,Width-DEFAULT_SCALE*MyFactor,0,Width-DEFAULT_SCALE*MyFactor,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,0,Height-DEFAULT_SCALE*MyFactor,Width-DEFAULT_SCALE*MyFactor,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);

			#endregion

			#region "The Axies"
			//draw pillar
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE*2+LINE_WIDTH*LineNum,LEFT_SPACE+Y_DES_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,LineColor,1,DashStyle.Solid);
			
			//Draw Z
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE+LINE_WIDTH*LineNum,UP_SPACE*2,LEFT_SPACE+Y_DES_SPACE+LINE_WIDTH*LineNum,Height-BUTTOM_SPACE-X_DES_SPACE-LINE_WIDTH*LineNum,Color.FromArgb(128,128,128),1,DashStyle.Dash);

			//draw base
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,Width-RIGHT_SPACE-DES_SPACE-LINE_WIDTH*LineNum,Height-BUTTOM_SPACE-X_DES_SPACE,LineColor,1,DashStyle.Solid);
			// Back edge of the floor, drawn LINE_WIDTH*LineNum pixels up and to the right of the
			// front x axis. The dashed lines that follow join front and back corners to outline
			// the floor and the back wall.
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE+LINE_WIDTH*LineNum,Height-BUTTOM_SPACE-X_DES_SPACE-LINE_WIDTH*LineNum,LEFT_SPACE+Y_DES_SPACE+BaseLength,Height-BUTTOM_SPACE-X_DES_SPACE-LINE_WIDTH*LineNum,Color.FromArgb(180,180,180),1,DashStyle.Solid);
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,LEFT_SPACE+Y_DES_SPACE+LINE_WIDTH*LineNum,Height-BUTTOM_SPACE-X_DES_SPACE-LINE_WIDTH*LineNum,Color.FromArgb(128,128,128),1,DashStyle.Dash);
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE*2+LINE_WIDTH*LineNum,LEFT_SPACE+Y_DES_SPACE+LINE_WIDTH*LineNum,UP_SPACE*2,Color.FromArgb(128,128,128),1,DashStyle.Dash);
			DrawLine(MyGraphics,Width-RIGHT_SPACE-DES_SPACE-LINE_WIDTH*LineNum,Height-BUTTOM_SPACE-X_DES_SPACE,Width-RIGHT_SPACE-DES_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE-LINE_WIDTH*LineNum,Color.FromArgb(128,128,128),1,DashStyle.Dash);

			//draw the height value
			for(int i=0;i<HeightNum;i++)
			{
				// Grid lines are drawn on the back wall. They start at the depth-shifted axis and
				// are spaced over PillarHeight minus the depth, and the next line slants each one
				// back to the front axis.
				DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE+LINE_WIDTH*LineNum,UP_SPACE*2+(PillarHeight-LINE_WIDTH*LineNum)*i/HeightNum,Width-RIGHT_SPACE-DES_SPACE,UP_SPACE*2+(PillarHeight-LINE_WIDTH*LineNum)*i/HeightNum,Color.FromArgb(180,180,180),1,DashStyle.Dash);
				DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE*2+LINE_WIDTH*LineNum+(PillarHeight-LINE_WIDTH*LineNum)*i/HeightNum,LEFT_SPACE+Y_DES_SPACE+LINE_WIDTH*LineNum,UP_SPACE*2+(PillarHeight-LINE_WIDTH*LineNum)*i/HeightNum,Color.FromArgb(128,128,128),1,DashStyle.Dash);
				DrawText(MyGraphics,My_Height[HeightNum-1-i],LEFT_SPACE/2,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/HeightNum-5,LineColor,FontSize);
			}
			//draw the width value
			for(int i=1;i<=WidthNum;i++)//i start with 1,this is the begin pointer
			{
				// Vertical grid lines also sit on the back wall, spread over BaseLength minus the
				// depth.
				DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE+LINE_WIDTH*LineNum+(BaseLength-LINE_WIDTH*LineNum)*i/WidthNum,Height-BUTTOM_SPACE-X_DES_SPACE-LINE_WIDTH*LineNum,LEFT_SPACE+Y_DES_SPACE+LINE_WIDTH*LineNum+(BaseLength-LINE_WIDTH*LineNum)*i/WidthNum,UP_SPACE*2,Color.FromArgb(180,180,180),1,DashStyle.Dash);
				DrawText(MyGraphics,My_Width[i-1],LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*i/WidthNum,Height-BUTTOM_SPACE-X_DES_SPACE+ARROW_WIDTH,LineColor,FontSize);
			}
			#endregion

			#region "Draw back holder"
			// Fills the floor parallelogram in light grey. Each row i is one pixel higher and one
			// pixel further right, up to the full depth of LINE_WIDTH*LineNum rows.
			for(int i=1;i<LINE_WIDTH*LineNum;i++)
			{
				DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE+i,Height-BUTTOM_SPACE-X_DES_SPACE-i,Width-RIGHT_SPACE-DES_SPACE-LINE_WIDTH*LineNum+i+1,Height-BUTTOM_SPACE-X_DES_SPACE-i,Color.FromArgb(192,192,192),1,DashStyle.Solid);
			}
			#endregion

			#region "Draw the Lines in Graph"

			for(int i=0;i<LineNum;i++)
			{
				for(int j=1;j<WidthNum;j++)
				{
					// Series i is shifted left by i*LINE_WIDTH and its baseline raised by
					// (LineNum-i)*LINE_WIDTH, so series 0 lies at the back and the last series at
					// the front. With LineNum 2, series 0 moves up 20 pixels, and series 1 moves
					// left 10 and up 10.
					PointStart.X=LEFT_SPACE+Y_DES_SPACE+LINE_WIDTH*LineNum+(BaseLength-LINE_WIDTH*LineNum)*j/WidthNum-i*LINE_WIDTH;
					// Values scale over PillarHeight minus the depth. The highest point of series
					// 0 therefore reaches y = (Height-40) - PillarHeight = 40, the top of the back
					// wall.
					PointStart.Y=(int)(Height-BUTTOM_SPACE-X_DES_SPACE-(PillarHeight-LineNum*LINE_WIDTH)*Convert.ToDouble(LineValue[i*WidthNum+j-1])/My_MaximumValue-(LineNum-i)*LINE_WIDTH);
					
					PointEnd.X=LEFT_SPACE+Y_DES_SPACE+LINE_WIDTH*LineNum+(BaseLength-LINE_WIDTH*LineNum)*(j+1)/WidthNum-i*LINE_WIDTH;
					PointEnd.Y=(int)(Height-BUTTOM_SPACE-X_DES_SPACE-(PillarHeight-LineNum*LINE_WIDTH)*Convert.ToDouble(LineValue[i*WidthNum+j])/My_MaximumValue-(LineNum-i)*LINE_WIDTH);
				
					
					// Screen y grows downward, so End.Y < Start.Y means a rising segment. Rising
					// segments are drawn at 70% of the series color, and falling or flat ones at
					// full color.
					if(PointEnd.Y<PointStart.Y)
						DrawRgn(MyGraphics,PointStart,PointEnd,Color.FromArgb((int)(MyLineColor[i].R*0.7),(int)(MyLineColor[i].G*0.7),(int)(MyLineColor[i].B*0.7)));
					else					
						DrawRgn(MyGraphics,PointStart,PointEnd,MyLineColor[i]);
					
					DrawText(MyGraphics,LineValue[i*WidthNum+j-1],LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*j/WidthNum,(int)(Height-BUTTOM_SPACE-X_DES_SPACE-(Height-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE-UP_SPACE)*Convert.ToDouble(LineValue[i*WidthNum+j-1])/My_MaximumValue),LineColor,7);
					DrawText(MyGraphics,LineValue[i*WidthNum+j],LEFT_SPACE+Y_DES_SPACE+(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)*(j+1)/WidthNum,(int)(Height-BUTTOM_SPACE-X_DES_SPACE-(Height-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE-UP_SPACE)*Convert.ToDouble(LineValue[i*WidthNum+j])/My_MaximumValue),LineColor,7);
				}
				#region "Title of the Line"
				// The legend matches BuildLine's, with flat swatches.
				DrawRect(MyGraphics,Width-RIGHT_SPACE-DES_SPACE+23,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(LineNum+1),Width-RIGHT_SPACE-DES_SPACE+92,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(LineNum+1)+23,MyLineColor[i],0);
				
				if(HintTxt[i].Length>8)
					DrawText(MyGraphics,HintTxt[i].Substring(0,8)+"...",Width-RIGHT_SPACE-DES_SPACE+14,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(LineNum+1)+28,MyLineColor[i],FontSize);
				else
					DrawText(MyGraphics,HintTxt[i],Width-RIGHT_SPACE-DES_SPACE+14,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(LineNum+1)+28,MyLineColor[i],FontSize);
				#endregion
			}
			
			DrawText(MyGraphics,"最大值",Width-RIGHT_SPACE-DES_SPACE+38,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*LineNum/(LineNum+1),LineColor,8);
			DrawText(MyGraphics,My_MaximumValue.ToString(),Width-RIGHT_SPACE-DES_SPACE+38,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*LineNum/(LineNum+1)+15,Color.FromArgb(255,0,0),8);
			#endregion
			
			DrawText(MyGraphics,Title,(Width-LEFT_SPACE-RIGHT_SPACE-Y_DES_SPACE-DES_SPACE)/2+LEFT_SPACE+RIGHT_SPACE-Title.Length*3,TITLE_SPACE/2,TitleColor,FontSize+1);
			DrawText(MyGraphics,"Build Date:"+DateTime.Now.ToString(),Width-265,1,Color.FromArgb(128,128,128),7);
			DrawText(MyGraphics,"CopyRight Chart Studio",Width-135,1,Color.FromArgb(0,128,0),7);
			return this.MyBitmap;
		}
		

		/// <summary>
		/// Generate a bar graph and return it as a Bitmap.
		/// </summary>
		public System.Drawing.Bitmap BuildBar()
		{
			// Builds a grouped bar chart. For each of WidthNum categories it draws BarNum bars
			// side by side, ending at the category's tick. BarData is ordered series by series,
			// with value j of series i at index i*WidthNum+j, and BarDes holds BarNum names.
			int Width;
			int Height;
			int SectionLength;
			int BaseLength;
			Color[] BarColor=new Color[BarNum];

			#region "Change Data to internal vars"
			
			string[] BarValue;
			BarValue=BarData.Split(new char[]{','},BarNum*WidthNum+1);

			string[] My_Width;
			My_Width=WidthTxt.Split(new char[]{','},WidthNum+1);

			
			string[] My_Height;
			My_Height=HeightTxt.Split(new char[]{','},HeightNum+1);

			string[] HintTxt;
			HintTxt=BarDes.Split(new char[]{','},BarNum+1);
			
			// As in the line charts, bar heights scale against this maximum, which starts at 0.
			double My_MaximumValue=0;
			for(int i=0;i<BarNum*WidthNum;i++)
			{
				if(My_MaximumValue<System.Convert.ToDouble(BarValue[i]))
					My_MaximumValue=System.Convert.ToDouble(BarValue[i]);
			}
			
			#endregion

			Width=(int)(Zoom*(WidthNum*50+LEFT_SPACE+RIGHT_SPACE+DES_SPACE+Y_DES_SPACE));
			Height=Width*3/5;
			// SectionLength is one bar width: each category's share of the plot span, divided into
			// BarNum+1 parts so that one part is left as a gap. With a 283 pixel span, 8
			// categories and 2 series: 283/8 = 35, and 35/3 = 11 pixels per bar.
			SectionLength=(Width-LEFT_SPACE-RIGHT_SPACE-DES_SPACE-Y_DES_SPACE)/WidthNum/(BarNum+1);

			#region "Compute Exactly BaseLength"
			if(((Width-LEFT_SPACE-RIGHT_SPACE-Y_DES_SPACE-DES_SPACE)/(WidthNum*(BarNum+1))*10)%10!=0)
			{
				BaseLength=(Width-LEFT_SPACE-RIGHT_SPACE-Y_DES_SPACE-DES_SPACE)/(WidthNum*(BarNum+1))*(BarNum+1)*WidthNum;
			}
			else
			{
				// BaseLength is the plot span from the y axis to the legend column.
				BaseLength=(Width-LEFT_SPACE-RIGHT_SPACE-Y_DES_SPACE-DES_SPACE);
			}
			#endregion

			#region "Set Colors to the Bars"
			Random MyRandom=new Random();
			for(int i=0;i<BarNum;i++)
			{
				BarColor[i]=Color.FromArgb(MyRandom.Next(255),MyRandom.Next(255),MyRandom.Next(255));

				// Dark colors (every channel below 220) get channels under 90 raised by 110 in 2D
				// or 160 in 3D. Otherwise the offset 20-Is3D*20 is subtracted from qualifying
				// channels, which is 20 in 2D and 0 in 3D. Is3D must be 0 or 1 here, since larger
				// values can push a channel past 255, and Color.FromArgb then throws.
				if(BarColor[i].R<0xdc&&BarColor[i].G<0xdc&&BarColor[i].B<0xdc)//make the Bar color's lighter
				{
					if(BarColor[i].R<0x5a)
						BarColor[i]=Color.FromArgb(BarColor[i].R+0x6e+Is3D*0x32,BarColor[i].G,BarColor[i].B);
					if(BarColor[i].G<0x5a)
						BarColor[i]=Color.FromArgb(BarColor[i].R,BarColor[i].G+0x6e+Is3D*0x32,BarColor[i].B);
					if(BarColor[i].B<0x5a)
						BarColor[i]=Color.FromArgb(BarColor[i].R,BarColor[i].G,BarColor[i].B+0x6e+Is3D*0x32);
				}
				else
				{
					if(BarColor[i].R>0xdc)
						BarColor[i]=Color.FromArgb(BarColor[i].R-0x14+Is3D*0x14,BarColor[i].G,BarColor[i].B);
					if(BarColor[i].G>0x16)
						BarColor[i]=Color.FromArgb(BarColor[i].R,BarColor[i].G-0x14+Is3D*0x14,BarColor[i].B);
					if(BarColor[i].B>0xdc)
						BarColor[i]=Color.FromArgb(BarColor[i].R,BarColor[i].G,BarColor[i].B-0x14+Is3D*0x14);
				}
			}
			#endregion

			#region "the basic frame work"
			this.MyBitmap=new Bitmap(Width,Height,PixelFormat.Format32bppArgb);			
			this.MyGraphics=Graphics.FromImage(MyBitmap);
			MyGraphics.SmoothingMode = SmoothingMode.AntiAlias;

			MyGraphics.FillRectangle(new SolidBrush(Color.FromArgb(255,255,255)),new System.Drawing.Rectangle(0,0,Width,Height));
			
			int MyFactor=1;
			for(int i=0;i<DEFAULT_SCALE*MyFactor;i++)
			{
				DrawLine(MyGraphics,DEFAULT_SCALE*MyFactor,Height-i,Width-i,Height-i,Color.FromArgb(128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128),1,DashStyle.Solid);
				DrawLine(MyGraphics,Width-i,DEFAULT_SCALE*MyFactor,Width-i,Height-i+1,Color.FromArgb(128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128),1,DashStyle.Solid);
			}

			DrawLine(MyGraphics,0,0,0,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,0,0,Width-DEFAULT_SCALE*MyFactor,0,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,Width-DEFAULT_SCALE*MyFactor,0,Width-DEFAULT_SCALE*MyFactor,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,0,Height-DEFAULT_SCALE*MyFactor,Width-DEFAULT_SCALE*MyFactor,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);

			#endregion

			#region "The Axies"
			//draw pillar
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE,LEFT_SPACE+Y_DES_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,LineColor,1,DashStyle.Solid);
			//draw base
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,Width-RIGHT_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,LineColor,1,DashStyle.Solid);

			//draw the beard of the pillar
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE,LEFT_SPACE+Y_DES_SPACE-ARROW_WIDTH,UP_SPACE+ARROW_WIDTH,LineColor,1,DashStyle.Solid);
			DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE,LEFT_SPACE+Y_DES_SPACE+ARROW_WIDTH,UP_SPACE+ARROW_WIDTH,LineColor,1,DashStyle.Solid);

			//draw the beard of the base
			DrawLine(MyGraphics,Width-RIGHT_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,Width-RIGHT_SPACE-ARROW_WIDTH,Height-BUTTOM_SPACE-X_DES_SPACE+ARROW_WIDTH,LineColor,1,DashStyle.Solid);
			DrawLine(MyGraphics,Width-RIGHT_SPACE,Height-BUTTOM_SPACE-X_DES_SPACE,Width-RIGHT_SPACE-ARROW_WIDTH,Height-BUTTOM_SPACE-X_DES_SPACE-ARROW_WIDTH,LineColor,1,DashStyle.Solid);

			//draw the height value
			for(int i=0;i<HeightNum;i++)
			{
				DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/HeightNum,LEFT_SPACE+Y_DES_SPACE+ARROW_WIDTH,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/HeightNum,LineColor,1,DashStyle.Solid);
				DrawText(MyGraphics,My_Height[HeightNum-1-i],LEFT_SPACE/2,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/HeightNum-5,LineColor,FontSize);
			}
				
			//draw the width value
			
			for(int i=1;i<=WidthNum;i++)//i start with 1,this is the begin pointer
			{
				// Category ticks fall every BaseLength/WidthNum pixels, and each label is moved
				// left by half a bar width, toward the bars it names.
				DrawLine(MyGraphics,LEFT_SPACE+Y_DES_SPACE+BaseLength*i/WidthNum,Height-BUTTOM_SPACE-X_DES_SPACE,LEFT_SPACE+Y_DES_SPACE+BaseLength*i/WidthNum,Height-BUTTOM_SPACE-X_DES_SPACE-ARROW_WIDTH,LineColor,1,DashStyle.Solid);
				DrawText(MyGraphics,My_Width[i-1],LEFT_SPACE+Y_DES_SPACE+BaseLength*i/WidthNum-SectionLength/2,Height-BUTTOM_SPACE-X_DES_SPACE+ARROW_WIDTH,LineColor,FontSize);
			}
			#endregion
			

			#region "Draw the Bars in Graph"
			for(int i=0;i<BarNum;i++)
			{
				for(int j=1;j<WidthNum+1;j++)
					{
						// Bar i of category j spans from the tick minus (BarNum-i) bar widths to
						// the tick minus (BarNum-i-1) bar widths. With 2 series, 11 pixel bars and
						// the tick at x=85, series 0 covers 63 to 74 and series 1 covers 74 to 85.
						// Each bar runs from its scaled value down to the x axis.
						DrawRect(MyGraphics,LEFT_SPACE+Y_DES_SPACE+j*BaseLength/WidthNum-((BarNum-i))*SectionLength,(int)(Height-BUTTOM_SPACE-X_DES_SPACE-(Height-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE-UP_SPACE)*Convert.ToDouble(BarValue[WidthNum*i+j-1])/My_MaximumValue),LEFT_SPACE+Y_DES_SPACE+j*BaseLength/WidthNum-((BarNum-i-1))*SectionLength,Height-BUTTOM_SPACE-X_DES_SPACE,BarColor[i],Is3D);
						// The value label sits 15 pixels left of the bar's right edge and 12
						// pixels above its top.
						DrawText(MyGraphics,BarValue[WidthNum*i+j-1],LEFT_SPACE+Y_DES_SPACE+j*BaseLength/WidthNum-((BarNum-i-1))*SectionLength-15,(int)(Height-BUTTOM_SPACE-X_DES_SPACE-(Height-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE-UP_SPACE)*Convert.ToDouble(BarValue[WidthNum*i+j-1])/My_MaximumValue)-12,Color.FromArgb(0,0,0),7);
					}
				#region "Title of the Column"
				// Legend swatches also use Is3D, so in 3D mode they are shaded like the bars.
				DrawRect(MyGraphics,Width-RIGHT_SPACE-DES_SPACE+23,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(BarNum+1),Width-RIGHT_SPACE-DES_SPACE+92,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(BarNum+1)+23,BarColor[i],Is3D);
				
				if(HintTxt[i].Length>8)
					DrawText(MyGraphics,HintTxt[i].Substring(0,8)+"...",Width-RIGHT_SPACE-DES_SPACE+14,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(BarNum+1)+28,BarColor[i],FontSize);
				else
					DrawText(MyGraphics,HintTxt[i],Width-RIGHT_SPACE-DES_SPACE+14,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*i/(BarNum+1)+28,BarColor[i],FontSize);
				#endregion
			}
			
			

			// The maximum value caption goes in the extra legend slot at index BarNum.
			DrawText(MyGraphics,"最大值",Width-RIGHT_SPACE-DES_SPACE+38,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*BarNum/(BarNum+1),LineColor,8);
			DrawText(MyGraphics,My_MaximumValue.ToString(),Width-RIGHT_SPACE-DES_SPACE+38,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*BarNum/(BarNum+1)+15,Color.FromArgb(255,0,0),8);
			#endregion
			
			DrawText(MyGraphics,Title,(Width-LEFT_SPACE-RIGHT_SPACE-Y_DES_SPACE-DES_SPACE)/2+LEFT_SPACE+RIGHT_SPACE-Title.Length*3,TITLE_SPACE/2,TitleColor,FontSize+1);
			DrawText(MyGraphics,"Build Date:"+DateTime.Now.ToString(),Width-265,1,Color.FromArgb(128,128,128),7);
			DrawText(MyGraphics,"CopyRight Chart Studio",Width-135,1,Color.FromArgb(0,128,0),7);
			return this.MyBitmap;
		}
		/// <summary>
		/// Generate pie graphs and return them as a Bitmap.
		/// </summary>
		public System.Drawing.Bitmap BuildPie()
		{
			// Builds PieNum pies side by side, each split into the same PieItemNum slices. PieData
			// holds PieNum*PieItemNum values ordered pie by pie. PieDes names the slices for the
			// shared legend, and PicDes names each pie.
			int Width;
			int Height;
			int PieRX;
			int PieRY;
			int PieRadius;
			int[] PieCenterX=new int[PieNum];
			int	PieCenterY;
			int PieGAP;

			Color[] PieItemColor=new Color[PieItemNum];
			string MyString;
			string ColorString;

			#region "Change data to inner variable"
			
			#region "Pie Data"
			string[] PieValue;
			PieValue=PieData.Split(new char[]{','},PieNum*PieItemNum+1);
			#endregion

			#region "Hint Text Title"
			string[] My_PieItemDes;
			My_PieItemDes=PieDes.Split(new char[]{','},PieItemNum+1);
			#endregion

			#region "Pie Title"
			string[] My_PieDes;
			My_PieDes=PicDes.Split(new char[]{','},PieNum+1);
			#endregion			
			#endregion

			// ColorString collects r,g,b triples for every slice, with a trailing comma, in the
			// format DrawFullPie splits. All pies share it, so slice k has the same color in every
			// pie.
			ColorString="";

			#region "Set colors to the pies"
			Random MyRandom=new Random();			
			// Slice colors follow the same lightening rules as BuildBar.
			for(int i=0;i<PieItemNum;i++)
			{
				PieItemColor[i]=Color.FromArgb(MyRandom.Next(255),MyRandom.Next(255),MyRandom.Next(255));
				if(PieItemColor[i].R<0xdc&&PieItemColor[i].G<0xdc&&PieItemColor[i].B<0xdc)//make the Bar color's lighter
				{
					if(PieItemColor[i].R<0x5a)
						PieItemColor[i]=Color.FromArgb(PieItemColor[i].R+0x6e+Is3D*0x32,PieItemColor[i].G,PieItemColor[i].B);
					if(PieItemColor[i].G<0x5a)
						PieItemColor[i]=Color.FromArgb(PieItemColor[i].R,PieItemColor[i].G+0x6e+Is3D*0x32,PieItemColor[i].B);
					if(PieItemColor[i].B<0x5a)
						PieItemColor[i]=Color.FromArgb(PieItemColor[i].R,PieItemColor[i].G,PieItemColor[i].B+0x6e+Is3D*0x32);
				}
				else
				{
					if(PieItemColor[i].R>0xdc)
						PieItemColor[i]=Color.FromArgb(PieItemColor[i].R-0x14+Is3D*0x14,PieItemColor[i].G,PieItemColor[i].B);
					if(PieItemColor[i].G>0x16)
						PieItemColor[i]=Color.FromArgb(PieItemColor[i].R,PieItemColor[i].G-0x14+Is3D*0x14,PieItemColor[i].B);
					if(PieItemColor[i].B>0xdc)
						PieItemColor[i]=Color.FromArgb(PieItemColor[i].R,PieItemColor[i].G,PieItemColor[i].B-0x14+Is3D*0x14);
				}
				ColorString=ColorString+PieItemColor[i].R.ToString()+","+PieItemColor[i].G.ToString()+","+PieItemColor[i].B.ToString()+",";

			}
			#endregion
			
			#region "Compute Var's value"
			// Width allows 200 zoomed pixels per pie plus margins; with 2 pies and Zoom 0.8 that
			// is 320+165 = 485.
			Width=(int)(PieNum*200*Zoom+LEFT_SPACE+PIE_DES_SPACE+RIGHT_SPACE);

			// PieRX is the usable horizontal span, 485-185 = 300 in that example. PieRadius
			// divides half of it into PieNum+1 parts: 150/3 = 50.
			PieRX=Width-LEFT_SPACE-RIGHT_SPACE-Y_DES_SPACE-PIE_DES_SPACE;
			PieRadius=PieRX/2/(PieNum+1);
			PieRY=PieRadius;

			// In 3D the vertical radius shrinks to about 0.309 of PieRX/(PieNum+1), flattening
			// each pie into an ellipse: 300*0.309/3 gives 30.
			if(Is3D==1)
				PieRY=(int)(PieRX*0.309/(PieNum+1));
			
			// PieGAP is an extra shift added to every center: 300/2/2 - 300/2/3 = 75-50 = 25.
			// Centers are spaced PieRX/PieNum apart starting from 50+PieRadius, giving 100 and 250
			// before the gap and 125 and 275 after it.
			PieGAP=PieRX/2/PieNum-PieRX/2/(PieNum+1);
			for(int i=0;i<PieNum;i++)
				PieCenterX[i]=LEFT_SPACE+Y_DES_SPACE+PieRadius+i*PieRX/PieNum;
			// The row of pies is centered PieRY below the top grid line, here 40+30 = 70.
			PieCenterY=UP_SPACE*2+PieRY;

			// Height leaves 80 pixels for the title and pie captions, plus the two vertical radii
			// and room for the 3D rim (a tenth of the radius): 80+60+5 = 145.
			Height=80+PieRY*2+(int)(0.1*PieRadius);
			#endregion

			this.MyBitmap=new Bitmap(Width,Height,PixelFormat.Format32bppArgb);
			this.MyGraphics=Graphics.FromImage(MyBitmap);
			MyGraphics.SmoothingMode = SmoothingMode.AntiAlias;

			MyGraphics.FillRectangle(new SolidBrush(Color.FromArgb(255,255,255)),new System.Drawing.Rectangle(0,0,Width,Height));
			int MyFactor=1;
			for(int i=0;i<DEFAULT_SCALE*MyFactor;i++)
			{
				DrawLine(MyGraphics,DEFAULT_SCALE*MyFactor,Height-i,Width-i,Height-i,Color.FromArgb(128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128),1,DashStyle.Solid);
				DrawLine(MyGraphics,Width-i,DEFAULT_SCALE*MyFactor,Width-i,Height-i+1,Color.FromArgb(128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128,128-i/(MyFactor*DEFAULT_SCALE)*128),1,DashStyle.Solid);
			}

			DrawLine(MyGraphics,0,0,0,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,0,0,Width-DEFAULT_SCALE*MyFactor,0,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,Width-DEFAULT_SCALE*MyFactor,0,Width-DEFAULT_SCALE*MyFactor,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);
			DrawLine(MyGraphics,0,Height-DEFAULT_SCALE*MyFactor,Width-DEFAULT_SCALE*MyFactor,Height-DEFAULT_SCALE*MyFactor,Color.FromArgb(0,0,0),1,DashStyle.Solid);

			#region "Draw each pie and hint graphic"

			//Draw Pie		
			for(int j=0;j<PieNum;j++)
			{
				// Rebuilds a value string for pie j from its PieItemNum values, ending with a
				// comma, in the format DrawFullPie expects.
				MyString="";
				for(int k=0;k<PieItemNum;k++)

					MyString=MyString+PieValue[j*PieItemNum+k]+",";

				// Each pie is drawn with the shared color string, and its caption goes 40 pixels
				// above the bottom edge.
				DrawFullPie(MyGraphics,PieCenterX[j]+PieGAP,PieCenterY,PieRadius,PieRY,PieItemNum,MyString,ColorString);
				DrawText(MyGraphics,My_PieDes[j],PieCenterX[j]+PieGAP-My_PieDes[j].Length,Height-UP_SPACE*2,LineColor,FontSize);
			}

			#region "Draw hint graphic"
			for(int j=0;j<PieItemNum;j++)
			{
				// The slice legend has one 23 by 8 pixel swatch per slice, in slot j of
				// PieItemNum+1 slots spread over Height-80. With height 145 and 3 slices, the
				// swatches start at y 40, 56 and 72.
				DrawRect(MyGraphics,Width-RIGHT_SPACE-PIE_DES_SPACE+23,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*j/(PieItemNum+1),Width-RIGHT_SPACE-PIE_DES_SPACE+46,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*j/(PieItemNum+1)+8,PieItemColor[j],Is3D);
				
				if(My_PieItemDes[j].Length>8)
					DrawText(MyGraphics,My_PieItemDes[j].Substring(0,8)+"...",Width-RIGHT_SPACE-PIE_DES_SPACE+14,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*j/(PieItemNum+1)+10,PieItemColor[j],FontSize);
				else
					DrawText(MyGraphics,My_PieItemDes[j],Width-RIGHT_SPACE-PIE_DES_SPACE+14,UP_SPACE*2+(Height-RIGHT_SPACE-UP_SPACE-BUTTOM_SPACE-X_DES_SPACE)*j/(PieItemNum+1)+10,PieItemColor[j],FontSize);
			}
			#endregion
			#endregion

			// Title centering uses PIE_DES_SPACE in place of DES_SPACE.
			DrawText(MyGraphics,Title,(Width-LEFT_SPACE-RIGHT_SPACE-Y_DES_SPACE-PIE_DES_SPACE)/2+LEFT_SPACE+RIGHT_SPACE-Title.Length*3,TITLE_SPACE/2,TitleColor,FontSize+1);
			DrawText(MyGraphics,"Build Date:"+DateTime.Now.ToString(),Width-265,1,Color.FromArgb(128,128,128),7);
			DrawText(MyGraphics,"CopyRight Chart Studio",Width-135,1,Color.FromArgb(0,128,0),7);
			return this.MyBitmap;
		}

		#endregion

        /*********************************************************** Clearup class specified objects *********************************************************/

        public void ObjDispose()
        {
            // Releases the bitmap and graphics created by the most recent Build call, including
            // the bitmap that call returned. At least one Build call must come first, since both
            // fields start null.
            MyBitmap.Dispose();
            MyGraphics.Dispose();
        }


		/// <summary>
		/// Deletes each file in the Path directory whose creation time is more than 20 minutes in
		/// the past. GetFiles lists files only, so subdirectories are left alone.
		/// </summary>
		private void DeleteFile()
		{
			string[] DirectoryList = System.IO.Directory.GetFiles(this.Path); 
			foreach(string file in DirectoryList) 
			{ 
				System.IO.FileInfo MyFileInfo = new System.IO.FileInfo(file); 
				// DateTime.Compare returns a positive value when now is later than creation time
				// plus 20 minutes.
				if(DateTime.Compare(DateTime.Now,MyFileInfo.CreationTime.AddMinutes(20))>0) 
					MyFileInfo.Delete(); 
			} 	
		}
	}
}
