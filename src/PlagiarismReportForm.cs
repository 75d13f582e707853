/*
 * Builds a read-only report window for one checked Document, and can export the same report as a
 * PDF. The constructor fills the labels and a pie chart from the document's search results. The
 * details button adds a grid of those results once, and clicking a link in that grid opens it in
 * the browser. ExportPdf reads the chart as it was drawn, so the PDF's pie shows the same slices
 * as the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ComponentFactory.Krypton.Toolkit;
using PFSearch;

/// <summary>
/// Yerel kontrol sonrası verileri görüntülemek için kullanılan formu iceriyor.
/// </summary>
public sealed class PlagiarismReportForm : KryptonForm {
	private IContainer components;
	private KryptonGroup groupBox1;
	private KryptonButton buttonOk;
	private KryptonPanel headerPanel;
	private KryptonPanel headerPanel2;
	private KryptonLabel kryptonLabel3;
	private KryptonLabel googlePercentage;
	private KryptonLabel wordPercentage;
	private KryptonLabel kryptonLabel6;
	private KryptonLabel kryptonLabel7;
	private KryptonLabel kryptonLabel8;
	private KryptonLabel fileName;
	private KryptonLabel kryptonLabel10;
	private KryptonLabel urlLabel;
	private KryptonLabel kryptonLabel12;
	private KryptonLabel percentageLabel;
	private KryptonLabel kryptonLabel1;
	private Chart chart1;
	private KryptonButton kryptonButton1;
	private KryptonGroupBox groupBox2;
	private KryptonPanel chartHeaderPanel;
	private KryptonSeparator kryptonSeparator1;
	private KryptonButton kryptonButton2;
	private SaveFileDialog saveFileDialog1;

	/// <summary>
	/// Becomes true the first time the details grid is built and is never reset, so the form grows
	/// and the grid is added only once.
	/// </summary>
	private bool detailsShown = false;

	private Document document;

	/// <summary>
	/// The constructor replaces this list with the document's own list reference, so the details
	/// grid and the PDF read the same results.
	/// </summary>
	private List<PlagiarismSearchResultData> searchResults = new List<PlagiarismSearchResultData>();

	/// <summary>
	/// Form nesnesi 2.
	/// </summary>
	/// <param name="document">Document nesnesi</param>
	public PlagiarismReportForm (Document document) {
		this.document = document;
		searchResults = document.SearchResult;
		// This call must come before anything below, because the label and chart fields stay null,
		// and the chart has no series, until it creates them.
		InitializeComponent();
		// Maps the whole-number percentage to a 20-point band. For example, 45 gives 44 / 20 = 2,
		// which is orange. A value of 20 gives 19 / 20 = 0, green, and 21 gives 1, yellow. Zero
		// also lands in case 0, because C# integer division truncates toward zero. Values above
		// 100 match no case, so the label keeps its colour from InitializeComponent.
		switch (((int)document.PlagiarismPercentage - 1) / 20) {
			case 0: {
					this.percentageLabel.StateNormal.ShortText.Color1 = Color.Green;

					break;
			}
			case 1: {
					this.percentageLabel.StateNormal.ShortText.Color1 = Color.Yellow;

					break;
			}
			case 2: {
					this.percentageLabel.StateNormal.ShortText.Color1 = Color.Orange;

					break;
			}
			case 3: {
					this.percentageLabel.StateNormal.ShortText.Color1 = Color.OrangeRed;

					break;
			}
			case 4: {
					this.percentageLabel.StateNormal.ShortText.Color1 = Color.Red;

					break;
			}

		}

		this.percentageLabel.Text = document.PlagiarismPercentage + "%";
		this.percentageLabel.Refresh();
		this.fileName.Text = System.IO.Path.GetFileName(document.FilePath);
		// This label shows how many results there are, not a URL.
		this.urlLabel.Text = System.Convert.ToString(document.SearchResult.Count);
		var googleResults = this.searchResults.Where(r => r.Source == Sources.Google).ToList();
		this.googlePercentage.Text = (googleResults.Count > 0 ? googleResults.Select(r => r.Percentage).Sum().ToString("0.###") : StringDecryptor.DecodeString(-1377855514)) + "%";
		var pfsearchResults = this.searchResults.Where(r => r.Source == Sources.Pfsearch).ToList();
		this.kryptonLabel3.Text = (pfsearchResults.Count > 0 ? pfsearchResults.Select(r => r.Percentage).Sum().ToString("0.###") : StringDecryptor.DecodeString(-1377855514)) + "%";
		// A result counts here when its source is Word or its Url holds one of the markers,
		// whatever its source. So one result can be added to this sum and to a per-source sum
		// above.
		var wordResults = this.searchResults.Where(r => r.Source == Sources.Word || r.Url.Contains("PlagiarismFinder#") || r.Url.Contains(StringDecryptor.DecodeString(-1377855289))).ToList();
		this.wordPercentage.Text = (wordResults.Count > 0 ? wordResults.Select(r => r.Percentage).Sum().ToString("0.###") : StringDecryptor.DecodeString(-1377855514)) + "%";
		this.chart1.Series[0]["PieLabelStyle"] = "Outside";
		var smallResults = new List<PlagiarismSearchResultData>();
		foreach (PlagiarismSearchResultData result in document.SearchResult) {
			var point = new DataPoint();
			point.Label = result.Url.Contains("http") ? result.Url : "http://" + result.Url;
			point.YValues[0] = System.Convert.ToDouble(result.Percentage);
			// When the setting is off, the point keeps the chart's default colour.
			if (PlagiarismFinder.Properties.Settings.Default.useDifferentColors) {
				point.Color = result.SelectionColor;
			}
			// Results below 5 are held back for the Others slice. A result of exactly 5 gets its
			// own slice.
			if (result.Percentage < 5m) {
				smallResults.Add(result);
			} else {
				this.chart1.Series[0].Points.Add(point);
			}

		}
		// The Others slice shows the sum of the small results. For example, 2% and 4% give a 6%
		// slice. The count check also keeps an empty Others slice off the pie.
		if (smallResults.Count > 0) {
			var othersPoint = new DataPoint();
			othersPoint.Label = strings.Others;
			othersPoint.YValues[0] = System.Convert.ToDouble(smallResults.Select(r => r.Percentage).Sum());
			this.chart1.Series[0].Points.Add(othersPoint);
		}
	}

	protected override void Dispose (bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates every control and takes its layout and texts from the form's resources. Layout is
	/// suspended until all controls are added. The save dialog's filter and title set here are
	/// replaced each time the PDF button is clicked.
	/// </summary>
	private void InitializeComponent() {
		var resources = new ComponentResourceManager(typeof(PlagiarismReportForm));
		var chartArea1 = new ChartArea();
		var legend1 = new Legend();
		var series1 = new Series();
		this.groupBox1 = new KryptonGroup();
		this.chart1 = new Chart();
		this.headerPanel = new KryptonPanel();
		this.chartHeaderPanel = new KryptonPanel();
		this.kryptonSeparator1 = new KryptonSeparator();
		this.kryptonLabel1 = new KryptonLabel();
		this.percentageLabel = new KryptonLabel();
		this.headerPanel2 = new KryptonPanel();
		this.kryptonLabel3 = new KryptonLabel();
		this.googlePercentage = new KryptonLabel();
		this.wordPercentage = new KryptonLabel();
		this.kryptonLabel6 = new KryptonLabel();
		this.kryptonLabel7 = new KryptonLabel();
		this.kryptonLabel8 = new KryptonLabel();
		this.fileName = new KryptonLabel();
		this.kryptonLabel10 = new KryptonLabel();
		this.urlLabel = new KryptonLabel();
		this.kryptonLabel12 = new KryptonLabel();
		this.groupBox2 = new KryptonGroupBox();
		this.buttonOk = new KryptonButton();
		this.kryptonButton1 = new KryptonButton();
		this.kryptonButton2 = new KryptonButton();
		this.saveFileDialog1 = new SaveFileDialog();
		((ISupportInitialize)(this.groupBox1)).BeginInit();
		this.groupBox1.Panel.SuspendLayout();
		this.groupBox1.SuspendLayout();
		((ISupportInitialize)(this.chart1)).BeginInit();
		((ISupportInitialize)(this.headerPanel)).BeginInit();
		this.headerPanel.SuspendLayout();
		((ISupportInitialize)(this.chartHeaderPanel)).BeginInit();
		this.chartHeaderPanel.SuspendLayout();
		((ISupportInitialize)(this.kryptonSeparator1)).BeginInit();
		((ISupportInitialize)(this.headerPanel2)).BeginInit();
		this.headerPanel2.SuspendLayout();
		((ISupportInitialize)(this.groupBox2)).BeginInit();
		this.groupBox2.SuspendLayout();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		resources.ApplyResources(this.groupBox1, "groupBox1");
		this.groupBox1.Name = "groupBox1";
		// 
		// groupBox1.Panel
		// 
		resources.ApplyResources(this.groupBox1.Panel, "groupBox1.Panel");
		this.groupBox1.Panel.Controls.Add(this.chart1);
		this.groupBox1.Panel.Controls.Add(this.headerPanel);
		this.groupBox1.StateNormal.Back.ColorAngle = 0F;
		this.groupBox1.StateNormal.Back.Draw = InheritBool.False;
		// 
		// chart1
		// 
		resources.ApplyResources(this.chart1, "chart1");
		this.chart1.BackColor = Color.Gainsboro;
		this.chart1.BorderlineColor = Color.Transparent;
		chartArea1.BackColor =  Color.Transparent;			
		chartArea1.Name = "Default";
		this.chart1.ChartAreas.Add(chartArea1);
		legend1.BackColor = Color.Gainsboro;
		legend1.InterlacedRowsColor = Color.Gainsboro;
		legend1.Name = "Default";
		this.chart1.Legends.Add(legend1);
		this.chart1.Name = "chart1";
		series1.ChartArea = "Default";
		series1.ChartType = SeriesChartType.Pie;
		series1.Legend = "Default";
		series1.Name = "Default";
		series1.YValueType = ChartValueType.Double;
		this.chart1.Series.Add(series1);
		// 
		// headerPanel
		// 
		resources.ApplyResources(this.headerPanel, "headerPanel");
		this.headerPanel.BackColor = Color.Beige;
		this.headerPanel.Controls.Add(this.chartHeaderPanel);
		this.headerPanel.Controls.Add(this.headerPanel2);
		this.headerPanel.Controls.Add(this.fileName);
		this.headerPanel.Controls.Add(this.kryptonLabel10);
		this.headerPanel.Controls.Add(this.urlLabel);
		this.headerPanel.Controls.Add(this.kryptonLabel12);
		this.headerPanel.Name = "headerPanel";
		this.headerPanel.StateNormal.Color1 = Color.White;
		// 
		// chartHeaderPanel
		// 
		resources.ApplyResources(this.chartHeaderPanel, "chartHeaderPanel");
		this.chartHeaderPanel.Controls.Add(this.kryptonSeparator1);
		this.chartHeaderPanel.Controls.Add(this.kryptonLabel1);
		this.chartHeaderPanel.Controls.Add(this.percentageLabel);
		this.chartHeaderPanel.Name = "chartHeaderPanel";
		this.chartHeaderPanel.StateNormal.Color1 = Color.White;
		this.chartHeaderPanel.StateNormal.Color2 = Color.White;
		// 
		// kryptonSeparator1
		// 
		resources.ApplyResources(this.kryptonSeparator1, "kryptonSeparator1");
		this.kryptonSeparator1.AllowMove = false;
		this.kryptonSeparator1.DrawMoveIndicator = false;
		this.kryptonSeparator1.Name = "kryptonSeparator1";
		// 
		// kryptonLabel1
		// 
		resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
		this.kryptonLabel1.Name = "kryptonLabel1";
		this.kryptonLabel1.Values.ExtraText = resources.GetString("kryptonLabel1.Values.ExtraText");
		this.kryptonLabel1.Values.ImageTransparentColor = ((Color)(resources.GetObject("kryptonLabel1.Values.ImageTransparentColor")));
		this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
		// 
		// percentageLabel
		// 
		resources.ApplyResources(this.percentageLabel, "percentageLabel");
		this.percentageLabel.ForeColor = Color.Black;
		this.percentageLabel.LabelStyle = LabelStyle.NormalPanel;
		this.percentageLabel.Name = "percentageLabel";
		this.percentageLabel.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
		this.percentageLabel.Values.ExtraText = resources.GetString("percentageLabel.Values.ExtraText");
		this.percentageLabel.Values.ImageTransparentColor = ((Color)(resources.GetObject("percentageLabel.Values.ImageTransparentColor")));
		this.percentageLabel.Values.Text = resources.GetString("percentageLabel.Values.Text");
		// 
		// headerPanel2
		// 
		resources.ApplyResources(this.headerPanel2, "headerPanel2");
		this.headerPanel2.Controls.Add(this.kryptonLabel3);
		this.headerPanel2.Controls.Add(this.googlePercentage);
		this.headerPanel2.Controls.Add(this.wordPercentage);
		this.headerPanel2.Controls.Add(this.kryptonLabel6);
		this.headerPanel2.Controls.Add(this.kryptonLabel7);
		this.headerPanel2.Controls.Add(this.kryptonLabel8);
		this.headerPanel2.Name = "headerPanel2";
		this.headerPanel2.StateNormal.Color1 = Color.White;
		// 
		// kryptonLabel3
		// 
		resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
		this.kryptonLabel3.Name = "kryptonLabel3";
		this.kryptonLabel3.Values.ExtraText = resources.GetString("kryptonLabel3.Values.ExtraText");
		this.kryptonLabel3.Values.ImageTransparentColor = ((Color)(resources.GetObject("kryptonLabel3.Values.ImageTransparentColor")));
		this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
		// 
		// googlePercentage
		// 
		resources.ApplyResources(this.googlePercentage, "googlePercentage");
		this.googlePercentage.Name = "googlePercentage";
		this.googlePercentage.Values.ExtraText = resources.GetString("googlePercentage.Values.ExtraText");
		this.googlePercentage.Values.ImageTransparentColor = ((Color)(resources.GetObject("googlePercentage.Values.ImageTransparentColor")));
		this.googlePercentage.Values.Text = resources.GetString("googlePercentage.Values.Text");
		// 
		// wordPercentage
		// 
		resources.ApplyResources(this.wordPercentage, "wordPercentage");
		this.wordPercentage.Name = "wordPercentage";
		this.wordPercentage.Values.ExtraText = resources.GetString("wordPercentage.Values.ExtraText");
		this.wordPercentage.Values.ImageTransparentColor = ((Color)(resources.GetObject("wordPercentage.Values.ImageTransparentColor")));
		this.wordPercentage.Values.Text = resources.GetString("wordPercentage.Values.Text");
		// 
		// kryptonLabel6
		// 
		resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
		this.kryptonLabel6.Name = "kryptonLabel6";
		this.kryptonLabel6.Values.ExtraText = resources.GetString("kryptonLabel6.Values.ExtraText");
		this.kryptonLabel6.Values.ImageTransparentColor = ((Color)(resources.GetObject("kryptonLabel6.Values.ImageTransparentColor")));
		this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
		// 
		// kryptonLabel7
		// 
		resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
		this.kryptonLabel7.Name = "kryptonLabel7";
		this.kryptonLabel7.Values.ExtraText = resources.GetString("kryptonLabel7.Values.ExtraText");
		this.kryptonLabel7.Values.ImageTransparentColor = ((Color)(resources.GetObject("kryptonLabel7.Values.ImageTransparentColor")));
		this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
		// 
		// kryptonLabel8
		// 
		resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
		this.kryptonLabel8.Name = "kryptonLabel8";
		this.kryptonLabel8.Values.ExtraText = resources.GetString("kryptonLabel8.Values.ExtraText");
		this.kryptonLabel8.Values.ImageTransparentColor = ((Color)(resources.GetObject("kryptonLabel8.Values.ImageTransparentColor")));
		this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
		// 
		// fileName
		// 
		resources.ApplyResources(this.fileName, "fileName");
		this.fileName.Name = "fileName";
		this.fileName.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
		// 
		// kryptonLabel10
		// 
		resources.ApplyResources(this.kryptonLabel10, "kryptonLabel10");
		this.kryptonLabel10.Name = "kryptonLabel10";
		this.kryptonLabel10.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
		this.kryptonLabel10.Values.ExtraText = resources.GetString("kryptonLabel10.Values.ExtraText");
		this.kryptonLabel10.Values.ImageTransparentColor = ((Color)(resources.GetObject("kryptonLabel10.Values.ImageTransparentColor")));
		this.kryptonLabel10.Values.Text = resources.GetString("kryptonLabel10.Values.Text");
		// 
		// urlLabel
		// 
		resources.ApplyResources(this.urlLabel, "urlLabel");
		this.urlLabel.Name = "urlLabel";
		this.urlLabel.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
		// 
		// kryptonLabel12
		// 
		resources.ApplyResources(this.kryptonLabel12, "kryptonLabel12");
		this.kryptonLabel12.Name = "kryptonLabel12";
		this.kryptonLabel12.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
		this.kryptonLabel12.Values.ExtraText = resources.GetString("kryptonLabel12.Values.ExtraText");
		this.kryptonLabel12.Values.ImageTransparentColor = ((Color)(resources.GetObject("kryptonLabel12.Values.ImageTransparentColor")));
		this.kryptonLabel12.Values.Text = resources.GetString("kryptonLabel12.Values.Text");
		// 
		// groupBox2
		// 
		resources.ApplyResources(this.groupBox2, "groupBox2");
		this.groupBox2.CaptionVisible = false;
		this.groupBox2.Name = "groupBox2";
		// 
		// groupBox2.Panel
		// 
		resources.ApplyResources(this.groupBox2.Panel, "groupBox2.Panel");
		this.groupBox2.StateNormal.Back.Color1 = Color.White;
		this.groupBox2.Values.Description = resources.GetString("groupBox2.Values.Description");
		this.groupBox2.Values.ImageTransparentColor = ((Color)(resources.GetObject("groupBox2.Values.ImageTransparentColor")));
		// 
		// buttonOk
		// 
		resources.ApplyResources(this.buttonOk, "buttonOk");
		this.buttonOk.Name = "buttonOk";
		this.buttonOk.Values.ExtraText = resources.GetString("buttonOk.Values.ExtraText");
		this.buttonOk.Values.Image = LocalizedResources.GetCrossImage();
		this.buttonOk.Values.ImageTransparentColor = ((Color)(resources.GetObject("buttonOk.Values.ImageTransparentColor")));
		this.buttonOk.Values.Text = resources.GetString("buttonOk.Values.Text");
		this.buttonOk.Click += this.buttonOk_Click;
		// 
		// kryptonButton1
		// 
		resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
		this.kryptonButton1.Name = "kryptonButton1";
		this.kryptonButton1.Values.ExtraText = resources.GetString("kryptonButton1.Values.ExtraText");
		this.kryptonButton1.Values.Image = LocalizedResources.GetDetailsImage();
		this.kryptonButton1.Values.ImageTransparentColor = ((Color)(resources.GetObject("kryptonButton1.Values.ImageTransparentColor")));
		this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
		this.kryptonButton1.Click += this.kryptonButton1_Click;
		// 
		// kryptonButton2
		// 
		resources.ApplyResources(this.kryptonButton2, "kryptonButton2");
		this.kryptonButton2.Name = "kryptonButton2";
		this.kryptonButton2.Values.ExtraText = resources.GetString("kryptonButton2.Values.ExtraText");
		this.kryptonButton2.Values.Image = LocalizedResources.GetSavePdfImage();
		this.kryptonButton2.Values.ImageTransparentColor = ((Color)(resources.GetObject("kryptonButton2.Values.ImageTransparentColor")));
		this.kryptonButton2.Values.Text = resources.GetString("kryptonButton2.Values.Text");
		this.kryptonButton2.Click += this.kryptonButton2_Click;
		// 
		// saveFileDialog1
		// 
		this.saveFileDialog1.Filter = LocalizedResources.GetEmptyText();
		this.saveFileDialog1.Title = LocalizedResources.GetEmptyText();
		// 
		// ResultsForm
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.White;
		this.Controls.Add(this.kryptonButton2);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.kryptonButton1);
		this.Controls.Add(this.buttonOk);
		this.Controls.Add(this.groupBox1);
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ResultsForm";
		this.ShowInTaskbar = false;
		this.SizeGripStyle = SizeGripStyle.Hide;
		this.groupBox1.Panel.ResumeLayout(false);
		((ISupportInitialize)(this.groupBox1)).EndInit();
		this.groupBox1.ResumeLayout(false);
		((ISupportInitialize)(this.chart1)).EndInit();
		((ISupportInitialize)(this.headerPanel)).EndInit();
		this.headerPanel.ResumeLayout(false);
		this.headerPanel.PerformLayout();
		((ISupportInitialize)(this.chartHeaderPanel)).EndInit();
		this.chartHeaderPanel.ResumeLayout(false);
		this.chartHeaderPanel.PerformLayout();
		((ISupportInitialize)(this.kryptonSeparator1)).EndInit();
		((ISupportInitialize)(this.headerPanel2)).EndInit();
		this.headerPanel2.ResumeLayout(false);
		this.headerPanel2.PerformLayout();
		((ISupportInitialize)(this.groupBox2)).EndInit();
		this.groupBox2.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private void buttonOk_Click(object sender, EventArgs args) {
		this.Close();
	}

	/// <summary>
	/// Makes the form 100 pixels taller and moves it up by 50, keeping it centred on its old
	/// position. It then fills a new grid in groupBox2 with one row per result.
	/// </summary>
	private void kryptonButton1_Click(object sender, EventArgs args) {
		if (!this.detailsShown) {
			this.Height = this.Height + 100;
			this.SetDesktopLocation(this.Location.X, this.Location.Y - 50);
			this.groupBox2.Height = 100;
			KryptonDataGridView detailsGrid = new KryptonDataGridView();
			detailsGrid.ReadOnly = true;
			detailsGrid.CellContentClick += this.detailsGrid_CellContentClick;
			detailsGrid.RowHeadersVisible = false;
			detailsGrid.Width = this.groupBox2.Width;
			detailsGrid.Height = 100;
			// Selected cells keep the normal background, so a click on a row does not highlight
			// it.
			detailsGrid.DefaultCellStyle.SelectionBackColor = detailsGrid.DefaultCellStyle.BackColor;
			this.groupBox2.Panel.Controls.Add(detailsGrid);
			this.groupBox2.Refresh();
			// The columns join the grid before their link colours are set: Mono's link column
			// repaints its grid when they change, and throws while it has none.
			var urlColumn = new DataGridViewLinkColumn();
			var percentageColumn = new DataGridViewTextBoxColumn();
			detailsGrid.Columns.AddRange(new DataGridViewColumn[] { urlColumn, percentageColumn });
			urlColumn.HeaderText = "Url";
			urlColumn.ReadOnly = true;
			urlColumn.Name = "url";
			urlColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			urlColumn.ActiveLinkColor = Color.White;
			urlColumn.LinkBehavior = LinkBehavior.SystemDefault;
			urlColumn.LinkColor = Color.Blue;
			urlColumn.TrackVisitedState = true;
			urlColumn.VisitedLinkColor = Color.YellowGreen;
			percentageColumn.HeaderText = strings.PercentagePlagiarism;
			percentageColumn.ReadOnly = true;
			percentageColumn.Name = "percentage";
			percentageColumn.Width = 80;
			foreach (var result in this.searchResults) {
				var urlCell = new DataGridViewLinkCell();
				urlCell.Value = result.Url.Contains("http") ? result.Url : "http://" + result.Url;
				var percentageCell = new DataGridViewTextBoxCell();
				// Shows up to three decimals. For example, 12.3456 becomes "12.346" and 5 becomes
				// "5".
				percentageCell.Value = result.Percentage.ToString("0.###");
				var row = new DataGridViewRow();
				row.Cells.AddRange(new DataGridViewCell[] { urlCell, percentageCell });
				detailsGrid.Rows.Add(row);
			}
			this.detailsShown = true;
		}
	}

	private void detailsGrid_CellContentClick(object sender, DataGridViewCellEventArgs args) {
		// A click on a header row gives RowIndex -1 and is ignored.
		if (args.RowIndex < 0) {
			return;
		}
		// Always reads the Url column, whichever cell in the row was clicked.
		var url = ((DataGridView)sender).Rows[args.RowIndex].Cells[0].Value as string;
		Uri uri;
		// Only absolute http or https addresses are opened. Any other value is ignored without a
		// message.
		if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)) {
			System.Diagnostics.Process.Start(uri.AbsoluteUri);
		}
	}

	private void kryptonButton2_Click(object sender, EventArgs args) {
		this.saveFileDialog1.Filter = "PDF | *.pdf";
		this.saveFileDialog1.FileName = "Report.pdf";
		this.saveFileDialog1.DefaultExt = ".pdf";

		// Cancelling the dialog writes nothing.
		if (this.saveFileDialog1.ShowDialog() != DialogResult.OK) {
			return;
		}
		ExportPdf(this.saveFileDialog1.FileName);
	}


	/// <summary>
	/// Verilen yola arama sonucu hakkında rapor(pdf) oluşturur.
	/// </summary>
	/// <param name="path">Yol.</param>
	public void ExportPdf(string path) {
		var pdfDocument = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 15f, 10f, 15f, 15f);
		// FileMode.Create replaces any existing file at the path.
		iTextSharp.text.pdf.PdfWriter.GetInstance(pdfDocument, new System.IO.FileStream(path, System.IO.FileMode.Create));
		pdfDocument.Open();
		// Verdana is loaded from the system's fonts folder. The Identity-H encoding lets the report
		// print non-Latin text.
		var fontsDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
		var fontPath = System.IO.Path.Combine(fontsDirectory, "Verdana.ttf");
		// Alignment 1 centres a paragraph and 0 left-aligns it. Style 4 underlines the title, and
		// 0 is plain text.
		var titleParagraph = new iTextSharp.text.Paragraph(string.Format(strings.ReportTitle, base.ProductName) + " ", iTextSharp.text.FontFactory.GetFont(fontPath, "Identity-H", 30f, 4, iTextSharp.text.BaseColor.DARK_GRAY));
		titleParagraph.Alignment = 1;
		pdfDocument.Add(titleParagraph);
		var sourceParagraph = new iTextSharp.text.Paragraph(" " + strings.CheckedSource + " : " + System.IO.Path.GetFileName(this.document.FilePath), iTextSharp.text.FontFactory.GetFont(fontPath, "Identity-H", 15f, 0, iTextSharp.text.BaseColor.GRAY));
		sourceParagraph.Alignment = 1;
		pdfDocument.Add(sourceParagraph);
		var totalParagraph = new iTextSharp.text.Paragraph(strings.TotalPlagiarizedContent, iTextSharp.text.FontFactory.GetFont(fontPath, "Identity-H", 20f, 0, iTextSharp.text.BaseColor.DARK_GRAY));
		totalParagraph.Alignment = 1;
		pdfDocument.Add(totalParagraph);
		// These colour thresholds are separate from the form's bands. For example, 65 is above 50
		// but not above 80, so it prints orange. A value of 30 prints green.
		var percentageParagraph = new iTextSharp.text.Paragraph(this.document.PlagiarismPercentage.ToString("0.###") + "%", iTextSharp.text.FontFactory.GetFont(fontPath, "Identity-H", 80f, 0, this.document.PlagiarismPercentage > 80 ? iTextSharp.text.BaseColor.RED : this.document.PlagiarismPercentage > 50 ? iTextSharp.text.BaseColor.ORANGE : this.document.PlagiarismPercentage > 30 ? iTextSharp.text.BaseColor.YELLOW : iTextSharp.text.BaseColor.GREEN));
		percentageParagraph.Alignment = 1;
		pdfDocument.Add(percentageParagraph);
		var sourcesParagraph = new iTextSharp.text.Paragraph(" " + strings.Sources, iTextSharp.text.FontFactory.GetFont(fontPath, "Identity-H", 20f, 0, iTextSharp.text.BaseColor.GRAY));
		sourcesParagraph.Alignment = 0;
		pdfDocument.Add(sourcesParagraph);
		var chartStream = new System.IO.MemoryStream();
		// Saves the chart as it now stands, including any Others slice, as a PNG image in memory.
		this.chart1.SaveImage(chartStream, ChartImageFormat.Png);
		var chartImage = iTextSharp.text.Image.GetInstance(chartStream.GetBuffer());
		chartImage.ScalePercent(97f);
		pdfDocument.Add(chartImage);
		// A numbered list with one entry per result, in the document's order.
		var resultList = new iTextSharp.text.List(true);
		foreach (PlagiarismSearchResultData result in this.document.SearchResult) {
			// Math.Round on a decimal rounds a midpoint to the even digit. For example, 12.345
			// prints as 12.34.
			resultList.Add(result.Url + " --> %" + Math.Round(result.Percentage, 2) + ".\n--------------------------\n");
		}
		pdfDocument.Add(resultList);
		var thankYouParagraph = new iTextSharp.text.Paragraph(" " + string.Format(strings.ThankYou, base.ProductName), iTextSharp.text.FontFactory.GetFont(fontPath, "Identity-H", 20f, 0, iTextSharp.text.BaseColor.GRAY));
		thankYouParagraph.Alignment = 0;
		pdfDocument.Add(thankYouParagraph);
		// Closing the document finishes writing the PDF to the file.
		pdfDocument.Close();
	}

}
