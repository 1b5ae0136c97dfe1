namespace SybeNix.BuiltInReportsLibrary.Reports.TestRun.Standard
{
	partial class TestRun_Standard_Report
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestRun_Standard_Report));
			DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
			DevExpress.XtraCharts.DoughnutSeriesLabel doughnutSeriesLabel1 = new DevExpress.XtraCharts.DoughnutSeriesLabel();
			DevExpress.XtraCharts.DoughnutSeriesView doughnutSeriesView1 = new DevExpress.XtraCharts.DoughnutSeriesView();
			DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
			DevExpress.XtraPrinting.Shape.ShapeRectangle shapeRectangle1 = new DevExpress.XtraPrinting.Shape.ShapeRectangle();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			this.headerLogoPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
			this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrPageInfo3 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.reportDataSource = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
			this.pageFooterBand1 = new DevExpress.XtraReports.UI.PageFooterBand();
			this.reportHeaderBand1 = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.testplanLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
			this.subtitleLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.titleLabel = new DevExpress.XtraReports.UI.XRLabel();
			this.Title = new DevExpress.XtraReports.UI.XRControlStyle();
			this.FieldCaption = new DevExpress.XtraReports.UI.XRControlStyle();
			this.PageInfo = new DevExpress.XtraReports.UI.XRControlStyle();
			this.DataField = new DevExpress.XtraReports.UI.XRControlStyle();
			this.ChartDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
			this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
			this.xrChart1 = new DevExpress.XtraReports.UI.XRChart();
			this.TableDetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
			this.Detail2 = new DevExpress.XtraReports.UI.DetailBand();
			this.tablePlaceholderControl = new DevExpress.XtraReports.UI.XRShape();
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
			this.tableDataSource = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
			this.ReportHeader2 = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
			this.chartDataSource = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
			this.TableAsControlBand = new DevExpress.XtraReports.UI.DetailReportBand();
			this.Detail3 = new DevExpress.XtraReports.UI.DetailBand();
			this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
			this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCellTestfall = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
			this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
			this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
			this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
			this.ReportHeader1 = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			this.OddRow = new DevExpress.XtraReports.UI.XRControlStyle();
			this.EvenRow = new DevExpress.XtraReports.UI.XRControlStyle();
			((System.ComponentModel.ISupportInitialize)(this.reportDataSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrChart1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableDataSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chartDataSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			resources.ApplyResources(this.Detail, "Detail");
			this.Detail.Name = "Detail";
			this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
			// 
			// TopMargin
			// 
			this.TopMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.headerLogoPictureBox});
			resources.ApplyResources(this.TopMargin, "TopMargin");
			this.TopMargin.Name = "TopMargin";
			this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
			// 
			// headerLogoPictureBox
			// 
			this.headerLogoPictureBox.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
			this.headerLogoPictureBox.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
			this.headerLogoPictureBox.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleRight;
			this.headerLogoPictureBox.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("headerLogoPictureBox.ImageSource"));
			resources.ApplyResources(this.headerLogoPictureBox, "headerLogoPictureBox");
			this.headerLogoPictureBox.Name = "headerLogoPictureBox";
			this.headerLogoPictureBox.Scripts.OnBeforePrint = "headerLogoPictureBox_BeforePrint";
			this.headerLogoPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
			this.headerLogoPictureBox.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.headerLogoPictureBox_BeforePrint);
			// 
			// BottomMargin
			// 
			this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrPageInfo1,
			this.xrLabel4,
			this.xrPageInfo3});
			resources.ApplyResources(this.BottomMargin, "BottomMargin");
			this.BottomMargin.Name = "BottomMargin";
			this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
			// 
			// xrPageInfo1
			// 
			this.xrPageInfo1.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
			resources.ApplyResources(this.xrPageInfo1, "xrPageInfo1");
			this.xrPageInfo1.Name = "xrPageInfo1";
			this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
			this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
			this.xrPageInfo1.StyleName = "PageInfo";
			this.xrPageInfo1.StylePriority.UseFont = false;
			this.xrPageInfo1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrPageInfo1_BeforePrint);
			// 
			// xrLabel4
			// 
			this.xrLabel4.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
			this.xrLabel4.AutoWidth = true;
			resources.ApplyResources(this.xrLabel4, "xrLabel4");
			this.xrLabel4.Name = "xrLabel4";
			this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
			this.xrLabel4.StylePriority.UseFont = false;
			this.xrLabel4.StylePriority.UseForeColor = false;
			this.xrLabel4.TextTrimming = DevExpress.Drawing.DXStringTrimming.EllipsisCharacter;
			this.xrLabel4.WordWrap = false;
			// 
			// xrPageInfo3
			// 
			this.xrPageInfo3.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Right;
			resources.ApplyResources(this.xrPageInfo3, "xrPageInfo3");
			this.xrPageInfo3.Name = "xrPageInfo3";
			this.xrPageInfo3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
			this.xrPageInfo3.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
			this.xrPageInfo3.StylePriority.UseFont = false;
			this.xrPageInfo3.StylePriority.UseForeColor = false;
			this.xrPageInfo3.StylePriority.UseTextAlignment = false;
			// 
			// reportDataSource
			// 
			this.reportDataSource.DataSource = typeof(TestRun_Standard_ReportDataModel);
			this.reportDataSource.Name = "reportDataSource";
			// 
			// pageFooterBand1
			// 
			resources.ApplyResources(this.pageFooterBand1, "pageFooterBand1");
			this.pageFooterBand1.Name = "pageFooterBand1";
			// 
			// reportHeaderBand1
			// 
			this.reportHeaderBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.testplanLabel,
			this.xrLabel6,
			this.xrLabel5,
			this.subtitleLabel,
			this.titleLabel});
			resources.ApplyResources(this.reportHeaderBand1, "reportHeaderBand1");
			this.reportHeaderBand1.Name = "reportHeaderBand1";
			// 
			// testplanLabel
			// 
			this.testplanLabel.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
			resources.ApplyResources(this.testplanLabel, "testplanLabel");
			this.testplanLabel.Name = "testplanLabel";
			this.testplanLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
			// 
			// xrLabel6
			// 
			this.xrLabel6.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
			resources.ApplyResources(this.xrLabel6, "xrLabel6");
			this.xrLabel6.Name = "xrLabel6";
			this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
			// 
			// xrLabel5
			// 
			this.xrLabel5.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Left;
			resources.ApplyResources(this.xrLabel5, "xrLabel5");
			this.xrLabel5.Name = "xrLabel5";
			this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
			// 
			// subtitleLabel
			// 
			this.subtitleLabel.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
			resources.ApplyResources(this.subtitleLabel, "subtitleLabel");
			this.subtitleLabel.Name = "subtitleLabel";
			this.subtitleLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
			// 
			// titleLabel
			// 
			this.titleLabel.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
			resources.ApplyResources(this.titleLabel, "titleLabel");
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
			this.titleLabel.StylePriority.UseFont = false;
			this.titleLabel.StylePriority.UseForeColor = false;
			// 
			// Title
			// 
			this.Title.BackColor = System.Drawing.Color.Transparent;
			this.Title.BorderColor = System.Drawing.Color.Black;
			this.Title.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.Title.BorderWidth = 1F;
			this.Title.Font = new DevExpress.Drawing.DXFont("Times New Roman", 20F, DevExpress.Drawing.DXFontStyle.Bold);
			this.Title.ForeColor = System.Drawing.Color.Maroon;
			this.Title.Name = "Title";
			// 
			// FieldCaption
			// 
			this.FieldCaption.BackColor = System.Drawing.Color.Transparent;
			this.FieldCaption.BorderColor = System.Drawing.Color.Black;
			this.FieldCaption.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.FieldCaption.BorderWidth = 1F;
			this.FieldCaption.Font = new DevExpress.Drawing.DXFont("Arial", 10F, DevExpress.Drawing.DXFontStyle.Bold);
			this.FieldCaption.ForeColor = System.Drawing.Color.Maroon;
			this.FieldCaption.Name = "FieldCaption";
			// 
			// PageInfo
			// 
			this.PageInfo.BackColor = System.Drawing.Color.Transparent;
			this.PageInfo.BorderColor = System.Drawing.Color.Black;
			this.PageInfo.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.PageInfo.BorderWidth = 1F;
			this.PageInfo.Font = new DevExpress.Drawing.DXFont("Times New Roman", 10F, DevExpress.Drawing.DXFontStyle.Bold);
			this.PageInfo.ForeColor = System.Drawing.Color.Black;
			this.PageInfo.Name = "PageInfo";
			// 
			// DataField
			// 
			this.DataField.BackColor = System.Drawing.Color.Transparent;
			this.DataField.BorderColor = System.Drawing.Color.Black;
			this.DataField.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.DataField.BorderWidth = 1F;
			this.DataField.Font = new DevExpress.Drawing.DXFont("Times New Roman", 10F);
			this.DataField.ForeColor = System.Drawing.Color.Black;
			this.DataField.Name = "DataField";
			this.DataField.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
			// 
			// ChartDetailReport
			// 
			this.ChartDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			this.Detail1,
			this.TableDetailReport,
			this.ReportHeader2});
			this.ChartDetailReport.DataSource = this.chartDataSource;
			this.ChartDetailReport.Level = 0;
			this.ChartDetailReport.Name = "ChartDetailReport";
			// 
			// Detail1
			// 
			this.Detail1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrChart1});
			resources.ApplyResources(this.Detail1, "Detail1");
			this.Detail1.Name = "Detail1";
			// 
			// xrChart1
			// 
			this.xrChart1.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
			resources.ApplyResources(this.xrChart1, "xrChart1");
			this.xrChart1.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrChart1.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("xrChart1.Legend.AlignmentVertical")));
			this.xrChart1.Legend.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
			this.xrChart1.Legend.Name = "Default Legend";
			this.xrChart1.Name = "xrChart1";
			doughnutSeriesLabel1.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
			doughnutSeriesLabel1.Position = DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
			series1.Label = doughnutSeriesLabel1;
			resources.ApplyResources(series1, "series1");
			doughnutSeriesView1.HoleRadiusPercent = 75;
			series1.View = doughnutSeriesView1;
			this.xrChart1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
			series1};
			this.xrChart1.SeriesTemplate.View = pieSeriesView1;
			// 
			// TableDetailReport
			// 
			this.TableDetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			this.Detail2,
			this.ReportHeader});
			this.TableDetailReport.DataSource = this.tableDataSource;
			this.TableDetailReport.Level = 0;
			this.TableDetailReport.Name = "TableDetailReport";
			resources.ApplyResources(this.TableDetailReport, "TableDetailReport");
			// 
			// Detail2
			// 
			this.Detail2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.tablePlaceholderControl});
			resources.ApplyResources(this.Detail2, "Detail2");
			this.Detail2.Name = "Detail2";
			// 
			// tablePlaceholderControl
			// 
			this.tablePlaceholderControl.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
			resources.ApplyResources(this.tablePlaceholderControl, "tablePlaceholderControl");
			this.tablePlaceholderControl.LineWidth = 0F;
			this.tablePlaceholderControl.Name = "tablePlaceholderControl";
			this.tablePlaceholderControl.Shape = shapeRectangle1;
			this.tablePlaceholderControl.StylePriority.UseBackColor = false;
			// 
			// ReportHeader
			// 
			this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrLabel1,
			this.xrLine1});
			resources.ApplyResources(this.ReportHeader, "ReportHeader");
			this.ReportHeader.Name = "ReportHeader";
			// 
			// xrLabel1
			// 
			this.xrLabel1.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
			resources.ApplyResources(this.xrLabel1, "xrLabel1");
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 100F);
			this.xrLabel1.StylePriority.UseFont = false;
			this.xrLabel1.StylePriority.UseForeColor = false;
			// 
			// xrLine1
			// 
			this.xrLine1.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
			this.xrLine1.BorderWidth = 1F;
			resources.ApplyResources(this.xrLine1, "xrLine1");
			this.xrLine1.LineWidth = 5F;
			this.xrLine1.Name = "xrLine1";
			this.xrLine1.StylePriority.UseBorderWidth = false;
			this.xrLine1.StylePriority.UseForeColor = false;
			// 
			// tableDataSource
			// 
			this.tableDataSource.DataSource = typeof(TestRun_Standard_ReportDataModel_Table);
			this.tableDataSource.Name = "tableDataSource";
			// 
			// ReportHeader2
			// 
			this.ReportHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrLabel7});
			resources.ApplyResources(this.ReportHeader2, "ReportHeader2");
			this.ReportHeader2.Name = "ReportHeader2";
			// 
			// xrLabel7
			// 
			this.xrLabel7.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
			resources.ApplyResources(this.xrLabel7, "xrLabel7");
			this.xrLabel7.Name = "xrLabel7";
			this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 2F, 0F, 0F, 100F);
			this.xrLabel7.StylePriority.UseFont = false;
			this.xrLabel7.StylePriority.UseForeColor = false;
			this.xrLabel7.StylePriority.UsePadding = false;
			// 
			// chartDataSource
			// 
			this.chartDataSource.DataSource = typeof(TestRun_Standard_ReportDataModel_Chart);
			this.chartDataSource.Name = "chartDataSource";
			// 
			// TableAsControlBand
			// 
			this.TableAsControlBand.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			this.Detail3,
			this.ReportHeader1});
			this.TableAsControlBand.Level = 1;
			this.TableAsControlBand.Name = "TableAsControlBand";
			// 
			// Detail3
			// 
			this.Detail3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrTable2,
			this.xrTable1});
			resources.ApplyResources(this.Detail3, "Detail3");
			this.Detail3.KeepTogether = true;
			this.Detail3.Name = "Detail3";
			this.Detail3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 0F, 0F, 0F, 100F);
			this.Detail3.StylePriority.UsePadding = false;
			// 
			// xrTable2
			// 
			resources.ApplyResources(this.xrTable2, "xrTable2");
			this.xrTable2.Name = "xrTable2";
			this.xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 0F, 0F, 96F);
			this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.xrTableRow2});
			// 
			// xrTableRow2
			// 
			resources.ApplyResources(this.xrTableRow2, "xrTableRow2");
			this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.xrTableCell3,
			this.xrTableCellTestfall});
			this.xrTableRow2.Name = "xrTableRow2";
			this.xrTableRow2.StylePriority.UseBackColor = false;
			this.xrTableRow2.StylePriority.UseForeColor = false;
			// 
			// xrTableCell3
			// 
			resources.ApplyResources(this.xrTableCell3, "xrTableCell3");
			this.xrTableCell3.Multiline = true;
			this.xrTableCell3.Name = "xrTableCell3";
			this.xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 0F, 2F, 0F, 100F);
			this.xrTableCell3.StylePriority.UseFont = false;
			this.xrTableCell3.StylePriority.UsePadding = false;
			this.xrTableCell3.StylePriority.UseTextAlignment = false;
			// 
			// xrTableCellTestfall
			// 
			this.xrTableCellTestfall.Multiline = true;
			this.xrTableCellTestfall.Name = "xrTableCellTestfall";
			this.xrTableCellTestfall.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 2F, 2F, 0F, 100F);
			this.xrTableCellTestfall.StylePriority.UsePadding = false;
			resources.ApplyResources(this.xrTableCellTestfall, "xrTableCellTestfall");
			// 
			// xrTable1
			// 
			this.xrTable1.AnchorHorizontal = DevExpress.XtraReports.UI.HorizontalAnchorStyles.Both;
			resources.ApplyResources(this.xrTable1, "xrTable1");
			this.xrTable1.Name = "xrTable1";
			this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
			this.xrTableRow1});
			this.xrTable1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrTable1_BeforePrint);
			// 
			// xrTableRow1
			// 
			this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
			this.xrTableCell1,
			this.xrTableCell2});
			this.xrTableRow1.Name = "xrTableRow1";
			resources.ApplyResources(this.xrTableRow1, "xrTableRow1");
			// 
			// xrTableCell1
			// 
			this.xrTableCell1.Name = "xrTableCell1";
			this.xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2F, 0F, 0F, 0F, 100F);
			this.xrTableCell1.StylePriority.UsePadding = false;
			resources.ApplyResources(this.xrTableCell1, "xrTableCell1");
			// 
			// xrTableCell2
			// 
			this.xrTableCell2.Name = "xrTableCell2";
			resources.ApplyResources(this.xrTableCell2, "xrTableCell2");
			// 
			// ReportHeader1
			// 
			this.ReportHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrLabel3});
			resources.ApplyResources(this.ReportHeader1, "ReportHeader1");
			this.ReportHeader1.Name = "ReportHeader1";
			// 
			// xrLabel3
			// 
			resources.ApplyResources(this.xrLabel3, "xrLabel3");
			this.xrLabel3.Name = "xrLabel3";
			this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0F, 2F, 0F, 0F, 100F);
			this.xrLabel3.StylePriority.UseFont = false;
			this.xrLabel3.StylePriority.UseForeColor = false;
			this.xrLabel3.StylePriority.UsePadding = false;
			// 
			// OddRow
			// 
			this.OddRow.BorderColor = System.Drawing.Color.Gainsboro;
			this.OddRow.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.OddRow.BorderWidth = 1F;
			this.OddRow.Name = "OddRow";
			// 
			// EvenRow
			// 
			this.EvenRow.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			this.EvenRow.BorderColor = System.Drawing.Color.Gainsboro;
			this.EvenRow.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			this.EvenRow.BorderWidth = 1F;
			this.EvenRow.Name = "EvenRow";
			// 
			// TestRun_Standard_Report
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			this.Detail,
			this.TopMargin,
			this.BottomMargin,
			this.pageFooterBand1,
			this.reportHeaderBand1,
			this.ChartDetailReport,
			this.TableAsControlBand});
			this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {
			this.reportDataSource,
			this.chartDataSource,
			this.tableDataSource});
			this.DataSource = this.reportDataSource;
			resources.ApplyResources(this, "$this");
			this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
			this.Title,
			this.FieldCaption,
			this.PageInfo,
			this.DataField,
			this.OddRow,
			this.EvenRow});
			this.Version = "21.2";
			((System.ComponentModel.ISupportInitialize)(this.reportDataSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xrChart1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableDataSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chartDataSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.DataAccess.ObjectBinding.ObjectDataSource reportDataSource;
		private DevExpress.XtraReports.UI.PageFooterBand pageFooterBand1;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
		private DevExpress.XtraReports.UI.ReportHeaderBand reportHeaderBand1;
		private DevExpress.XtraReports.UI.XRControlStyle Title;
		private DevExpress.XtraReports.UI.XRControlStyle FieldCaption;
		private DevExpress.XtraReports.UI.XRControlStyle PageInfo;
		private DevExpress.XtraReports.UI.XRControlStyle DataField;
		private DevExpress.XtraReports.UI.DetailReportBand ChartDetailReport;
		private DevExpress.XtraReports.UI.DetailBand Detail1;
		private DevExpress.XtraReports.UI.DetailReportBand TableDetailReport;
		private DevExpress.XtraReports.UI.DetailBand Detail2;
		private DevExpress.DataAccess.ObjectBinding.ObjectDataSource chartDataSource;
		private DevExpress.DataAccess.ObjectBinding.ObjectDataSource tableDataSource;
		private DevExpress.XtraReports.UI.XRChart xrChart1;
		private DevExpress.XtraReports.UI.XRLabel xrLabel1;
		private DevExpress.XtraReports.UI.XRShape tablePlaceholderControl;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.DetailReportBand TableAsControlBand;
		private DevExpress.XtraReports.UI.DetailBand Detail3;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader1;
		private DevExpress.XtraReports.UI.XRLine xrLine1;
		private DevExpress.XtraReports.UI.XRLabel xrLabel4;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo3;
		private DevExpress.XtraReports.UI.XRLabel xrLabel3;
		private DevExpress.XtraReports.UI.XRTable xrTable1;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
		private DevExpress.XtraReports.UI.XRControlStyle OddRow;
		private DevExpress.XtraReports.UI.XRControlStyle EvenRow;
		private DevExpress.XtraReports.UI.XRLabel testplanLabel;
		private DevExpress.XtraReports.UI.XRLabel xrLabel6;
		private DevExpress.XtraReports.UI.XRLabel xrLabel5;
		private DevExpress.XtraReports.UI.XRLabel subtitleLabel;
		private DevExpress.XtraReports.UI.XRLabel titleLabel;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader2;
		private DevExpress.XtraReports.UI.XRLabel xrLabel7;
		private DevExpress.XtraReports.UI.XRPictureBox headerLogoPictureBox;
		private DevExpress.XtraReports.UI.XRTable xrTable2;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCellTestfall;
	}
}
