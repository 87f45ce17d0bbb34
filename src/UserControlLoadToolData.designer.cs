using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace TORMENEX;

public partial class UserControlLoadToolData : System.Windows.Forms.UserControl
{
    private void scatterGraphMergedData_PlotAreaMouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
		if (scatterGraphMergedData.Plots.Count == 0) {
			return;
		}
		if (((XYGraph)scatterGraphMergedData).HitTest(e.X, e.Y) != XYGraphHitTestInfo.None) {
			try {
				XYPlot xYPlot = scatterGraphMergedData.Plots[10];
				xYPlot.InverseMapDataPoint(((ControlEntity)xYPlot).GetBounds(), new global::System.Drawing.PointF(e.X, e.Y), out graphMergedX, out graphMergedY);
				global::System.DateTime dateTime = (global::System.DateTime)global::NationalInstruments.DataConverter.Convert(graphMergedX, typeof(global::System.DateTime));
				double[] xData = xYPlot.GetXData();
				xYPlot.GetYData();
				if (xData.Length == 0) {
					return;
				}
				int num = 0;
				int num2 = xData.Length - 1;
				if (num2 < num) {
					return;
				}
				int x = ((ControlEntity)xYPlot).GetBounds().X;
				int width = ((ControlEntity)xYPlot).GetBounds().Width;
				int num3 = (int)((num2 - num) * (e.X - x) * 1.0 / (double)width);
				if (graphMergedX >= xData[num2])
				{
					num3 = num2;
				}
				else
				{
					while (num3 > 0 && (graphMergedX < xData[num3] || graphMergedX > xData[num3 + 1]))
					{
						if (graphMergedX >= xData[num3])
						{
							num = num3;
							num3 = ((num2 - num < 4) ? (num + (num2 - num) / 2) : (num + (num2 - num) / 4));
						}
						else
						{
							num2 = num3;
							num3 = ((num2 - num < 4) ? (num + (num2 - num) / 2) : (num + (num2 - num) * 3 / 4));
						}
					}
					if (xData.Length > 1 && graphMergedX - xData[num3] > xData[num3 + 1] - graphMergedX)
					{
						num3++;
					}
				}
				graphMergedX = xData[num3];
				global::System.DateTime dateTime2 = (global::System.DateTime)global::NationalInstruments.DataConverter.Convert(graphMergedX, typeof(global::System.DateTime));
				labelTime.Text = dateTime2.ToString("yyyy-MM-dd HH:mm:ss");
				labelTime.Refresh();
				xyCursorMergedData.XPosition = graphMergedX;
				double num4 = 0.0;
				num4 = ((NationalInstruments.UI.XYPlot)(object)scatterGraphMergedData.Plots[0]).GetYData()[num3];
				labelTorqueIndex.Text = num4.ToString("f2") + " " + CurrentPlotInfo.TrackInfoList[0].CurveTagList[0].Unit;
				labelTorqueIndex.Refresh();
				num4 = ((NationalInstruments.UI.XYPlot)(object)scatterGraphMergedData.Plots[10]).GetYData()[num3];
				graphMergedY = num4;
				labelDepth.Text = num4.ToString("f2") + " " + CurrentPlotInfo.DepthUnit;
				labelDepth.Refresh();
				double[] yData = ((NationalInstruments.UI.XYPlot)(object)scatterGraphMergedData.Plots[11]).GetYData();
				if (num3 < yData.Length)
				{
					num4 = yData[num3];
					labelROP.Text = num4.ToString("f2") + " " + CurrentPlotInfo.DepthUnit + "/s";
					labelROP.Refresh();
				}
				yData = ((NationalInstruments.UI.XYPlot)(object)scatterGraphMergedData.Plots[12]).GetYData();
				if (num3 < yData.Length)
				{
					num4 = yData[num3];
					graphMergedIdx = (int)num4;
				}
			}
            catch (System.Exception ex)
            {
                global::System.Windows.Forms.MessageBox.Show("Exception happened :" + ex.Message);
            }
        }
	}

    private void scatterGraphMergedData_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
		((Graph)scatterGraphMergedData).ResetZoomPan();
	}

    private void labelDepth_Click(object sender, System.EventArgs e) {
	}

    private void labelROP_Click(object sender, System.EventArgs e) {
	}

    private void labelTorqueIndex_Click(object sender, System.EventArgs e) {
	}

    private void panel4_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
	}

    private void scatterGraphSelectedData_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
		((Graph)scatterGraphSelectedData).ResetZoomPan();
	}

    protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
    }
}
