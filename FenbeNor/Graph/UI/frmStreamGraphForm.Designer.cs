using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraEditors;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using AxSTOCKCHARTXLib;
using FenbeNor.Utilities;
using FenbeNor.Graph.Utilities;

namespace FenbeNor.Graph.UI
{
    public class frmStreamGraphForm : XtraForm
    {
        #region "Declaration"

        private WsStreamCharting.Charter _StreamCharter;
        private string _WsKey;
        private AxSTOCKCHARTXLib.AxStockChartX _AxStreamChart;

        public static Dictionary<string, Form> dicOpen = new Dictionary<string, Form>();

        #endregion

        #region "Constructor & Initializer"

        public frmStreamGraphForm()
        {
            InitializeComponent();

            _AxStreamChart = MyAxStreamGraph.AxChart;
            MyAxStreamGraph.Dock = DockStyle.Fill;
            //InitControl
            MyAxStreamGraph.OpenChart(null, null);
            this.Name = MyAxStreamGraph.AxChart.Name;
            this.Tag = MyAxStreamGraph.AxChart.Tag;
        }
        #endregion

        #region "Property"

        public string WsKey
        {
            get
            {
                return _WsKey;
            }
            set
            {
                _WsKey = value;

                if (WsStreamCharting.SetWS(_WsKey))
                    _StreamCharter = WsStreamCharting.GetWS(_WsKey);
            }
        }

        public AxSTOCKCHARTXLib.AxStockChartX AxStreamChart
        {
            get
            {
                return _AxStreamChart;
            }
            set
            {
                _AxStreamChart = value;
            }
        }

        #endregion

        #region "Event Handler"

        private void frmStreamGraphForm_Load(object sender, EventArgs e)
        {
            if (dicOpen.ContainsKey("frmStreamGraphForm"))
                dicOpen.Remove("frmStreamGraphForm");

            dicOpen.Add("frmStreamGraphForm", this);

            this.MyAxStreamGraph.WsKey = this._WsKey;

            grcLegend.Visible = false;
        }

        private void frmStreamGraphForm_Activated(object sender, EventArgs e)
        {
            this.MyAxStreamGraph.OnActivated(this._WsKey, true);
        }

        private void frmStreamGraphForm_Shown(object sender, EventArgs e)
        {
        }

        private void frmStreamGraphForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Unsubscribe BMSF
            MyAxStreamGraph.UnSubscribeRequest();
        }

        private void frmStreamGraphForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            dicOpen.Clear();

            FenbeNor.Graph.Utilities.Commons.UpdateStatusbar("Start", string.Empty, string.Empty, string.Empty);
            FenbeNor.Graph.Utilities.Commons.UpdateStatusbar(MyAxStreamGraph.DicStatusbar, "Start", string.Empty, string.Empty, string.Empty);

            //Remove Open Chart
            _StreamCharter.RemoveOpenChart(MyAxStreamGraph.Key);
            _StreamCharter.RemoveChart(this.Name);

            System.GC.Collect();
        }

        /// <summary>
        /// Release memeory
        /// </summary>
        /// <param name="disposing">
        ///         true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(10);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStreamGraphForm));
            this.grcLegend = new DevExpress.XtraEditors.GroupControl();
            this.pnlCandleChart = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblSeriesColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDownColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblUpColor = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.lstSeries = new DevExpress.XtraEditors.ListBoxControl();
            this.lblLowMax = new DevExpress.XtraEditors.LabelControl();
            this.lblHighMax = new DevExpress.XtraEditors.LabelControl();
            this.lblCloseMax = new DevExpress.XtraEditors.LabelControl();
            this.lblOpenMax = new DevExpress.XtraEditors.LabelControl();
            this.lblLowMin = new DevExpress.XtraEditors.LabelControl();
            this.lblHighMin = new DevExpress.XtraEditors.LabelControl();
            this.lblCloseMin = new DevExpress.XtraEditors.LabelControl();
            this.lblOpenMin = new DevExpress.XtraEditors.LabelControl();
            this.pnlLineChart = new DevExpress.XtraEditors.PanelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblLowColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblHighColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.lblCloseColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lblOpenColor = new DevExpress.XtraEditors.LabelControl();
            this.MyAxStreamGraph = new AxStreamGraph();
            ((System.ComponentModel.ISupportInitialize)(this.grcLegend)).BeginInit();
            this.grcLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCandleChart)).BeginInit();
            this.pnlCandleChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLineChart)).BeginInit();
            this.pnlLineChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // grcLegend
            // 
            this.grcLegend.Controls.Add(this.pnlCandleChart);
            this.grcLegend.Controls.Add(this.btnClose);
            this.grcLegend.Controls.Add(this.btnRefresh);
            this.grcLegend.Controls.Add(this.lstSeries);
            this.grcLegend.Controls.Add(this.lblLowMax);
            this.grcLegend.Controls.Add(this.lblHighMax);
            this.grcLegend.Controls.Add(this.lblCloseMax);
            this.grcLegend.Controls.Add(this.lblOpenMax);
            this.grcLegend.Controls.Add(this.lblLowMin);
            this.grcLegend.Controls.Add(this.lblHighMin);
            this.grcLegend.Controls.Add(this.lblCloseMin);
            this.grcLegend.Controls.Add(this.lblOpenMin);
            this.grcLegend.Controls.Add(this.pnlLineChart);
            this.grcLegend.Location = new System.Drawing.Point(11, 75);
            this.grcLegend.Name = "grcLegend";
            this.grcLegend.Size = new System.Drawing.Size(270, 123);
            this.grcLegend.TabIndex = 24;
            this.grcLegend.Text = "Legend";
            // 
            // pnlCandleChart
            // 
            this.pnlCandleChart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlCandleChart.Controls.Add(this.labelControl4);
            this.pnlCandleChart.Controls.Add(this.lblSeriesColor);
            this.pnlCandleChart.Controls.Add(this.labelControl2);
            this.pnlCandleChart.Controls.Add(this.lblDownColor);
            this.pnlCandleChart.Controls.Add(this.labelControl5);
            this.pnlCandleChart.Controls.Add(this.lblUpColor);
            this.pnlCandleChart.Location = new System.Drawing.Point(5, 24);
            this.pnlCandleChart.Name = "pnlCandleChart";
            this.pnlCandleChart.Size = new System.Drawing.Size(90, 75);
            this.pnlCandleChart.TabIndex = 30;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(32, 39);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(29, 13);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "Series";
            // 
            // lblSeriesColor
            // 
            this.lblSeriesColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSeriesColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblSeriesColor.LineColor = System.Drawing.Color.White;
            this.lblSeriesColor.Location = new System.Drawing.Point(2, 40);
            this.lblSeriesColor.Name = "lblSeriesColor";
            this.lblSeriesColor.Size = new System.Drawing.Size(24, 12);
            this.lblSeriesColor.TabIndex = 12;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(32, 20);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 13);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "Down Tick";
            // 
            // lblDownColor
            // 
            this.lblDownColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDownColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblDownColor.LineColor = System.Drawing.Color.White;
            this.lblDownColor.Location = new System.Drawing.Point(2, 21);
            this.lblDownColor.Name = "lblDownColor";
            this.lblDownColor.Size = new System.Drawing.Size(24, 12);
            this.lblDownColor.TabIndex = 10;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(32, 1);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(34, 13);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Up Tick";
            // 
            // lblUpColor
            // 
            this.lblUpColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUpColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblUpColor.LineColor = System.Drawing.Color.White;
            this.lblUpColor.Location = new System.Drawing.Point(2, 2);
            this.lblUpColor.Name = "lblUpColor";
            this.lblUpColor.Size = new System.Drawing.Size(24, 12);
            this.lblUpColor.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(246, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 20);
            this.btnClose.TabIndex = 30;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(223, 0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(24, 20);
            this.btnRefresh.TabIndex = 29;
            // 
            // lstSeries
            // 
            this.lstSeries.HorizontalScrollbar = true;
            this.lstSeries.Location = new System.Drawing.Point(101, 24);
            this.lstSeries.Name = "lstSeries";
            this.lstSeries.Size = new System.Drawing.Size(164, 75);
            this.lstSeries.TabIndex = 26;
            // 
            // lblLowMax
            // 
            this.lblLowMax.Location = new System.Drawing.Point(135, 121);
            this.lblLowMax.Name = "lblLowMax";
            this.lblLowMax.Size = new System.Drawing.Size(62, 13);
            this.lblLowMax.TabIndex = 24;
            this.lblLowMax.Text = "Low Max = 0";
            this.lblLowMax.Visible = false;
            // 
            // lblHighMax
            // 
            this.lblHighMax.Location = new System.Drawing.Point(5, 153);
            this.lblHighMax.Name = "lblHighMax";
            this.lblHighMax.Size = new System.Drawing.Size(64, 13);
            this.lblHighMax.TabIndex = 23;
            this.lblHighMax.Text = "High Max = 0";
            this.lblHighMax.Visible = false;
            // 
            // lblCloseMax
            // 
            this.lblCloseMax.Location = new System.Drawing.Point(135, 105);
            this.lblCloseMax.Name = "lblCloseMax";
            this.lblCloseMax.Size = new System.Drawing.Size(69, 13);
            this.lblCloseMax.TabIndex = 22;
            this.lblCloseMax.Text = "Close Max = 0";
            // 
            // lblOpenMax
            // 
            this.lblOpenMax.Location = new System.Drawing.Point(5, 121);
            this.lblOpenMax.Name = "lblOpenMax";
            this.lblOpenMax.Size = new System.Drawing.Size(69, 13);
            this.lblOpenMax.TabIndex = 21;
            this.lblOpenMax.Text = "Open Max = 0";
            this.lblOpenMax.Visible = false;
            // 
            // lblLowMin
            // 
            this.lblLowMin.Location = new System.Drawing.Point(135, 153);
            this.lblLowMin.Name = "lblLowMin";
            this.lblLowMin.Size = new System.Drawing.Size(58, 13);
            this.lblLowMin.TabIndex = 20;
            this.lblLowMin.Text = "Low Min = 0";
            this.lblLowMin.Visible = false;
            // 
            // lblHighMin
            // 
            this.lblHighMin.Location = new System.Drawing.Point(5, 137);
            this.lblHighMin.Name = "lblHighMin";
            this.lblHighMin.Size = new System.Drawing.Size(60, 13);
            this.lblHighMin.TabIndex = 19;
            this.lblHighMin.Text = "High Min = 0";
            this.lblHighMin.Visible = false;
            // 
            // lblCloseMin
            // 
            this.lblCloseMin.Location = new System.Drawing.Point(5, 105);
            this.lblCloseMin.Name = "lblCloseMin";
            this.lblCloseMin.Size = new System.Drawing.Size(65, 13);
            this.lblCloseMin.TabIndex = 18;
            this.lblCloseMin.Text = "Close Min = 0";
            // 
            // lblOpenMin
            // 
            this.lblOpenMin.Location = new System.Drawing.Point(135, 137);
            this.lblOpenMin.Name = "lblOpenMin";
            this.lblOpenMin.Size = new System.Drawing.Size(65, 13);
            this.lblOpenMin.TabIndex = 17;
            this.lblOpenMin.Text = "Open Min = 0";
            this.lblOpenMin.Visible = false;
            // 
            // pnlLineChart
            // 
            this.pnlLineChart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLineChart.Controls.Add(this.labelControl8);
            this.pnlLineChart.Controls.Add(this.lblLowColor);
            this.pnlLineChart.Controls.Add(this.labelControl10);
            this.pnlLineChart.Controls.Add(this.lblHighColor);
            this.pnlLineChart.Controls.Add(this.labelControl12);
            this.pnlLineChart.Controls.Add(this.lblCloseColor);
            this.pnlLineChart.Controls.Add(this.labelControl14);
            this.pnlLineChart.Controls.Add(this.lblOpenColor);
            this.pnlLineChart.Location = new System.Drawing.Point(5, 24);
            this.pnlLineChart.Name = "pnlLineChart";
            this.pnlLineChart.Size = new System.Drawing.Size(90, 75);
            this.pnlLineChart.TabIndex = 16;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(32, 58);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(19, 13);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = "Low";
            this.labelControl8.Visible = false;
            // 
            // lblLowColor
            // 
            this.lblLowColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLowColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblLowColor.LineColor = System.Drawing.Color.White;
            this.lblLowColor.Location = new System.Drawing.Point(2, 59);
            this.lblLowColor.Name = "lblLowColor";
            this.lblLowColor.Size = new System.Drawing.Size(24, 12);
            this.lblLowColor.TabIndex = 16;
            this.lblLowColor.Visible = false;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(32, 39);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(21, 13);
            this.labelControl10.TabIndex = 15;
            this.labelControl10.Text = "High";
            this.labelControl10.Visible = false;
            // 
            // lblHighColor
            // 
            this.lblHighColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblHighColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblHighColor.LineColor = System.Drawing.Color.White;
            this.lblHighColor.Location = new System.Drawing.Point(2, 40);
            this.lblHighColor.Name = "lblHighColor";
            this.lblHighColor.Size = new System.Drawing.Size(24, 12);
            this.lblHighColor.TabIndex = 14;
            this.lblHighColor.Visible = false;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(32, 1);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(26, 13);
            this.labelControl12.TabIndex = 13;
            this.labelControl12.Text = "Close";
            // 
            // lblCloseColor
            // 
            this.lblCloseColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCloseColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblCloseColor.LineColor = System.Drawing.Color.White;
            this.lblCloseColor.Location = new System.Drawing.Point(2, 2);
            this.lblCloseColor.Name = "lblCloseColor";
            this.lblCloseColor.Size = new System.Drawing.Size(24, 12);
            this.lblCloseColor.TabIndex = 12;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(32, 20);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(26, 13);
            this.labelControl14.TabIndex = 11;
            this.labelControl14.Text = "Open";
            this.labelControl14.Visible = false;
            // 
            // lblOpenColor
            // 
            this.lblOpenColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOpenColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblOpenColor.LineColor = System.Drawing.Color.White;
            this.lblOpenColor.Location = new System.Drawing.Point(2, 21);
            this.lblOpenColor.Name = "lblOpenColor";
            this.lblOpenColor.Size = new System.Drawing.Size(24, 12);
            this.lblOpenColor.TabIndex = 10;
            this.lblOpenColor.Visible = false;
            // 
            // MyAxStreamGraph
            // 
            this.MyAxStreamGraph.Location = new System.Drawing.Point(0, 0);
            this.MyAxStreamGraph.Name = "MyAxStreamGraph";
            this.MyAxStreamGraph.Size = new System.Drawing.Size(250, 150);
            this.MyAxStreamGraph.TabIndex = 0;
            // 
            // frmStreamGraphForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.MyAxStreamGraph);
            this.Controls.Add(this.grcLegend);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmStreamGraphForm";
            this.Text = "frmStreamGraphForm";
            this.Activated += new System.EventHandler(this.frmStreamGraphForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStreamGraphForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmStreamGraphForm_FormClosed);
            this.Load += new System.EventHandler(this.frmStreamGraphForm_Load);
            this.Shown += new System.EventHandler(this.frmStreamGraphForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grcLegend)).EndInit();
            this.grcLegend.ResumeLayout(false);
            this.grcLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCandleChart)).EndInit();
            this.pnlCandleChart.ResumeLayout(false);
            this.pnlCandleChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLineChart)).EndInit();
            this.pnlLineChart.ResumeLayout(false);
            this.pnlLineChart.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl grcLegend;
        private DevExpress.XtraEditors.PanelControl pnlCandleChart;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblSeriesColor;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblDownColor;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblUpColor;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.ListBoxControl lstSeries;
        private DevExpress.XtraEditors.LabelControl lblLowMax;
        private DevExpress.XtraEditors.LabelControl lblHighMax;
        private DevExpress.XtraEditors.LabelControl lblCloseMax;
        private DevExpress.XtraEditors.LabelControl lblOpenMax;
        private DevExpress.XtraEditors.LabelControl lblLowMin;
        private DevExpress.XtraEditors.LabelControl lblHighMin;
        private DevExpress.XtraEditors.LabelControl lblCloseMin;
        private DevExpress.XtraEditors.LabelControl lblOpenMin;
        private DevExpress.XtraEditors.PanelControl pnlLineChart;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblLowColor;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lblHighColor;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lblCloseColor;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl lblOpenColor;
        private AxStreamGraph MyAxStreamGraph;

        #endregion
    }
}
