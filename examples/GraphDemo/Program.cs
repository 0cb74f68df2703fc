using System;
using System.Drawing.Imaging;
using System.IO;
namespace GD
{
	/// <summary>
	/// Fills one GraphReport with sample data and saves each chart as a PNG in the folder given as the first argument.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			Directory.CreateDirectory(args[0]);
			GraphReport MyReport=new GraphReport();
			MyReport.Title="Sales";
			MyReport.WidthNum=4;
			MyReport.WidthTxt="Q1,Q2,Q3,Q4";
			MyReport.HeightNum=4;
			MyReport.HeightTxt="5,10,15,20";
			MyReport.LineNum=2;
			MyReport.LineData="5,12,9,20,8,6,14,11";
			MyReport.LineDes="North,South";
			MyReport.BarNum=2;
			MyReport.BarData="5,12,9,20,8,6,14,11";
			MyReport.BarDes="North,South";
			MyReport.PieNum=2;
			MyReport.PieItemNum=3;
			MyReport.PieData="5,3,2,4,4,8";
			MyReport.PieDes="Books,Music,Games";
			MyReport.PicDes="North,South";

			MyReport.BuildLine().Save(Path.Combine(args[0],"line.png"),ImageFormat.Png);
			MyReport.Build3DLine().Save(Path.Combine(args[0],"line3d.png"),ImageFormat.Png);
			MyReport.BuildBar().Save(Path.Combine(args[0],"bar.png"),ImageFormat.Png);
			MyReport.BuildPie().Save(Path.Combine(args[0],"pie.png"),ImageFormat.Png);
			MyReport.ObjDispose();
		}
	}
}
