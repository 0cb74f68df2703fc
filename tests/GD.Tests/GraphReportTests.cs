/*
 * Unit tests that build small GraphReport charts from fixed sample data and probe single pixels of
 * the returned bitmaps. They check image sizes, where lines, bars and pie slices fall, legend
 * colours, flat versus 3D shading, disposal, and how long legend names are cut. Three factory
 * helpers give each chart kind its labels and one data series, and each test then changes Is3D,
 * series counts, data or Zoom before calling a Build method. The pixel helpers compare colour
 * channels only, and RightEdge measures how far a legend name reaches.
 */
using System;
using System.Drawing;
using Xunit;
namespace GD
{
	public class GraphReportTests
	{
		static bool IsWhite(Color MyColor)
		{
			// Alpha is ignored, so only the red, green and blue channels decide whiteness.
			return MyColor.R==255&&MyColor.G==255&&MyColor.B==255;
		}

		static int Brightness(Color MyColor)
		{
			// Sums the channels, giving 0 for black up to 765 for white, so a lower value means a
			// darker pixel.
			return MyColor.R+MyColor.G+MyColor.B;
		}

		/// <summary>
		/// LineNum keeps its default here; the legend test raises it to three and passes twelve
		/// values, four per series.
		/// </summary>
		static GraphReport LineReport(string LineData,string LineDes)
		{
			GraphReport MyReport=new GraphReport();
			MyReport.WidthNum=4;
			MyReport.WidthTxt="Q1,Q2,Q3,Q4";
			MyReport.HeightNum=1;
			MyReport.HeightTxt="10";
			MyReport.LineData=LineData;
			MyReport.LineDes=LineDes;
			return MyReport;
		}

		/// <summary>
		/// Is3D is an int: the tests pass 0 for flat bars and 1 for shaded ones.
		/// </summary>
		static GraphReport BarReport(int Is3D)
		{
			GraphReport MyReport=new GraphReport();
			MyReport.WidthNum=4;
			MyReport.WidthTxt="Q1,Q2,Q3,Q4";
			MyReport.HeightNum=1;
			MyReport.HeightTxt="10";
			MyReport.BarData="5,10,5,10";
			MyReport.BarDes="North";
			MyReport.Is3D=Is3D;
			return MyReport;
		}

		/// <summary>
		/// The two equal values should split the pie into halves, one below the centre and one
		/// above it.
		/// </summary>
		static GraphReport PieReport(int Is3D)
		{
			GraphReport MyReport=new GraphReport();
			MyReport.PieNum=1;
			MyReport.PieItemNum=2;
			MyReport.PieData="1,1";
			MyReport.PieDes="Books,Music";
			MyReport.PicDes="North";
			MyReport.Is3D=Is3D;
			return MyReport;
		}

		[Fact]
		public void BuildLineDrawsTheLineThroughItsPoints()
		{
			Bitmap MyBitmap=LineReport("0,10,0,10","North").BuildLine();
			Assert.Equal(308,MyBitmap.Width);
			Assert.Equal(184,MyBitmap.Height);
			//the first piece goes from (80,144) up to (111,40)
			Assert.False(IsWhite(MyBitmap.GetPixel(95,94)));
			Assert.True(IsWhite(MyBitmap.GetPixel(95,60)));
			Assert.True(IsWhite(MyBitmap.GetPixel(95,125)));
		}

		[Fact]
		public void Build3DLineDrawsRibbonsOnAGreyBackHolder()
		{
			GraphReport MyReport=LineReport("10,0,10,10","North");
			Bitmap MyBitmap=MyReport.Build3DLine();
			Assert.Equal(308,MyBitmap.Width);
			Assert.Equal(184,MyBitmap.Height);
			//the falling first ribbon has the legend's colour, but where its edges overlap
			int Legend=Brightness(MyBitmap.GetPixel(230,50));
			// A tolerance of 3 in summed brightness lets small shading differences pass.
			Assert.InRange(Brightness(MyBitmap.GetPixel(96,87)),Legend-3,Legend+3);
			Assert.True(IsWhite(MyBitmap.GetPixel(100,55)));
			Assert.True(IsWhite(MyBitmap.GetPixel(96,120)));
			// This is compared as ARGB, so the pixel must be opaque silver grey, alpha included.
			Assert.Equal(Color.FromArgb(192,192,192).ToArgb(),MyBitmap.GetPixel(70,138).ToArgb());
		}

		[Fact]
		public void BuildBarDrawsBarsAsHighAsTheirData()
		{
			Bitmap MyBitmap=BarReport(0).BuildBar();
			Assert.Equal(308,MyBitmap.Width);
			Assert.Equal(184,MyBitmap.Height);
			Color Legend=MyBitmap.GetPixel(230,50);
			Assert.False(IsWhite(Legend));
			//bar 1 (5) reaches y 92, bar 2 (10) y 40
			Assert.Equal(Legend,MyBitmap.GetPixel(72,120));
			Assert.True(IsWhite(MyBitmap.GetPixel(72,70)));
			Assert.Equal(Legend,MyBitmap.GetPixel(103,70));
		}

		[Fact]
		public void BuildPieDrawsOneSliceForEachItem()
		{
			Bitmap MyBitmap=PieReport(0).BuildPie();
			Assert.Equal(325,MyBitmap.Width);
			Assert.Equal(153,MyBitmap.Height);
			//the pie's centre is (120,75): the first slice below it, the second above
			Assert.Equal(MyBitmap.GetPixel(224,44),MyBitmap.GetPixel(120,92));
			Assert.Equal(MyBitmap.GetPixel(224,68),MyBitmap.GetPixel(120,58));
			// The two slices must differ in colour, so the matches above cannot both hit a shared
			// colour.
			Assert.NotEqual(MyBitmap.GetPixel(120,92),MyBitmap.GetPixel(120,58));
			Assert.True(IsWhite(MyBitmap.GetPixel(90,45)));
		}

		[Fact]
		public void ObjDisposeFreesTheBitmapAndItsGraphics()
		{
			GraphReport MyReport=BarReport(1);
			Bitmap MyBitmap=MyReport.BuildBar();
			MyReport.ObjDispose();
			// After ObjDispose, both the returned bitmap and MyGraphics are expected to throw
			// ArgumentException when used.
			Assert.Throws<ArgumentException>(()=>MyBitmap.Width);
			Assert.Throws<ArgumentException>(()=>MyReport.MyGraphics.Clear(Color.White));
		}

		[Fact]
		public void BarsAreFlatFor2DAndShadedFor3D()
		{
			Bitmap Flat=BarReport(0).BuildBar();
			// In a flat bar, two pixels six columns apart match; in a shaded bar the left one is
			// darker.
			Assert.Equal(Flat.GetPixel(73,120),Flat.GetPixel(67,120));
			Bitmap Shaded=BarReport(1).BuildBar();
			Assert.True(Brightness(Shaded.GetPixel(67,120))<Brightness(Shaded.GetPixel(73,120)));
			//seven series leave each 3D bar three pixels wide: the last one spans x 77 to 80
			GraphReport Crowded=BarReport(1);
			Crowded.BarNum=7;
			// Twenty-eight values are seven series of four columns each; only the last series
			// reaches 10.
			Crowded.BarData="1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,10,10,10,10";
			Crowded.BarDes="A,B,C,D,E,F,G";
			Assert.False(IsWhite(Crowded.BuildBar().GetPixel(78,100)));
		}

		[Fact]
		public void PiesAreRoundFor2DAndFlattenedWithARimFor3D()
		{
			Bitmap Round=PieReport(0).BuildPie();
			Bitmap Flattened=PieReport(1).BuildPie();
			Assert.Equal(125,Flattened.Height);
			Assert.True(IsWhite(Round.GetPixel(120,112)));
			//the flattened pie ends at y 82; its rim lies under it
			Assert.True(Brightness(Flattened.GetPixel(120,83))<Brightness(Flattened.GetPixel(120,78)));
		}

		static int RightEdge(Bitmap MyBitmap,int Top)
		{
			int Edge=0;
			// Columns are scanned left to right, so Edge ends as the rightmost non-white x in the
			// band, or 0 if there is none.
			for(int x=MyBitmap.Width-115;x<MyBitmap.Width-6;x++)
				for(int y=Top;y<Top+16;y++)
					if(!IsWhite(MyBitmap.GetPixel(x,y)))
						Edge=x;
			return Edge;
		}

		[Fact]
		public void LegendNamesAreCutAfterEightCharacters()
		{
			GraphReport MyReport=LineReport("1,2,1,2,1,2,1,2,1,2,1,2","ABCDEFGHIJKLMNOPQRSTUVWXYZ,ABCDEFGH...,ABCDEFGH");
			MyReport.LineNum=3;
			MyReport.Zoom=2;
			Bitmap MyBitmap=MyReport.BuildLine();
			//each name is written 28 pixels under its legend box, one box each 65 pixels from y 40
			int Cut=RightEdge(MyBitmap,68);
			Assert.InRange(Cut,RightEdge(MyBitmap,133)-2,RightEdge(MyBitmap,133)+2);
			Assert.True(RightEdge(MyBitmap,199)<Cut-2);
		}
	}
}
