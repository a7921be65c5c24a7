/*
 * Shows a circuit's report as an on-screen preview and renders the same report to a printer, a DXF
 * file or a PDF. Draw produces every output: it picks the content from the combo box on screen,
 * from m_nPageNumber while printing or writing PDF pages, or from the static SelectedItem bits
 * during DXF output. It hands the chart legend to DrawCurves and the settings table to
 * DrawSettings. The print and PDF handlers set m_nPageNumber to 1, swap the shared Coordinate
 * state for a page-sized area and draw one page per checked item. They then restore Coordinate and
 * set the page number back to 0, which the paint handler needs before it draws the preview again.
 * Main, Coordinate, DrawObject and DXFObject hold the drawing state that these methods read and
 * change, so the order of those set-up and restore calls matters.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Temcurve
{
	/// <summary>
	/// The form works on one circuit, taken when it opens, and on a page counter that tells a
	/// repaint whether it is drawing the screen preview or a page of a print or PDF run.
	/// </summary>
	public class frmReport : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnPrint;
		/// <summary>
		/// btnPrint_OnClick attaches PrintDocument to this dialog, and after the dialog closes it
		/// copies the printer's page settings back into the document so the paper size read there
		/// is the chosen one.
		/// </summary>
		internal System.Windows.Forms.PrintDialog PrintDialog;
		internal System.Drawing.Printing.PrintDocument PrintDocument;

		private System.Windows.Forms.Panel panBoard;
		private System.Windows.Forms.GroupBox grbSelect;
		private System.Windows.Forms.CheckBox chkCurves;
		private System.Windows.Forms.CheckBox chkSettings;
		private System.Windows.Forms.Button btnDXF;
		private System.Windows.Forms.GroupBox grbShow;
		private System.Windows.Forms.ComboBox cmbShow;
		private System.Windows.Forms.Label lblProject;
		private System.Windows.Forms.Label lblProjectName;
		private System.Windows.Forms.Label lblCircuit;
		private System.Windows.Forms.Label lblCircuitName;
		private System.Windows.Forms.Button btnClose;
		
		/// <summary>
		/// Origin of the title text and of the legend and settings tables. Draw sets it to 30, 80
		/// on screen and to 59, 98 on a printed or PDF page before anything reads it.
		/// </summary>
		private int PRINT_LEFT;
		private int PRINT_TOP; 
		/// <summary>
		/// Symbol size in screen pixels, 25 by 25 from the constructor. DrawCurves and DrawSettings
		/// divide it by 3.78 for DXF output and use it to centre each symbol vertically in its row.
		/// </summary>
		private float SYMBOL_WIDTH;
		private float SYMBOL_HEIGHT;

		/// <summary>
		/// Five symbol images in the order breaker, fuse, relay, generator, transformer, loaded by
		/// the constructor. DrawSymbol maps a breaker type onto an index of this array.
		/// </summary>
		private ImageFileData[] m_arrSymbols;

		/// <summary>
		/// Circuit whose rows are drawn. When it is null, DrawCurves and DrawSettings return
		/// without drawing rows.
		/// </summary>
		private Circuit m_Circuit;

		/// <summary>
		/// Screen view: 0 curves, 1 GFT, 2 settings. cmbShow_OnSelectedIndexChanged sets it, and
		/// Draw reads it only at page 0 outside DXF output.
		/// </summary>
		private int m_nShowState;
		/// <summary>
		/// 0 while the form shows the preview; 1 to 3 name the page being printed or written to
		/// PDF. The paint handler draws only at 0, and Draw picks each page's content and margins
		/// from this value.
		/// </summary>
		private int m_nPageNumber;
		
		private System.Windows.Forms.CheckBox chkGFT;
		private System.Windows.Forms.Button btnPDF;		

		/// <summary>
		/// When true, Draw and its helpers use DXF positions and sizes divided by 3.78, take their
		/// content from SelectedItem, and the paint handler skips drawing. The constructor resets
		/// it because a static outlives any earlier form.
		/// </summary>
		public static bool IsDXFPrinting = false;
		/// <summary>
		/// Set first in the constructor to the newest form, so code without a reference can reach
		/// the open report.
		/// </summary>
		public static frmReport This;
		/// <summary>
		/// Graphics of the latest paint, stored by the paint handler just before it calls Draw.
		/// </summary>
		public static Graphics Graphics;
		/// <summary>
		/// Bit set of items chosen for DXF: 0x01 curves, 0x02 GFT, 0x04 settings. btnDXF_OnClick
		/// builds it from the check boxes, counting GFT only while its box is enabled.
		/// </summary>
		public static int DrawItems = 0;
		/// <summary>
		/// Draw tests this against the same bits 1, 2 and 4 to decide what a DXF pass contains.
		/// Both the constructor and btnDXF_OnClick reset it to 0.
		/// </summary>
		public static int SelectedItem = 0;

		/// <summary>
		/// Logo drawn above the left end of the plot. Its image is null when the setting asks for
		/// no logo or the file fails to load, and its filename is then cleared, which Draw tests.
		/// </summary>
		private ImageFileData m_imgAlsatroLogo;
		/// <summary>
		/// Optional user logo drawn above the middle of the plot. Its file name and image are
		/// cleared when it is switched off or unreadable.
		/// </summary>
		private ImageFileData m_imgUserLogo;
		
		/// <summary>
		/// Page size for printed and PDF pages: the printer's paper size, in hundredths of an inch,
		/// when printing, and 1150 by 805 for PDF. Draw and DrawSettings use it instead of the form
		/// size whenever m_nPageNumber is not 0.
		/// </summary>
		private int m_nPrintWidth;
		private int m_nPrintHeight;

		/// <summary>
		/// Number of checked items, counted just before printing or PDF export. It fixes the page
		/// count: with curves and settings checked it is 2, so a third page is never requested.
		/// </summary>
		private int m_nCheckedItemCount;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; the disposing flag is
			// false when called from a finalizer.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a panel across the top holding the Show combo box, the item check
		/// boxes, the output buttons and the project and circuit labels. The texts set here are
		/// replaced from resource strings by InitializeControlNames, and the Paint and Resize
		/// events drive the preview.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnPrint = new System.Windows.Forms.Button();
			this.PrintDialog = new System.Windows.Forms.PrintDialog();
			this.PrintDocument = new System.Drawing.Printing.PrintDocument();
			this.panBoard = new System.Windows.Forms.Panel();
			this.btnPDF = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblCircuit = new System.Windows.Forms.Label();
			this.lblCircuitName = new System.Windows.Forms.Label();
			this.lblProject = new System.Windows.Forms.Label();
			this.lblProjectName = new System.Windows.Forms.Label();
			this.grbShow = new System.Windows.Forms.GroupBox();
			this.cmbShow = new System.Windows.Forms.ComboBox();
			this.btnDXF = new System.Windows.Forms.Button();
			this.grbSelect = new System.Windows.Forms.GroupBox();
			this.chkGFT = new System.Windows.Forms.CheckBox();
			this.chkSettings = new System.Windows.Forms.CheckBox();
			this.chkCurves = new System.Windows.Forms.CheckBox();
			this.panBoard.SuspendLayout();
			this.grbShow.SuspendLayout();
			this.grbSelect.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnPrint
			// 
			this.btnPrint.BackColor = System.Drawing.SystemColors.Control;
			this.btnPrint.Location = new System.Drawing.Point(621, 7);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(90, 28);
			this.btnPrint.TabIndex = 0;
			this.btnPrint.Text = "印  刷";
			this.btnPrint.UseVisualStyleBackColor = false;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_OnClick);
			// 
			// PrintDocument
			// 
			this.PrintDialog.UseEXDialog = true;
			this.PrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument_OnPrintPage);
			// 
			// panBoard
			// 
			this.panBoard.BackColor = System.Drawing.SystemColors.Control;
			this.panBoard.Controls.Add(this.btnPDF);
			this.panBoard.Controls.Add(this.btnClose);
			this.panBoard.Controls.Add(this.lblCircuit);
			this.panBoard.Controls.Add(this.lblCircuitName);
			this.panBoard.Controls.Add(this.lblProject);
			this.panBoard.Controls.Add(this.lblProjectName);
			this.panBoard.Controls.Add(this.grbShow);
			this.panBoard.Controls.Add(this.btnDXF);
			this.panBoard.Controls.Add(this.grbSelect);
			this.panBoard.Controls.Add(this.btnPrint);
			this.panBoard.Location = new System.Drawing.Point(0, 0);
			this.panBoard.Name = "panBoard";
			this.panBoard.Size = new System.Drawing.Size(1150, 74);
			this.panBoard.TabIndex = 2;
			// 
			// btnPDF
			// 
			this.btnPDF.BackColor = System.Drawing.SystemColors.Control;
			this.btnPDF.Location = new System.Drawing.Point(445, 7);
			this.btnPDF.Name = "btnPDF";
			this.btnPDF.Size = new System.Drawing.Size(170, 28);
			this.btnPDF.TabIndex = 2;
			this.btnPDF.Text = "PDF出力";
			this.btnPDF.UseVisualStyleBackColor = false;
			this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.Control;
			this.btnClose.Location = new System.Drawing.Point(621, 40);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(90, 28);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_OnClick);
			// 
			// lblCircuit
			// 
			this.lblCircuit.AutoSize = true;
			this.lblCircuit.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCircuit.Location = new System.Drawing.Point(882, 44);
			this.lblCircuit.Name = "lblCircuit";
			this.lblCircuit.Size = new System.Drawing.Size(107, 16);
			this.lblCircuit.TabIndex = 6;
			this.lblCircuit.Text = "New Circuit";
			// 
			// lblCircuitName
			// 
			this.lblCircuitName.AutoSize = true;
			this.lblCircuitName.Location = new System.Drawing.Point(750, 45);
			this.lblCircuitName.Name = "lblCircuitName";
			this.lblCircuitName.Size = new System.Drawing.Size(29, 12);
			this.lblCircuitName.TabIndex = 5;
			this.lblCircuitName.Text = "回路";
			// 
			// lblProject
			// 
			this.lblProject.AutoSize = true;
			this.lblProject.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblProject.Location = new System.Drawing.Point(882, 10);
			this.lblProject.Name = "lblProject";
			this.lblProject.Size = new System.Drawing.Size(107, 16);
			this.lblProject.TabIndex = 4;
			this.lblProject.Text = "New Project";
			// 
			// lblProjectName
			// 
			this.lblProjectName.AutoSize = true;
			this.lblProjectName.Location = new System.Drawing.Point(749, 14);
			this.lblProjectName.Name = "lblProjectName";
			this.lblProjectName.Size = new System.Drawing.Size(56, 12);
			this.lblProjectName.TabIndex = 3;
			this.lblProjectName.Text = "プロジェクト";
			// 
			// grbShow
			// 
			this.grbShow.Controls.Add(this.cmbShow);
			this.grbShow.Location = new System.Drawing.Point(7, 7);
			this.grbShow.Name = "grbShow";
			this.grbShow.Size = new System.Drawing.Size(166, 57);
			this.grbShow.TabIndex = 2;
			this.grbShow.TabStop = false;
			this.grbShow.Text = "表示";
			// 
			// cmbShow
			// 
			this.cmbShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbShow.FormattingEnabled = true;
			this.cmbShow.Location = new System.Drawing.Point(10, 25);
			this.cmbShow.Name = "cmbShow";
			this.cmbShow.Size = new System.Drawing.Size(94, 20);
			this.cmbShow.TabIndex = 0;
			this.cmbShow.SelectedIndexChanged += new System.EventHandler(this.cmbShow_OnSelectedIndexChanged);
			// 
			// btnDXF
			// 
			this.btnDXF.BackColor = System.Drawing.SystemColors.Control;
			this.btnDXF.Location = new System.Drawing.Point(445, 40);
			this.btnDXF.Name = "btnDXF";
			this.btnDXF.Size = new System.Drawing.Size(170, 28);
			this.btnDXF.TabIndex = 1;
			this.btnDXF.Text = "DXF出力";
			this.btnDXF.UseVisualStyleBackColor = false;
			this.btnDXF.Click += new System.EventHandler(this.btnDXF_OnClick);
			// 
			// grbSelect
			// 
			this.grbSelect.Controls.Add(this.chkGFT);
			this.grbSelect.Controls.Add(this.chkSettings);
			this.grbSelect.Controls.Add(this.chkCurves);
			this.grbSelect.Location = new System.Drawing.Point(196, 7);
			this.grbSelect.Name = "grbSelect";
			this.grbSelect.Size = new System.Drawing.Size(227, 57);
			this.grbSelect.TabIndex = 0;
			this.grbSelect.TabStop = false;
			this.grbSelect.Text = "印刷項目選択";
			// 
			// chkGFT
			// 
			this.chkGFT.AutoSize = true;
			this.chkGFT.Location = new System.Drawing.Point(18, 37);
			this.chkGFT.Name = "chkGFT";
			this.chkGFT.Size = new System.Drawing.Size(46, 16);
			this.chkGFT.TabIndex = 2;
			this.chkGFT.Text = "GFT";
			this.chkGFT.UseVisualStyleBackColor = true;
			// 
			// chkSettings
			// 
			this.chkSettings.AutoSize = true;
			this.chkSettings.Location = new System.Drawing.Point(106, 18);
			this.chkSettings.Name = "chkSettings";
			this.chkSettings.Size = new System.Drawing.Size(66, 16);
			this.chkSettings.TabIndex = 1;
			this.chkSettings.Text = "Settings";
			this.chkSettings.UseVisualStyleBackColor = true;
			// 
			// chkCurves
			// 
			this.chkCurves.AutoSize = true;
			this.chkCurves.Location = new System.Drawing.Point(18, 18);
			this.chkCurves.Name = "chkCurves";
			this.chkCurves.Size = new System.Drawing.Size(60, 16);
			this.chkCurves.TabIndex = 0;
			this.chkCurves.Text = "Curves";
			this.chkCurves.UseVisualStyleBackColor = true;
			// 
			// frmReport
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1142, 642);
			this.Controls.Add(this.panBoard);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "frmReport";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Preview Report";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmReport_OnPaint);
			this.Resize += new System.EventHandler(this.frmReport_OnResize);
			this.panBoard.ResumeLayout(false);
			this.panBoard.PerformLayout();
			this.grbShow.ResumeLayout(false);
			this.grbSelect.ResumeLayout(false);
			this.grbSelect.PerformLayout();
			this.ResumeLayout(false);

		}	
		
		/// <summary>
		/// Constructor
		/// </summary>
		public frmReport(Project prj)
		{
			// This is set before anything else so static access finds the new form. The three DXF
			// statics are reset because they keep their values from any earlier report form.
			This = this;

			frmReport.IsDXFPrinting = false;
			frmReport.DrawItems = 0;
			frmReport.SelectedItem = 0;

			// The controls must exist before the plot is placed under the panel. The direct resize
			// call sizes the panel and Coordinate to the form before the first paint.
			this.InitializeComponent();
			Coordinate.SetClientPos(350, 120);
			// The plot window starts 55 below the panel, so with the 74-high panel its top is at y
			// 129.
			Coordinate.SetWindowRect(0, this.panBoard.Height + 55, this.Width, this.Height);
			this.frmReport_OnResize(null, null);

			// DrawCurves and DrawSettings use this stored reference. The title text in Draw reads
			// the project's current circuit again each time.
			this.m_Circuit = Main.m_Project.CurrentCircuit;

			this.m_nShowState = 0;

			// Combo box
			this.cmbShow.Items.Clear();
			// With separate GFT the combo lists curves, GFT and settings; without it only curves
			// and settings. Setting SelectedIndex to 0 raises the change handler, which stores
			// state 0 and repaints.
			this.cmbShow.Items.Add(Main.ResManager.GetString("REPORT_CURVES"));
			if (Main.DetailData.separateGFT)
			{
				this.cmbShow.Items.Add(Main.ResManager.GetString("REPORT_GFT"));
			}
			this.cmbShow.Items.Add(Main.ResManager.GetString("REPORT_SETTINGS"));
			this.cmbShow.SelectedIndex = 0;

			// Checkbox
			this.chkCurves.Checked = true;
			// GFT can be chosen only when the data keeps GFT separate. Every count and page choice
			// tests chkGFT.Enabled together with Checked, so a disabled box counts as unchecked.
			if (Main.DetailData.separateGFT)
			{
				this.chkGFT.Enabled = true;
				this.chkGFT.Checked = true;
			}
			else
			{
				this.chkGFT.Enabled = false;
			}	
			this.chkSettings.Checked = true;

			// Project and circuit label
			this.lblProject.Text = Main.m_Project.Data.title;
			// Without a circuit the label keeps its designer text.
			if (this.m_Circuit != null)
			{
				this.lblCircuit.Text = this.m_Circuit.Name;
			}

			// Symbol image
			try
			{
				// Each entry keeps an absolute file name under the start-up folder and an image
				// loaded by a path relative to the working directory. An exception on any file is
				// logged and ends the loading, so that entry and the ones after it have no image.
				this.m_arrSymbols = new ImageFileData[5];

				this.m_arrSymbols[0].filename = Application.StartupPath + "\\Resource\\Symbol_Breaker.bmp";
				this.m_arrSymbols[0].image = Image.FromFile(Path.Combine("Resource", "Symbol_Breaker.bmp"));
				
				this.m_arrSymbols[1].filename = Application.StartupPath + "\\Resource\\Symbol_Fuse.bmp";
				this.m_arrSymbols[1].image = Image.FromFile(Path.Combine("Resource", "Symbol_Fuse.bmp"));
				
				this.m_arrSymbols[2].filename = Application.StartupPath + "\\Resource\\Symbol_Relay.bmp";
				this.m_arrSymbols[2].image = Image.FromFile(Path.Combine("Resource", "Symbol_Relay.bmp"));				

				this.m_arrSymbols[3].filename = Application.StartupPath + "\\Resource\\Symbol_Generator.bmp";
				this.m_arrSymbols[3].image = Image.FromFile(Path.Combine("Resource", "Symbol_Generator.bmp"));				

				this.m_arrSymbols[4].filename = Application.StartupPath + "\\Resource\\Symbol_Transformer.bmp";
				this.m_arrSymbols[4].image = Image.FromFile(Path.Combine("Resource", "Symbol_Transformer.bmp"));				
			}
			catch (Exception ex)
			{
				LogUtils.Error(ex);
			}
			
			// The form starts in preview mode; only the print and PDF handlers move the page
			// counter off 0.
			this.m_nPageNumber = 0;

			// Initialize Control Texts
			this.InitializeControlNames();

			// Print Start Point
			this.PRINT_LEFT = 30;
			this.PRINT_TOP = 80;

			// Print Item Size
			this.SYMBOL_WIDTH = 25;
			this.SYMBOL_HEIGHT = 25;

			// Logo image
			try
			{
				// Setting 0 loads one logo file, 1 the other, and any other value means no logo. A
				// failed load clears both the name and the image, so Draw skips the logo instead
				// of drawing a missing image.
				if (Main.DetailData.alsatroLogo == 0)
				{
					this.m_imgAlsatroLogo.filename = Application.StartupPath + "\\Resource\\logo-ab.bmp";
					this.m_imgAlsatroLogo.image = Image.FromFile(Path.Combine("Resource", "logo-ab.bmp"));
				}
				else if (Main.DetailData.alsatroLogo == 1)
				{
					this.m_imgAlsatroLogo.filename = Application.StartupPath + "\\Resource\\logo-full.bmp";
					this.m_imgAlsatroLogo.image = Image.FromFile(Path.Combine("Resource", "logo-full.bmp"));
				}
				else
				{
					this.m_imgAlsatroLogo.filename = "";
					this.m_imgAlsatroLogo.image = null;
				}
			}
			catch (Exception)
			{
				this.m_imgAlsatroLogo.filename = "";
				this.m_imgAlsatroLogo.image = null;
			}

			try
			{
				// The user logo needs both the show flag and a non-empty file name. A file that
				// cannot be read is treated the same as no logo.
				if (Main.DetailData.userLogoShow == true && Main.DetailData.userLogoFile != "")
				{
					this.m_imgUserLogo.filename = Main.DetailData.userLogoFile;
					this.m_imgUserLogo.image = Image.FromFile(Main.DetailData.userLogoFile);
				}
				else
				{
					this.m_imgUserLogo.filename = "";
					this.m_imgUserLogo.image = null;
				}
			}
			catch (Exception)
			{
				this.m_imgUserLogo.filename = "";
				this.m_imgUserLogo.image = null;
			}

			// Page size and checked count stay 0 until a print or PDF run sets them.
			this.m_nPrintWidth = 0;
			this.m_nPrintHeight = 0;

			this.m_nCheckedItemCount = 0;
		}

		/// <summary>
		/// Initialize every control's text
		/// </summary>
		private void InitializeControlNames()
		{
			try
			{
				// The dialog font is applied first so the two bold labels below are rebuilt at 12
				// points from the face it set. Any exception is shown in a message box, and the
				// texts after the failing step keep their earlier values.
				Main.SetDialogFont(this, Main.g_CurrentFontName);

				// Title
				this.Text = Main.ResManager.GetString("REPORT_TITLE");

				// Labels
				this.lblProject.Font = new Font(lblProject.Font.Name, 12, FontStyle.Bold);
				this.lblCircuit.Font = new Font(lblCircuit.Font.Name, 12, FontStyle.Bold);

				this.grbShow.Text = Main.ResManager.GetString("REPORT_SHOW");
				this.grbSelect.Text = Main.ResManager.GetString("REPORT_SELECT");
				
				this.chkCurves.Text = Main.ResManager.GetString("REPORT_CURVES");
				this.chkGFT.Text = Main.ResManager.GetString("REPORT_GFT");
				this.chkSettings.Text = Main.ResManager.GetString("REPORT_SETTINGS");

				// Buttons
				this.btnPrint.Text = Main.ResManager.GetString("BUTTON_PRINT");
                this.btnDXF.Text = Main.ResManager.GetString("BUTTON_DXFPRINT");
                this.btnClose.Text = Main.ResManager.GetString("BUTTON_CLOSE");

				this.lblProjectName.Text = Main.ResManager.GetString("REPORT_PROJECT");
				this.lblCircuitName.Text = Main.ResManager.GetString("REPORT_CIRCUIT");

				this.btnPDF.Text = Main.ResManager.GetString("BUTTON_PDFPRINT");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Paint event handler.
		/// </summary>
		private void frmReport_OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Only the preview is painted. During DXF output, and while a print or PDF run has the
			// page number above 0 and Coordinate set to page size, a repaint draws nothing.
			// Exceptions are logged so that a drawing error does not leave the paint event.
			if (frmReport.IsDXFPrinting == false && this.m_nPageNumber == 0)
			{
				try
				{
					frmReport.Graphics = e.Graphics;
                    Draw(e.Graphics);
				}
				catch (Exception ex)
				{
					LogUtils.Error(ex);
				}
			}
		}

		/// <summary>
		/// Draw
		/// </summary>
		public void Draw(Graphics grp)
		{
			// Renders one view or page onto grp: the curves chart, the GFT chart or the settings
			// table, then the title, date, project details, address line and logos. At page 0 the
			// content comes from m_nShowState on screen, or from SelectedItem during DXF, where
			// more than one item can be drawn in a single pass. At pages 1 to 3 it comes from the
			// check boxes.
			if (this.m_nPageNumber == 0)
			{
				// The screen uses origin 30, 80. Pages use 59, 98, the same 98 to which the print
				// and PDF handlers add 50 for the top of the plot window.
				this.PRINT_LEFT = 30;
				this.PRINT_TOP = 80;
			}
			else
			{
				this.PRINT_LEFT = 59;
				this.PRINT_TOP = 98;
			}

			if (this.m_nPageNumber == 0)
			{
				if ((frmReport.IsDXFPrinting == false && this.m_nShowState == 0) 
					|| (frmReport.IsDXFPrinting && (frmReport.SelectedItem & 1) == 1))
				{
					// GFTInfo is a bit set read by DrawCurves. Bit 0x01 marks each breaker's
					// number at circleX1, and bit 0x02 marks it at circleX2 for formulated
					// breakers with valid GFT data. Value 3 puts both on one chart when GFT is not
					// separate, value 1 leaves the GFT markers to the GFT view, and 0 is restored
					// after drawing.
					if (Main.DetailData.separateGFT)
					{
						Main.GFTInfo = 1;
					}
					else
					{
						Main.GFTInfo = 3;
					}
					// Main.This.Draw draws the chart into grp. The four white fills then cover the
					// form to the left of, below, above and to the right of the plot area, and
					// Coordinate.Draw draws over the result.
					Main.This.Draw(grp);

					// Not curves
					if (frmReport.IsDXFPrinting == false)
					{
						// The bottom fill starts at WindowRect.Height - ClientRect.Y and runs to
						// the client bottom. The right fill starts one pixel past
						// ClientRect.Right, so the plot's right edge column stays uncovered.
						DrawObject.FillRect(grp, this.ClientRectangle.Left, Coordinate.WindowRect.Top, Coordinate.ClientRect.Left - this.ClientRectangle.Left, Coordinate.WindowRect.Height, Color.White);
						DrawObject.FillRect(grp, this.ClientRectangle.Left, Coordinate.WindowRect.Height - Coordinate.ClientRect.Y, this.ClientRectangle.Width, this.ClientRectangle.Bottom - (Coordinate.WindowRect.Height - Coordinate.ClientRect.Y), Color.White);
						DrawObject.FillRect(grp, this.ClientRectangle.Left, 0, this.ClientRectangle.Width, Coordinate.WindowRect.Top, Color.White);
						DrawObject.FillRect(grp, Coordinate.ClientRect.Right + 1, Coordinate.WindowRect.Top, this.ClientRectangle.Right - Coordinate.ClientRect.Right, Coordinate.WindowRect.Height, Color.White);
					}
					Coordinate.Draw(grp, false);

					DrawCurves(grp);
					Main.GFTInfo = 0;
				}

				// The GFT view sets value 2, so only GFT markers are drawn. During DXF output,
				// bits 1 and 2 can both be set, and then both charts are drawn into the same
				// output one after the other.
				if ((frmReport.IsDXFPrinting == false && this.m_nShowState == 1) 
					|| (frmReport.IsDXFPrinting && (frmReport.SelectedItem & 2) == 2))
				{
					Main.GFTInfo = 2;
					Main.This.Draw(grp);

					// Not curves
					if (frmReport.IsDXFPrinting == false)
					{
						DrawObject.FillRect(grp, this.ClientRectangle.Left, Coordinate.WindowRect.Top, Coordinate.ClientRect.Left - this.ClientRectangle.Left, Coordinate.WindowRect.Height, Color.White);
						DrawObject.FillRect(grp, this.ClientRectangle.Left, Coordinate.WindowRect.Height - Coordinate.ClientRect.Y, this.ClientRectangle.Width, this.ClientRectangle.Bottom - (Coordinate.WindowRect.Height - Coordinate.ClientRect.Y), Color.White);
						DrawObject.FillRect(grp, this.ClientRectangle.Left, 0, this.ClientRectangle.Width, Coordinate.WindowRect.Top, Color.White);
						DrawObject.FillRect(grp, Coordinate.ClientRect.Right + 1, Coordinate.WindowRect.Top, this.ClientRectangle.Right - Coordinate.ClientRect.Right, Coordinate.WindowRect.Height, Color.White);
					}
					Coordinate.Draw(grp, false);

					DrawCurves(grp);
					Main.GFTInfo = 0;
				}
				
				// Settings are chosen by bit 4 in DXF and by state 2 on screen, and they are drawn
				// after any chart in the same pass.
				if ((frmReport.IsDXFPrinting == false && this.m_nShowState == 2)
					|| (frmReport.IsDXFPrinting && (frmReport.SelectedItem & 4) ==4))
				{
					DrawSettings(grp);
				}
			}
			else if (this.m_nPageNumber == 1)
			{
				// Print pages take the checked items in the order curves, GFT, settings. Page 1
				// shows the first of curves or GFT that is checked, otherwise settings. Page 2
				// shows GFT if curves and GFT are checked, otherwise settings, and page 3 only
				// settings. Example: curves and settings checked gives page 1 curves and page 2
				// settings.
				if (this.chkCurves.Checked == true)
				{
					if (Main.DetailData.separateGFT)
					{
						Main.GFTInfo = 1;
					}
					else
					{
						Main.GFTInfo = 3;
					}
					// The page variants fill from x 0 to m_nPrintWidth and down to m_nPrintHeight
					// instead of using the form's client rectangle, because grp here is a printer
					// page or a page bitmap.
					Main.This.Draw(grp);

					// Not curves
					DrawObject.FillRect(grp, 0, Coordinate.WindowRect.Top, Coordinate.ClientRect.Left, Coordinate.WindowRect.Height, Color.White);
					DrawObject.FillRect(grp, 0, Coordinate.WindowRect.Height - Coordinate.ClientRect.Y, this.m_nPrintWidth, this.m_nPrintHeight - (Coordinate.WindowRect.Height - Coordinate.ClientRect.Y), Color.White);
					DrawObject.FillRect(grp, 0, 0, this.m_nPrintWidth, Coordinate.WindowRect.Top, Color.White);
					DrawObject.FillRect(grp, Coordinate.ClientRect.Right + 1, Coordinate.WindowRect.Top, this.m_nPrintWidth - Coordinate.ClientRect.Right, Coordinate.WindowRect.Height, Color.White);
					Coordinate.Draw(grp, false);
					
					DrawCurves(grp);
					Main.GFTInfo = 0;
				}
				else if (this.chkGFT.Enabled == true && this.chkGFT.Checked == true)
				{
					Main.GFTInfo = 2;
					Main.This.Draw(grp);

					// Not curves
					DrawObject.FillRect(grp, 0, Coordinate.WindowRect.Top, Coordinate.ClientRect.Left, Coordinate.WindowRect.Height, Color.White);
					DrawObject.FillRect(grp, 0, Coordinate.WindowRect.Height - Coordinate.ClientRect.Y, this.m_nPrintWidth, this.m_nPrintHeight - (Coordinate.WindowRect.Height - Coordinate.ClientRect.Y), Color.White);
					DrawObject.FillRect(grp, 0, 0, this.m_nPrintWidth, Coordinate.WindowRect.Top, Color.White);
					DrawObject.FillRect(grp, Coordinate.ClientRect.Right + 1, Coordinate.WindowRect.Top, this.m_nPrintWidth - Coordinate.ClientRect.Right, Coordinate.WindowRect.Height, Color.White);
					Coordinate.Draw(grp, false);

					DrawCurves(grp);
					Main.GFTInfo = 0;
				}
				else if (this.chkSettings.Checked == true)
				{
					DrawSettings(grp);
				}
			}
			else if (this.m_nPageNumber == 2)
			{
				// Page 2 is GFT only when curves took page 1. With GFT checked but curves not, GFT
				// was already page 1, so this page falls to settings.
				if (this.chkCurves.Checked == true && this.chkGFT.Enabled == true && this.chkGFT.Checked == true)
				{
					Main.GFTInfo = 2;
					Main.This.Draw(grp);

					// Not curves
					DrawObject.FillRect(grp, 0, Coordinate.WindowRect.Top, Coordinate.ClientRect.Left, Coordinate.WindowRect.Height, Color.White);
					DrawObject.FillRect(grp, 0, Coordinate.WindowRect.Height - Coordinate.ClientRect.Y, this.m_nPrintWidth, this.m_nPrintHeight - (Coordinate.WindowRect.Height - Coordinate.ClientRect.Y), Color.White);
					DrawObject.FillRect(grp, 0, 0, this.m_nPrintWidth, Coordinate.WindowRect.Top, Color.White);
					DrawObject.FillRect(grp, Coordinate.ClientRect.Right + 1, Coordinate.WindowRect.Top, this.m_nPrintWidth - Coordinate.ClientRect.Right, Coordinate.WindowRect.Height, Color.White);
					Coordinate.Draw(grp, false);

					DrawCurves(grp);
					Main.GFTInfo = 0;
				}
				else if (this.chkSettings.Checked == true)
				{
					DrawSettings(grp);
				}
			}
			else if (this.m_nPageNumber == 3)
			{
				// Page 3 is reached only when all three items are checked, because
				// PrintDocument_OnPrintPage and btnPDF_Click stop at the checked count.
				this.DrawSettings(grp);
			}
			
			// Project Name
			DXFObject.Layer = "REPORT";
			if (frmReport.IsDXFPrinting)
			{
				DrawObject.DrawText(grp, PRINT_LEFT, Coordinate.WindowRect.Y - 12, Main.m_Project.Data.title, Color.Black);
				DrawObject.DrawText(grp, PRINT_LEFT, Coordinate.WindowRect.Y - 7, Main.m_Project.CurrentCircuit.Name, Color.Black);
			}
			else
			{
				DrawObject.DrawText(grp, PRINT_LEFT, PRINT_TOP + 10, Main.m_Project.Data.title, Color.Black);
				DrawObject.DrawText(grp, PRINT_LEFT, PRINT_TOP + 30, Main.m_Project.CurrentCircuit.Name, Color.Black);
			}

			// Project Details
			int PRINT_DETAIL_LINE_HEIGHT = 15;
			int PRINT_DETAIL_HEIGHT = 0;
			int nTop = 0;
			if (this.m_nPageNumber == 0)
			{
				PRINT_DETAIL_HEIGHT = 40;
				if (frmReport.IsDXFPrinting)
				{
					// During DXF the block goes below the legend. Start from the plot height,
					// raise it to 35 per breaker (50 when OFFSETPOS is not 0), then add the window
					// top plus 40 + 75 + 20. Example: plot height 200, 8 breakers and OFFSETPOS 0
					// give 280, so the date lands at 280 + Y + 20.
					nTop = Coordinate.WindowRect.Height - Coordinate.ClientRect.Y - Coordinate.WindowRect.Y;
					if (DXFObject.OFFSETPOS == 0)
					{
						if (nTop < m_Circuit.Breakers.Count * 35)
						{
							nTop = m_Circuit.Breakers.Count * 35;
						}
					}
					else
					{
						if (nTop < m_Circuit.Breakers.Count * 50)
						{
							nTop = m_Circuit.Breakers.Count * 50;
						}
					}
					nTop += Coordinate.WindowRect.Y + PRINT_DETAIL_HEIGHT + PRINT_DETAIL_LINE_HEIGHT * 5 + 20;
				}
				else
				{
					// On screen nTop is the form's outer height, so the block follows the bottom
					// of the window as the form is resized.
					nTop = this.Height;
				}
			}
			else
			{
				// On a page the base is 59 above the page height. With the PDF height of 805 the
				// date is drawn at 805 - 59 - 115 = 631.
				nTop = this.m_nPrintHeight - 59;
			}

			// Year, month and day are joined with slashes and no zero padding, so single-digit
			// months and days take one digit.
			string date = DateTime.Now.Year.ToString() + "/" + DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString();

			DXFObject.Layer = "REPORT";
			DrawObject.DrawText(grp, this.PRINT_LEFT, nTop - PRINT_DETAIL_HEIGHT - PRINT_DETAIL_LINE_HEIGHT * 5, date, Color.Black);

			DXFObject.Layer = "USER_ID";
			DrawObject.DrawText(grp, this.PRINT_LEFT, nTop - PRINT_DETAIL_HEIGHT - PRINT_DETAIL_LINE_HEIGHT * 4, Main.m_Project.Data.details1, Color.Black);
			DrawObject.DrawText(grp, this.PRINT_LEFT, nTop - PRINT_DETAIL_HEIGHT - PRINT_DETAIL_LINE_HEIGHT * 3, Main.m_Project.Data.details2, Color.Black);
			DrawObject.DrawText(grp, this.PRINT_LEFT, nTop - PRINT_DETAIL_HEIGHT - PRINT_DETAIL_LINE_HEIGHT * 2, Main.m_Project.Data.details3, Color.Black);
			DrawObject.DrawText(grp, this.PRINT_LEFT, nTop - PRINT_DETAIL_HEIGHT - PRINT_DETAIL_LINE_HEIGHT, Main.m_Project.Data.details4, Color.Black);

			// The name is drawn at the plot's left edge on the same row as details3.
			if (Main.DetailData.name_show)
			{
				DrawObject.DrawText(grp, Coordinate.ClientRect.Left, nTop - PRINT_DETAIL_HEIGHT - PRINT_DETAIL_LINE_HEIGHT * 2, Main.DetailData.name, Color.Black);
			}

			// The date variable is reused to build the address line. Each shown field is appended
			// with a trailing space, and the line is drawn only if at least one field was added,
			// on the details4 row at the plot's left edge.
			date = "";
			if (Main.DetailData.addr_show)
			{
				date += Main.DetailData.addr + " ";
			}
			if (Main.DetailData.suburl_show)
			{
				date += Main.DetailData.suburl + " ";
			}
			if (Main.DetailData.postcode_show)
			{
				date += Main.DetailData.postcode + " ";
			}
			if (Main.DetailData.city_show)
			{
				date += Main.DetailData.city + " ";
			}
			if (Main.DetailData.state_show)
			{
				date += Main.DetailData.state + " ";
			}
			if (Main.DetailData.country_show)
			{
				date += Main.DetailData.country + " ";
			}
			if (Main.DetailData.telephone_show)
			{
				date += Main.DetailData.telephone + " ";
			}
			if (Main.DetailData.ce_show)
			{
				date += Main.DetailData.ce + " ";
			}
			if (Main.DetailData.fax_show)
			{
				date += Main.DetailData.fax + " ";
			}
			if (Main.DetailData.email_show)
			{
				date += Main.DetailData.email + " ";
			}
			if (date != "")
			{
				DrawObject.DrawText(grp, Coordinate.ClientRect.Left, nTop - PRINT_DETAIL_HEIGHT - PRINT_DETAIL_LINE_HEIGHT, date, Color.Black);
			}

			// Logo Image
			// Without the main logo (setting other than 0 or 1, or a failed load) its image is
			// null, and the user logo takes its own height instead.
			Image imgLogo = this.m_imgAlsatroLogo.image != null ? this.m_imgAlsatroLogo.image : this.m_imgUserLogo.image;
			// Logos are drawn at 70% of their pixel size, and the Mm values divide that by 3.78
			// for DXF. Example: a 100-pixel-high logo is drawn 70 high on screen and about 18.5 in
			// DXF.
			float fLogoHeight = imgLogo != null ? imgLogo.Height * 0.7f : 0;
			float fLogoHeightMm = fLogoHeight / 3.78f;
			float fLogoWidthMm = imgLogo != null ? imgLogo.Width * 0.7f / 3.78f : 0;

			// The logo's bottom sits 2 above the plot window's top, at the plot's left edge. The
			// DXF branch passes the image's file name where the screen branch passes the image
			// itself.
			if (this.m_imgAlsatroLogo.filename != "")
			{
				if (frmReport.IsDXFPrinting)
				{
					DrawObject.DrawImage(grp, Coordinate.ClientRect.Left,
						Coordinate.WindowRect.Top - fLogoHeightMm - 2,
						fLogoWidthMm, fLogoHeightMm, this.m_imgAlsatroLogo.filename);
				}
				else
				{					
					DrawObject.DrawImage(grp, Coordinate.ClientRect.Left,
						Coordinate.WindowRect.Top - fLogoHeight - 2,
						this.m_imgAlsatroLogo.image.Width * 0.7f,
						fLogoHeight,
						this.m_imgAlsatroLogo.image);
				}
			}

			// User Logo Image
			if (this.m_imgUserLogo.filename != "")
			{
				// Scales the user logo to the main logo's height (its own without one) and keeps
				// its aspect ratio.
				// Example: 200 × 100 with fLogoHeight 70 comes out 140 wide.
				float fUserLogoWidth = this.m_imgUserLogo.image.Width * fLogoHeight / this.m_imgUserLogo.image.Height;
				// The user logo starts at the horizontal middle of the plot area, 3 above its top,
				// with the same height as the main logo.
				if (frmReport.IsDXFPrinting)
				{
					DrawObject.DrawImage(grp, Coordinate.ClientRect.Left + Coordinate.ClientRect.Width / 2, Coordinate.WindowRect.Top - fLogoHeightMm - 3, fUserLogoWidth / 3.78f, fLogoHeightMm, this.m_imgUserLogo.filename);
				}
				else
				{
					DrawObject.DrawImage(grp, Coordinate.ClientRect.Left + Coordinate.ClientRect.Width / 2, Coordinate.WindowRect.Top - fLogoHeight - 3, fUserLogoWidth, fLogoHeight, this.m_imgUserLogo.image);
				}
			}
		}

		private void DrawSymbol(Graphics grp, int type, float x, float y, float w, float h)
		{
			// Maps a breaker type to a symbol. Types up to 2 use the first image, 3 and 4 use the
			// second and third by type - 2, 5 and 6 use the fourth, and 7 uses the fifth. It draws
			// on the ANNOTATION layer and always leaves the layer at REPORT, so the caller's later
			// DXF drawing lands on REPORT.
			DXFObject.Layer = "ANNOTATION";
			if (type <= 2)
			{
				DrawObject.DrawImage(grp, x, y, w, h, this.m_arrSymbols[0].image);
			}
			else if (type == 6)
			{
				DrawObject.DrawImage(grp, x, y, w, h, this.m_arrSymbols[3].image);
			}
			else if (type == 7)
			{
				DrawObject.DrawImage(grp, x, y, w, h, this.m_arrSymbols[4].image);
			}
			else
			{
				DrawObject.DrawImage(grp, x, y, w, h, this.m_arrSymbols[type - 2].image);
			}
			DXFObject.Layer = "REPORT";
		}

		private void DrawCurves(Graphics grp)
		{
			// Legend row metrics in screen pixels: rows 35 high, a numbered circle 25 across, text
			// 60 right of the row start, single-line text 10 down, and two-line text at 3 and 17.
			// DXF output divides each by 3.78.
			float nTable_HEIGHT = 35f;
			float nTable_RECT = 25f;
			float nTable_LEFT = 60f;
			float fTable_ONE_LINE_Y = 10f;
			float fTable_RECT_Y = 3f;
			float fTable_DESC_Y = 17;

			float fSymbolWidth = this.SYMBOL_WIDTH;
			float fSymbolHeight = this.SYMBOL_HEIGHT;

			if (frmReport.IsDXFPrinting)
			{
				nTable_HEIGHT = (float)(35 / 3.78);
				nTable_RECT = (float)(25 / 3.78);
				nTable_LEFT = (float)(60 / 3.78);
				fTable_ONE_LINE_Y = (float)(10 / 3.78);
				fTable_RECT_Y = (float)(3 / 3.78);
				fTable_DESC_Y = (float)(17 / 3.78);

				fSymbolWidth = this.SYMBOL_WIDTH / 3.78f;
				fSymbolHeight = this.SYMBOL_HEIGHT / 3.78f;
			}

			// The DXF sizes are set before this check. With no circuit, neither the frames nor any
			// rows are drawn.
			if (m_Circuit == null)
			{
				return;
			}

			// L stays fixed while T walks down one row per breaker from the plot window's top, so
			// the legend starts level with the top of the chart.
			float L = PRINT_LEFT;
			float T = Coordinate.WindowRect.Y;
			
			if (frmReport.IsDXFPrinting)
			{
				// During DXF one frame goes around the plot area and another around the legend,
				// from 3 left of PRINT_LEFT to 50 before the plot's left edge. The legend frame is
				// as high as the larger of the plot height and rows × 35/3.78, so 20 breakers give
				// about 185.
				DXFObject.Layer = "DRAWING_AREA";
				DrawObject.DrawRectWH(grp, Coordinate.ClientRect.Left, Coordinate.WindowRect.Y, Coordinate.ClientRect.Width, Coordinate.WindowRect.Height - Coordinate.ClientRect.Y - Coordinate.WindowRect.Y, Color.Black);

				DXFObject.Layer = "ANNOTATION";
				float h = Coordinate.WindowRect.Height - Coordinate.ClientRect.Y - Coordinate.WindowRect.Y;
				if (h < m_Circuit.Breakers.Count * nTable_HEIGHT)
				{
					h = m_Circuit.Breakers.Count * nTable_HEIGHT;
				}
				DrawObject.DrawRectWH(grp, PRINT_LEFT - 3, Coordinate.WindowRect.Y, Coordinate.ClientRect.Left - PRINT_LEFT - 50, h, Color.Black);
			}

			// Breaker i is numbered i + 1 both in its legend row and on its chart markers, so the
			// numbers match between them.
			for (int i = 0; i < m_Circuit.Breakers.Count; i++)
			{
				// Write Serial Number
				string num = (i + 1).ToString();

				// Write Description
				string LT;
				// The description follows the device language, and any language value not listed
				// falls back to the English text.
				switch (Main.DevData.langInfo)
				{
					case "Japanese":
						LT = m_Circuit.Breakers.Datas[i].descJ;
						break;
					case "English":
						LT = m_Circuit.Breakers.Datas[i].descE;
						break;
					case "Chinese":
						LT = m_Circuit.Breakers.Datas[i].descC;
						break;
					default:
						LT = m_Circuit.Breakers.Datas[i].descE;
						break;
				}

				// Only types below 6 get markers on the chart, which generators (6) and
				// transformers (7) never do here. Each marker is a 25-wide numbered circle, 5
				// below the window top and centred on circleX1 or circleX2.
				if (m_Circuit.Breakers.Datas[i].type < 6)
				{
					if ((Main.GFTInfo & 0x01) == 0x01)
					{
						DrawObject.DrawCircle(grp, m_Circuit.Breakers.Datas[i].circleX1 - nTable_RECT / 2, Coordinate.WindowRect.Y + 5, nTable_RECT, nTable_RECT, Color.Black);
						DrawObject.DrawText(grp, m_Circuit.Breakers.Datas[i].circleX1 - nTable_RECT / 2 + 1.5f, Coordinate.WindowRect.Y + 5.5f, nTable_RECT, nTable_RECT, num, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
					}
					if (((Main.GFTInfo & 0x02) == 0x02) && m_Circuit.Breakers.Datas[i].isFormulated && m_Circuit.Breakers.Datas[i].data1.valid4)
					{
						DrawObject.DrawCircle(grp, m_Circuit.Breakers.Datas[i].circleX2 - nTable_RECT / 2, Coordinate.WindowRect.Y + 5, nTable_RECT, nTable_RECT, Color.Black);
						DrawObject.DrawText(grp, m_Circuit.Breakers.Datas[i].circleX2 - nTable_RECT / 2 + 1.5f, Coordinate.WindowRect.Y + 5.5f, nTable_RECT, nTable_RECT, num, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
					}
				}

				// Generator
				float temp;
				// A row draws a numbered circle, then a vertical line above and below a symbol
				// centred in the row. On screen temp = 25 + 2 + 12.5 = 39.5, and the line runs
				// from T to T + 5 and from T + 30 to T + 35, leaving the 25-high symbol in
				// between.
				if (m_Circuit.Breakers.Datas[i].type == 6)
				{
					DrawObject.DrawCircle(grp, L, T + 2, nTable_RECT, nTable_RECT, Color.Black);
					DrawObject.DrawText(grp, L + 1.5f, T + 2.5f, nTable_RECT, nTable_RECT, num, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
					if (frmReport.IsDXFPrinting)
					{
						temp = nTable_RECT + fSymbolWidth / 2;
					}
					else
					{
						temp = nTable_RECT + 2 + this.SYMBOL_WIDTH / 2;
					}

					// Generator and transformer symbols get a black image colour. Breakers use
					// their own colour through DXFObject.ImageColor.
					DXFObject.ImageColor = Color.FromArgb(0, 0, 0);
					if (frmReport.IsDXFPrinting)
					{
						DrawObject.DrawLine(grp, L + temp, T, L + temp, T + (nTable_HEIGHT - fSymbolHeight) / 2, Color.Black);
						this.DrawSymbol(grp, 5, L + nTable_RECT, T + (nTable_HEIGHT - fSymbolHeight) / 2, this.SYMBOL_WIDTH, this.SYMBOL_HEIGHT);
						DrawObject.DrawLine(grp, L + temp, T + (nTable_HEIGHT + fSymbolHeight) / 2, L + temp, T + nTable_HEIGHT, Color.Black);
					}
					else
					{
						DrawObject.DrawLine(grp, L + temp, T, L + temp, T + (nTable_HEIGHT - this.SYMBOL_HEIGHT) / 2, Color.Black);
						this.DrawSymbol(grp, 5, L + nTable_RECT + 2, T + (nTable_HEIGHT - this.SYMBOL_HEIGHT) / 2, this.SYMBOL_WIDTH, this.SYMBOL_HEIGHT);
						DrawObject.DrawLine(grp, L + temp, T + (nTable_HEIGHT + this.SYMBOL_HEIGHT) / 2, L + temp, T + nTable_HEIGHT, Color.Black);
					}

					if (LT == "")
					{
						DrawObject.DrawText(grp, L + nTable_LEFT, T + fTable_ONE_LINE_Y, "Generator", Color.Black);
					}
					else
					{
						DrawObject.DrawText(grp, L + nTable_LEFT, T + fTable_RECT_Y, "Generator", Color.Black);
						DrawObject.DrawText(grp, L + nTable_LEFT, T + fTable_DESC_Y, LT, Color.Black);
					}

					T += nTable_HEIGHT;
				}
				else if (m_Circuit.Breakers.Datas[i].type == 7)	// Transformer
				{
					DrawObject.DrawCircle(grp, L, T + 2, nTable_RECT, nTable_RECT, Color.Black);
					DrawObject.DrawText(grp, L + 1.5f, T + 2.5f, nTable_RECT, nTable_RECT, num, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
					if (frmReport.IsDXFPrinting)
					{
						temp = nTable_RECT + fSymbolWidth / 2;
					}
					else
					{
						temp = nTable_RECT + 2 + this.SYMBOL_WIDTH / 2;
					}
					DXFObject.ImageColor = Color.FromArgb(0, 0, 0);
					if (frmReport.IsDXFPrinting)
					{
						DrawObject.DrawLine(grp, L + temp, T, L + temp, T + (nTable_HEIGHT - fSymbolHeight) / 2, Color.Black);
						this.DrawSymbol(grp, 7, L + nTable_RECT, T + (nTable_HEIGHT - fSymbolHeight) / 2, this.SYMBOL_WIDTH, this.SYMBOL_HEIGHT);
						DrawObject.DrawLine(grp, L + temp, T + (nTable_HEIGHT + fSymbolHeight) / 2, L + temp, T + nTable_HEIGHT, Color.Black);
					}
					else
					{
						DrawObject.DrawLine(grp, L + temp, T, L + temp, T + (nTable_HEIGHT - this.SYMBOL_HEIGHT) / 2, Color.Black);
						this.DrawSymbol(grp, 7, L + nTable_RECT + 2, T + (nTable_HEIGHT - this.SYMBOL_HEIGHT) / 2, this.SYMBOL_WIDTH, this.SYMBOL_HEIGHT);
						DrawObject.DrawLine(grp, L + temp, T + (nTable_HEIGHT + this.SYMBOL_HEIGHT) / 2, L + temp, T + nTable_HEIGHT, Color.Black);
					}

					if (LT == "")
					{
						DrawObject.DrawText(grp, L + nTable_LEFT, T + fTable_ONE_LINE_Y, "Transformer", Color.Black);
					}
					else
					{
						DrawObject.DrawText(grp, L + nTable_LEFT, T + fTable_RECT_Y, "Transformer", Color.Black);
						DrawObject.DrawText(grp, L + nTable_LEFT, T + fTable_DESC_Y, LT, Color.Black);
					}

					T += nTable_HEIGHT;
				}
				else // not Generator, Transformer
				{
					DrawObject.DrawCircle(grp, L, T + 2, nTable_RECT, nTable_RECT, Color.Black);
					DrawObject.DrawText(grp, L + 1.5f, T + 2.5f, nTable_RECT, nTable_RECT, num, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
					if (frmReport.IsDXFPrinting)
					{
						temp = nTable_RECT + fSymbolWidth / 2;
					}
					else
					{
						temp = nTable_RECT + 2 + this.SYMBOL_WIDTH / 2;
					}
					// In DXF a breaker's line segments take the breaker's colour; on screen they
					// stay black.
					DXFObject.ImageColor = m_Circuit.Breakers.Datas[i].color;
					if (frmReport.IsDXFPrinting)
					{
						DrawObject.DrawLine(grp, L + temp, T, L + temp, T + (nTable_HEIGHT - fSymbolHeight) / 2, m_Circuit.Breakers.Datas[i].color);
						this.DrawSymbol(grp, m_Circuit.Breakers.Datas[i].type, L + nTable_RECT, T + (nTable_HEIGHT - fSymbolHeight) / 2, this.SYMBOL_WIDTH, this.SYMBOL_HEIGHT);
						DrawObject.DrawLine(grp, L + temp, T + (nTable_HEIGHT + fSymbolHeight) / 2, L + temp, T + nTable_HEIGHT, m_Circuit.Breakers.Datas[i].color);
					}
					else
					{
						DrawObject.DrawLine(grp, L + temp, T, L + temp, T + (nTable_HEIGHT - this.SYMBOL_HEIGHT) / 2, Color.Black);
						this.DrawSymbol(grp, m_Circuit.Breakers.Datas[i].type, L + nTable_RECT + 2, T + (nTable_HEIGHT - this.SYMBOL_HEIGHT) / 2, this.SYMBOL_WIDTH, this.SYMBOL_HEIGHT);
						DrawObject.DrawLine(grp, L + temp, T + (nTable_HEIGHT + this.SYMBOL_HEIGHT) / 2, L + temp, T + nTable_HEIGHT, Color.Black);
					}

					// Four listed model names also show their acbCount with a pcs suffix. The
					// voltage rTo follows the name with a V suffix.
					string rate = "";
					if (m_Circuit.Breakers.Datas[i].name.Equals("AGR-21BS-PS") || m_Circuit.Breakers.Datas[i].name.Equals("AGR-22BS-PR") || m_Circuit.Breakers.Datas[i].name.Equals("AGR-31BS-PS") || m_Circuit.Breakers.Datas[i].name.Equals("AGR-31BS-PR"))
					{
						rate = m_Circuit.Breakers.Datas[i].acbCount.ToString() + "pcs";
					}
					if (LT == "")
					{
						DrawObject.DrawText(grp, L + nTable_LEFT, T + fTable_ONE_LINE_Y, m_Circuit.Breakers.Datas[i].name + "   " + m_Circuit.Breakers.Datas[i].rTo + "V        " + rate, Color.Black);
					}
					else
					{
						DrawObject.DrawText(grp, L + nTable_LEFT, T + fTable_RECT_Y, m_Circuit.Breakers.Datas[i].name + "   " + m_Circuit.Breakers.Datas[i].rTo + "V        " + rate, Color.Black);
						DrawObject.DrawText(grp, L + nTable_LEFT, T + fTable_DESC_Y, LT, Color.Black);
					}

					T += nTable_HEIGHT;
				}
			}
		}

		private void DrawSettings(Graphics grp) 
		{
			// Draws the settings table, one row per breaker. Columns are 100, 150, 200 and 300
			// wide plus a 25-wide number cell, and rows are 50 high. DXF divides the widths by
			// 1.89 and the row height by 3.78.
			float TABLE50_WIDTH = 200f;
			float TABLE40_WIDTH = 150f;
			float TABLE30_WIDTH = 100f;
			float TABLE60_WIDTH = 300f;
			float TABLE_NUMBER_WIDTH = 25f;
			float HTABLE_HEIGHT = 50f;
			float fTableHeight;
			
			float fSymbolWidth = this.SYMBOL_WIDTH;
			float fSymbolHeight = this.SYMBOL_HEIGHT;

			if (frmReport.IsDXFPrinting)
			{
				TABLE50_WIDTH /= 1.89f;
				TABLE40_WIDTH /= 1.89f;
				TABLE30_WIDTH /= 1.89f;
				TABLE60_WIDTH /= 1.89f;
				TABLE_NUMBER_WIDTH /= 1.89f;
				HTABLE_HEIGHT /= 3.78f;

				fSymbolWidth = this.SYMBOL_WIDTH / 3.78f;
				fSymbolHeight = this.SYMBOL_HEIGHT / 3.78f;
			}

            // The current scale is saved so the table can use a scale fitted to the form or page,
            // with Y fixed at 1, and be put back at the end. In DXF mode the scale is not changed.
            PointF scale = DrawObject.scale;
			if (frmReport.IsDXFPrinting == false)
			{
                if (this.m_nPageNumber == 0)
                {
                    DrawObject.ChangeScale(this.Width, this.Height);
                    fTableHeight = this.ClientRectangle.Bottom - Coordinate.WindowRect.Y - 95;
                }
                else
                {
                    DrawObject.ChangeScale(this.m_nPrintWidth - 59, this.m_nPrintHeight - 59);
                    fTableHeight = this.m_nPrintHeight - 59 - Coordinate.WindowRect.Y - 95;
                }
				DrawObject.scale.Y = 1.0F;

                // Rows get the room below the window top less 95. When 50-high rows would fill it,
                // the row height is cut to fit and truncated to a whole number. Example: room 400
                // with 10 breakers gives 500 ≥ 400, so rows become 40 high.
                if (this.m_Circuit != null && (HTABLE_HEIGHT * this.m_Circuit.Breakers.Count) >= fTableHeight)
                {
                    HTABLE_HEIGHT = (int)(fTableHeight / this.m_Circuit.Breakers.Count);
                }
			}

			// The saved scale is restored before this early return, so a circuit-less draw does
			// not leave the fitted scale in place.
			if (m_Circuit == null)
			{
				DrawObject.scale = scale;
				return;
			}

			float T = Coordinate.WindowRect.Y;
			DXFObject.Layer = "REPORT";
			for (int i = 0; i < m_Circuit.Breakers.Count; i++)
			{
				BreakerData stBreakerData = m_Circuit.Breakers.Datas[i];
				string LT;
				switch (Main.DevData.langInfo)
				{
					case "Japanese":
						LT = stBreakerData.descJ;
						break;
					case "English":
						LT = stBreakerData.descE;
						break;
					case "Chinese":
						LT = stBreakerData.descC;
						break;
					default:
						LT = stBreakerData.descE;
						break;
				}

				// Generator and transformer rows have only the number cell, the symbol and a
				// 300-wide label cell. The label is centred on screen; in DXF it is placed from
				// the left, offset by the number width plus 2.
				if (stBreakerData.type == 6)
				{
					float L = PRINT_LEFT;
					string num = (i + 1).ToString();
					DrawObject.DrawRectWH(grp, L, T, TABLE_NUMBER_WIDTH, HTABLE_HEIGHT, Color.Black);
					if (frmReport.IsDXFPrinting)
					{
						DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH / 2, T + HTABLE_HEIGHT / 2, num, Color.Black);
					}
					else
					{
						DrawObject.DrawText(grp, L, T, TABLE_NUMBER_WIDTH, HTABLE_HEIGHT, num, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
					}

					L += TABLE_NUMBER_WIDTH;

					DXFObject.ImageColor = Color.FromArgb(0, 0, 0);
					this.DrawSymbol(grp, 5, L + 2, T + (HTABLE_HEIGHT - fSymbolHeight) / 2, this.SYMBOL_WIDTH, this.SYMBOL_HEIGHT);
					if (frmReport.IsDXFPrinting)
					{
						DrawObject.DrawLine(grp, L + 2 + fSymbolWidth / 2, T, L + 2 + fSymbolWidth / 2, T + (HTABLE_HEIGHT - fSymbolHeight) / 2, Color.Black);
						DrawObject.DrawLine(grp, L + 2 + fSymbolWidth / 2, T + (HTABLE_HEIGHT + fSymbolHeight) / 2, L + 2 + fSymbolWidth / 2, T + HTABLE_HEIGHT, Color.Black);
					}
					else
					{
						// The literal 25 is the screen symbol height, so the line stops at the
						// symbol's top and starts again 25 lower.
						DrawObject.DrawLine(grp, L + 2 + this.SYMBOL_WIDTH / 2, T, L + 2 + this.SYMBOL_WIDTH / 2, T + (HTABLE_HEIGHT - 25) / 2, Color.Black);
						DrawObject.DrawLine(grp, L + 2 + this.SYMBOL_WIDTH / 2, T + (HTABLE_HEIGHT - 25) / 2 + 25, L + 2 + this.SYMBOL_WIDTH / 2, T + HTABLE_HEIGHT, Color.Black);
					}

					DrawObject.DrawRectWH(grp, L, T, TABLE60_WIDTH, HTABLE_HEIGHT, Color.Black);
					if (LT == "")
					{
						if (frmReport.IsDXFPrinting)
						{
							DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T, "Generator", Color.Black);
						}
						else
						{
							DrawObject.DrawText(grp, L, T, TABLE60_WIDTH, HTABLE_HEIGHT, "Generator", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
						}
					}
					else
					{
						if (frmReport.IsDXFPrinting)
						{
							DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T + HTABLE_HEIGHT / 4, "Generator", Color.Black);
							DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T + HTABLE_HEIGHT * 2 / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, LT, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
						}
						else
						{
							DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, "Generator", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, LT, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
						}
					}

					T += HTABLE_HEIGHT;
				}
				else if (stBreakerData.type == 7)
				{
					float L = PRINT_LEFT;
					string num = (i + 1).ToString();
					DrawObject.DrawRectWH(grp, L, T, TABLE_NUMBER_WIDTH, HTABLE_HEIGHT, Color.Black);
					if (frmReport.IsDXFPrinting)
					{
						DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH / 2, T + HTABLE_HEIGHT / 2, num, Color.Black);
					}
					else
					{
						DrawObject.DrawText(grp, L, T, TABLE_NUMBER_WIDTH, HTABLE_HEIGHT, num, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
					}

					L += TABLE_NUMBER_WIDTH;

					DXFObject.ImageColor = Color.FromArgb(0, 0, 0);
					this.DrawSymbol(grp, 7, L + 2, T + (HTABLE_HEIGHT - fSymbolHeight) / 2, this.SYMBOL_WIDTH, this.SYMBOL_HEIGHT);
					if (frmReport.IsDXFPrinting)
					{
						DrawObject.DrawLine(grp, L + 2 + fSymbolWidth / 2, T, L + 2 + fSymbolWidth / 2, T + (HTABLE_HEIGHT - fSymbolHeight) / 2, Color.Black);
						DrawObject.DrawLine(grp, L + 2 + fSymbolWidth / 2, T + (HTABLE_HEIGHT + fSymbolHeight) / 2, L + 2 + fSymbolWidth / 2, T + HTABLE_HEIGHT, Color.Black);
					}
					else
					{
						DrawObject.DrawLine(grp, L + 2 + this.SYMBOL_WIDTH / 2, T, L + 2 + this.SYMBOL_WIDTH / 2, T + (HTABLE_HEIGHT - 25) / 2, Color.Black);
						DrawObject.DrawLine(grp, L + 2 + this.SYMBOL_WIDTH / 2, T + (HTABLE_HEIGHT - 25) / 2 + 25, L + 2 + this.SYMBOL_WIDTH / 2, T + HTABLE_HEIGHT, Color.Black);
					}

					DrawObject.DrawRectWH(grp, L, T, TABLE60_WIDTH, HTABLE_HEIGHT, Color.Black);
					if (LT == "")
					{
						if (frmReport.IsDXFPrinting)
						{
							DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T, "Transformer", Color.Black);
						}
						else
						{
							DrawObject.DrawText(grp, L, T, TABLE60_WIDTH, HTABLE_HEIGHT, "Transformer", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
						}
					}
					else
					{
						if (frmReport.IsDXFPrinting)
						{
							DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T + HTABLE_HEIGHT / 4, "Transformer", Color.Black);
							DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T + HTABLE_HEIGHT * 2 / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, LT, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
						}
						else
						{
							DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, "Transformer", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, LT, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
						}
					}

					T += HTABLE_HEIGHT;
				}
				else
				{
					float L = PRINT_LEFT;
					string num = (i + 1).ToString();
					DrawObject.DrawRectWH(grp, L, T, TABLE_NUMBER_WIDTH, HTABLE_HEIGHT, Color.Black);
					if (frmReport.IsDXFPrinting)
					{
						DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH / 2, T + HTABLE_HEIGHT / 2, TABLE_NUMBER_WIDTH, HTABLE_HEIGHT, num, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
					}
					else
					{
						DrawObject.DrawText(grp, L, T, TABLE_NUMBER_WIDTH, HTABLE_HEIGHT, num, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
					}

					L += TABLE_NUMBER_WIDTH;

					// A breaker's symbol and, in DXF, its line segments take the breaker's colour.
					DXFObject.ImageColor = stBreakerData.color;
					this.DrawSymbol(grp, stBreakerData.type, L + 2, T + (HTABLE_HEIGHT - fSymbolHeight) / 2, this.SYMBOL_WIDTH, this.SYMBOL_HEIGHT);
					if (frmReport.IsDXFPrinting)
					{
						DrawObject.DrawLine(grp, L + 2 + fSymbolWidth / 2, T, L + 2 + fSymbolWidth / 2, T + (HTABLE_HEIGHT - fSymbolHeight) / 2, stBreakerData.color);
						DrawObject.DrawLine(grp, L + 2 + fSymbolWidth / 2, T + (HTABLE_HEIGHT + fSymbolHeight) / 2, L + 2 + fSymbolWidth / 2, T + HTABLE_HEIGHT, stBreakerData.color);
					}
					else
					{
						DrawObject.DrawLine(grp, L + 2 + this.SYMBOL_WIDTH / 2, T, L + 2 + this.SYMBOL_WIDTH / 2, T + (HTABLE_HEIGHT - 25) / 2, Color.Black);
						DrawObject.DrawLine(grp, L + 2 + this.SYMBOL_WIDTH / 2, T + (HTABLE_HEIGHT - 25) / 2 + 25, L + 2 + this.SYMBOL_WIDTH / 2, T + HTABLE_HEIGHT, Color.Black);
					}

					// magnification scales ratings by rTo over rFrom, and is 1 when rFrom is 0 so
					// there is no division by zero. Example: rTo 400 and rFrom 200 give 2,
					// doubling the Ir and Im amps of unformulated breakers below.
					float magnification;
					if (stBreakerData.rFrom == 0)
					{
						magnification = 1;
					}
					else
					{
						magnification = stBreakerData.rTo / stBreakerData.rFrom;
					}
					// Base currents for the LTD (In0), STD (In1) and GFT (In3) amps come from
					// Breaker.GetBaseCurrentValue with selectors 0, 1 and 3.
					float In0 = Breaker.GetBaseCurrentValue(stBreakerData, 0);
					float In1 = Breaker.GetBaseCurrentValue(stBreakerData, 1);

					Breaker.GetBaseCurrentValue(stBreakerData, 2);
					float In3 = Breaker.GetBaseCurrentValue(stBreakerData, 3);

					// A formulated breaker gets the CT cell. Type 4 subtype 0 then gets its own
					// Type, Ix and Tx cells, and every type other than 4 gets the rated current,
					// LTD, STD, INST and GFT columns. Other type 4 subtypes get only the CT cell.
					if (stBreakerData.isFormulated == true)
					{
						///////////////////////    CT Column    /////////////////////////
						DrawObject.DrawRectWH(grp, L, T, TABLE60_WIDTH, HTABLE_HEIGHT, Color.Black);
						string rate = "";
						if (stBreakerData.name.Equals("AGR-21BS-PS") || stBreakerData.name.Equals("AGR-22BS-PR") || stBreakerData.name.Equals("AGR-31BS-PS") || stBreakerData.name.Equals("AGR-31BS-PR"))
						{
							rate = stBreakerData.acbCount.ToString() + "pcs";
						}
						if (LT == "")
						{
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T, stBreakerData.name + "        " + rate, Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T, TABLE60_WIDTH, HTABLE_HEIGHT, stBreakerData.name + "        " + rate, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
						}
						else
						{
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T + HTABLE_HEIGHT / 4, stBreakerData.name + "        " + rate, Color.Black);
								DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T + HTABLE_HEIGHT * 2 / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, LT, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							else
							{
								DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, stBreakerData.name + "        " + rate, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, LT, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
						}
						// The CT cell is the right-hand 60 (3/5 of 100) of the 300-wide label
						// cell, reached by stepping back from L once L has moved past the label.
						L += TABLE60_WIDTH;

						if (frmReport.IsDXFPrinting)
						{
							DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "CT", Color.Black);
						}
						else
						{
							DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5, T + HTABLE_HEIGHT / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, "CT", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
						}
						// An index of -1 means no selection and leaves the cell blank. Type 1
						// subtypes 14, 15, 8 and 9 and type 0 subtypes up to 3 show Ict. Type 1
						// subtypes 11 to 13 and every other case show In.
						string temp = " ";
						if (stBreakerData.type == 1 && (stBreakerData.subtype == 11 || stBreakerData.subtype == 12 || stBreakerData.subtype == 13))
						{
							if (stBreakerData.In_DI != -1)
							{
								temp = Main.FormatString(stBreakerData.In[stBreakerData.In_DI], 2);
							}
						}
						else if (stBreakerData.type == 1 && stBreakerData.subtype >= 14 && stBreakerData.subtype <= 15)
						{
							if (stBreakerData.Ict_DI != -1)
							{
								temp = Main.FormatString(stBreakerData.Ict[stBreakerData.Ict_DI], 2);
							}
						}
						else if ((stBreakerData.type == 0 && stBreakerData.subtype <= 3) || (stBreakerData.type == 1 && (stBreakerData.subtype == 8 || stBreakerData.subtype == 9)))
						{
							if (stBreakerData.Ict_DI != -1)
							{
								temp = Main.FormatString(stBreakerData.Ict[stBreakerData.Ict_DI], 2);
							}
						}
						else
						{
							if (stBreakerData.In_DI != -1)
							{
								temp = Main.FormatString(stBreakerData.In[stBreakerData.In_DI], 2);
							}
						}
						if (frmReport.IsDXFPrinting)
						{
							DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
						}
						else
						{
							DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
						}
						DrawObject.DrawRectWH(grp, L - TABLE30_WIDTH * 3 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, Color.Black);

						if (stBreakerData.type == 4)
						{
							if (stBreakerData.subtype == 0)	// OCR1
							{
								///////////////////////    Type Column    /////////////////////////
								DrawObject.DrawRectWH(grp, L, T, TABLE40_WIDTH, HTABLE_HEIGHT, Color.Black);
								// Type 4 subtype 0 gets a 150-wide cell split into fifths. Type
								// takes the first fifth and shows Ei, and Ix and Tx take two
								// fifths each, showing I1 and T1 at their selected indexes.
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Type", Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE40_WIDTH / 5, HTABLE_HEIGHT / 4, "Type", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE40_WIDTH / 5 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Ix", Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE40_WIDTH / 5, T + HTABLE_HEIGHT / 4, TABLE40_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, "Ix", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE40_WIDTH * 3 / 5 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Tx", Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE40_WIDTH * 3 / 5, T + HTABLE_HEIGHT / 4, TABLE40_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, "Tx", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
								temp = "Ei";
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 5, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
								DrawObject.DrawRectWH(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 5, HTABLE_HEIGHT / 4, Color.Black);

								// A value is printed only when its list exists and has entries;
								// the cell frame is drawn either way.
								if (stBreakerData.data1.I1 != null && stBreakerData.data1.I1_Count > 0)
								{
									temp = Main.FormatString(stBreakerData.data1.I1[stBreakerData.data1.I1_DI], 3);
									if (frmReport.IsDXFPrinting)
									{
										DrawObject.DrawText(grp, L + TABLE40_WIDTH / 5 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
									}
									else
									{
										DrawObject.DrawText(grp, L + TABLE40_WIDTH / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
									}
								}
								DrawObject.DrawRectWH(grp, L + TABLE40_WIDTH / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, Color.Black);

								if (stBreakerData.data1.T1 != null && stBreakerData.data1.T1_Count > 0)
								{
									temp = Main.FormatString(stBreakerData.data1.T1[stBreakerData.data1.T1_DI], 3);
									if (frmReport.IsDXFPrinting)
									{
										DrawObject.DrawText(grp, L + TABLE40_WIDTH * 3 / 5 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
									}
									else
									{
										DrawObject.DrawText(grp, L + TABLE40_WIDTH * 3 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
									}
								}
								DrawObject.DrawRectWH(grp, L + TABLE40_WIDTH * 3 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, Color.Black);

								// The empty frame is 100 × 2 + 200 × 2 = 600 wide, so 150 + 600
								// ends the row at 750, the same as In, LTD, STD, INST and GFT: 100
								// + 150 + 200 + 100 + 200.
								DrawObject.DrawRectWH(grp, L + TABLE40_WIDTH, T, TABLE30_WIDTH * 2 + TABLE50_WIDTH * 2, HTABLE_HEIGHT, Color.Black);
							}
						}
						else
						{
							///////////////////////    In Column    /////////////////////////
							DrawObject.DrawRectWH(grp, L, T, TABLE30_WIDTH, HTABLE_HEIGHT, Color.Black);
							// The rated current cell shows In from BaseCurrents at index Ibc in
							// its left 2/5 and the amps in its right 3/5. With Ibc at -1 both stay
							// blank.
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + 1, T - 1.5f, "Rated Currents", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T, TABLE30_WIDTH, HTABLE_HEIGHT / 4, "Rated Currents", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "In", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE30_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, "In", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE30_WIDTH * 2 / 5 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Amps", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L + TABLE30_WIDTH * 2 / 5, T + HTABLE_HEIGHT / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, "Amps", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							if (stBreakerData.Ibc != -1)
							{
								temp = Main.FormatString(Breaker.BaseCurrents[stBreakerData.Ibc], 2);
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, Color.Black);

							if (stBreakerData.Ibc != -1)
							{
								// The amps are In0, or for type 1 subtypes 11 to 13 the selected
								// Ir1 value.
								temp = Main.FormatString(In0, 1);
								if (stBreakerData.type == 1 && (stBreakerData.subtype == 11 || stBreakerData.subtype == 12))
								{
									temp = Main.FormatString(stBreakerData.data1.Ir1[stBreakerData.data1.Ir1_DI], 1);
								}
								else if (stBreakerData.type == 1 && stBreakerData.subtype == 13)
								{
									temp = Main.FormatString(stBreakerData.data1.Ir1[stBreakerData.data1.Ir1_DI], 1);
								}

								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE30_WIDTH * 2 / 5 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE30_WIDTH * 2 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L + TABLE30_WIDTH * 2 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, Color.Black);
						}

						if (stBreakerData.type != 4)
						{
							////////////////////////    Ir Column    ////////////////////////
							L += TABLE30_WIDTH;

							// LTD
							DrawObject.DrawRectWH(grp, L, T, TABLE40_WIDTH, HTABLE_HEIGHT, Color.Black);
							// LTD splits 150 into thirds: the Ir multiplier, the Ir amps and Tr.
							// For most types the multiplier is I1/100 and the amps In0 × I1/100,
							// so In0 400 with I1 80 gives 0.8 and 320.
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + 1, T - 1.5f, "LTD", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T, TABLE40_WIDTH, HTABLE_HEIGHT / 4, "LTD", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// IR
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Ir", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, "Ir", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE40_WIDTH / 3 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Amps", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L + TABLE40_WIDTH / 3, T + HTABLE_HEIGHT / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, "Amps", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Tr
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE40_WIDTH * 2 / 3 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Tr", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L + TABLE40_WIDTH * 2 / 3, T + HTABLE_HEIGHT / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, "Tr", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Ir in
							if (stBreakerData.data1.valid1)
							{
								// Type 1 subtypes 11 and 12 show the selected Ir2, and subtype 13
								// shows Ir divided by the selected Ir1. For those three subtypes
								// the amps are data1.Ir itself.
								if (stBreakerData.type == 1 && (stBreakerData.subtype == 11 || stBreakerData.subtype == 12))
								{
									temp = Main.FormatString(stBreakerData.data1.Ir2[stBreakerData.data1.Ir2_DI], 2);
								}
								else if (stBreakerData.type == 1 && stBreakerData.subtype == 13)
								{
									temp = Main.FormatString((stBreakerData.data1.Ir / stBreakerData.data1.Ir1[stBreakerData.data1.Ir1_DI]), 2);
								}
								else
								{
									temp = Main.FormatString(stBreakerData.data1.I1[stBreakerData.data1.I1_DI] / 100, 2);
								}
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, Color.Black);

							// Ir out
							if (stBreakerData.data1.valid1)
							{
								if (stBreakerData.type == 1 && (stBreakerData.subtype == 11 || stBreakerData.subtype == 12 || stBreakerData.subtype == 13))
								{
									temp = Main.FormatString(stBreakerData.data1.Ir, 2);
								}
								else
								{
									temp = Main.FormatString(In0 * stBreakerData.data1.I1[stBreakerData.data1.I1_DI] / 100, 2);
								}
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE40_WIDTH / 3 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE40_WIDTH / 3, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L + TABLE40_WIDTH / 3, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, Color.Black);

							// Tr
							if (stBreakerData.data1.valid1)
							{
								// For type 1 subtypes 14 and 15, Tr is Tr0 × Trp / 100, so Tr0 20
								// with Trp 50 gives 10; other types show the selected T1.
								if (stBreakerData.type == 1 && (stBreakerData.subtype >= 14 && stBreakerData.subtype <= 15))
								{
									temp = Main.FormatString(stBreakerData.data1.Tr0[stBreakerData.data1.Tr0_DI] * stBreakerData.data1.Trp[stBreakerData.data1.Trp_DI] / 100, 2);
								}
								else
								{
									temp = Main.FormatString(stBreakerData.data1.T1[stBreakerData.data1.T1_DI], 2);
								}
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE40_WIDTH * 2 / 3 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE40_WIDTH * 2 / 3, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L + TABLE40_WIDTH * 2 / 3, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, Color.Black);

							////////////////////////    Isd Column    ////////////////////////
							L += TABLE40_WIDTH;

							// STD
							DrawObject.DrawRectWH(grp, L, T, TABLE50_WIDTH, HTABLE_HEIGHT, Color.Black);
							// STD splits 200 into sevenths: 2/7 each for Isd, its amps and Tsd,
							// and 1/7 for Ramp.
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + 1, T - 1.5f, "STD", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T, TABLE50_WIDTH, HTABLE_HEIGHT / 4, "STD", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Isd
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Isd", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, "Isd", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 2 / 7 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Amps", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 2 / 7, T + HTABLE_HEIGHT / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, "Amps", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Tsd
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 4 / 7 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Tsd", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 4 / 7, T + HTABLE_HEIGHT / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, "Tsd", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Ramp
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 6 / 7 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Ramp", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 6 / 7, T + HTABLE_HEIGHT / 4, TABLE50_WIDTH / 7, HTABLE_HEIGHT / 4, "Ramp", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Isd in
							float fIsdValue = 0;
							// For the p160 and p250ps250 cases, with Ir at least 144 or 225, T1 at
							// 16 and I2 over 900, the shown setting is held at 9.00 and fIsdValue
							// at 900. Example: I2 1000 would show 10, but here shows 9.00.
							if (stBreakerData.data1.valid2)
							{
								temp = Main.FormatString(stBreakerData.data1.I2[stBreakerData.data1.I2_DI] / 100, 2);
								fIsdValue = stBreakerData.data1.I2[stBreakerData.data1.I2_DI];
								if (stBreakerData.data1.p160 && stBreakerData.data1.Ir >= 144 && stBreakerData.data1.T1[stBreakerData.data1.T1_DI] == 16 && stBreakerData.data1.I2[stBreakerData.data1.I2_DI] > 9 * 100)
								{
									temp = "9.00";
									fIsdValue = 9 * 100;
								}
								if (stBreakerData.data1.p250ps250 && stBreakerData.data1.Ir >= 225 && stBreakerData.data1.T1[stBreakerData.data1.T1_DI] == 16 && stBreakerData.data1.I2[stBreakerData.data1.I2_DI] > 9 * 100)
								{
									temp = "9.00";
									fIsdValue = 9 * 100;
								}

								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, Color.Black);

							// Isd out
							if (stBreakerData.data1.valid2)
							{
								// The amps are In1 × I2 / 100, except for type 1 subtypes 11 to
								// 13, which use Ir × fIsdValue / 100 and so are the only case
								// where the hold at 900 reaches the amps. Example: Ir 200 held at
								// 900 gives 1800.
								temp = Main.FormatString(In1 * stBreakerData.data1.I2[stBreakerData.data1.I2_DI] / 100, 2);
								if (stBreakerData.type == 1 && (stBreakerData.subtype == 11 || stBreakerData.subtype == 12 || stBreakerData.subtype == 13))
								{
									temp = Main.FormatString(stBreakerData.data1.Ir * fIsdValue / 100, 2);
								}
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 2 / 7 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 2 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L + TABLE50_WIDTH * 2 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, Color.Black);

							// Tsd
							if (stBreakerData.data1.valid2)
							{
								temp = Main.FormatString(stBreakerData.data1.T2[stBreakerData.data1.T2_DI], 2);
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 4 / 7 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 4 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L + TABLE50_WIDTH * 4 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, Color.Black);

							// Ramp
							if (stBreakerData.data1.valid2)
							{
								// Ramp shows on or off from lampvalid2, and only when the STD data
								// is valid.
								if (stBreakerData.data1.lampvalid2 == true)
								{
									temp = "on";
								}
								else
								{
									temp = "off";
								}
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 6 / 7 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 6 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH / 7, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L + TABLE50_WIDTH * 6 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH / 7, HTABLE_HEIGHT / 4, Color.Black);

							////////////////////////    Ii Column    ////////////////////////
							L += TABLE50_WIDTH;

							// INST
							DrawObject.DrawRectWH(grp, L, T, TABLE30_WIDTH, HTABLE_HEIGHT, Color.Black);
							// INST splits 100 in halves: Ii as I3/100, and its amps from
							// Breaker.getRealI3Current at the selected I3 index.
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + 1, T - 1.5f, "INST", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T, TABLE30_WIDTH, HTABLE_HEIGHT / 4, "INST", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Ii
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Ii", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE30_WIDTH / 2, HTABLE_HEIGHT / 4, "Ii", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE30_WIDTH / 2 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Amps", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L + TABLE30_WIDTH / 2, T + HTABLE_HEIGHT / 4, TABLE30_WIDTH / 2, HTABLE_HEIGHT / 4, "Amps", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Ii in
							if (stBreakerData.data1.valid3)
							{
								temp = Main.FormatString(stBreakerData.data1.I3[stBreakerData.data1.I3_DI] / 100, 2);
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH / 2, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH / 2, HTABLE_HEIGHT / 4, Color.Black);

							// Ii out
							if (stBreakerData.data1.valid3)
							{
								temp = Main.FormatString(Breaker.getRealI3Current(stBreakerData, stBreakerData.data1.I3_DI), 2);
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE30_WIDTH / 2 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE30_WIDTH / 2, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH / 2, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L + TABLE30_WIDTH / 2, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH / 2, HTABLE_HEIGHT / 4, Color.Black);

							////////////////////////    Ig Column    ////////////////////////
							L += TABLE30_WIDTH;

							// GFT
							DrawObject.DrawRectWH(grp, L, T, TABLE50_WIDTH, HTABLE_HEIGHT, Color.Black);
							// GFT splits 200 into sevenths like STD. It shows Ig as I4/100, its
							// amps as In3 × I4 / 100, Tg from T4, and Ramp from lampvalid4, all
							// only when valid4 is set.
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + 1, T - 1.5f, "GFT", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T, TABLE50_WIDTH, HTABLE_HEIGHT / 4, "GFT", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Ig
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Ig", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, "Ig", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 2 / 7 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Amps", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 2 / 7, T + HTABLE_HEIGHT / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, "Amps", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Tg
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 4 / 7 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Tg", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 4 / 7, T + HTABLE_HEIGHT / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, "Tg", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Ramp
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 6 / 7 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Ramp", Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L + TABLE50_WIDTH * 6 / 7, T + HTABLE_HEIGHT / 4, TABLE50_WIDTH / 7, HTABLE_HEIGHT / 4, "Ramp", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}

							// Ig in
							if (stBreakerData.data1.valid4)
							{
								temp = Main.FormatString(stBreakerData.data1.I4[stBreakerData.data1.I4_DI] / 100, 2);
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, Color.Black);

							// Ig out
							if (stBreakerData.data1.valid4)
							{
								temp = Main.FormatString(In3 * stBreakerData.data1.I4[stBreakerData.data1.I4_DI] / 100, 2);
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 2 / 7 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 2 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L + TABLE50_WIDTH * 2 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, Color.Black);

							// Tg out
							if (stBreakerData.data1.valid4)
							{
								temp = Main.FormatString(stBreakerData.data1.T4[stBreakerData.data1.T4_DI], 2);
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 4 / 7 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 4 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L + TABLE50_WIDTH * 4 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH * 2 / 7, HTABLE_HEIGHT / 4, Color.Black);

							// Ramp out
							if (stBreakerData.data1.valid4)
							{
								if (stBreakerData.data1.lampvalid4 == true)
								{
									temp = "on";
								}
								else
								{
									temp = "off";
								}
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 6 / 7 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
								}
								else
								{
									DrawObject.DrawText(grp, L + TABLE50_WIDTH * 6 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH / 7, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								}
							}
							DrawObject.DrawRectWH(grp, L + TABLE50_WIDTH * 6 / 7, T + HTABLE_HEIGHT * 2 / 4, TABLE50_WIDTH / 7, HTABLE_HEIGHT / 4, Color.Black);
						}
					}
					else
					{
						////////////////////////    STD Column    ////////////////////////
						DrawObject.DrawRectWH(grp, L, T, TABLE60_WIDTH, HTABLE_HEIGHT, Color.Black);
						// An unformulated breaker's label cell shows the name, then the
						// description picked by language. The columns after it depend on the
						// breaker type.
						String N;
						switch (Main.DevData.langInfo)
						{
							case "Japanese":
								N = stBreakerData.descJ;
								break;
							case "English":
								N = stBreakerData.descE;
								break;
							case "Chinese":
								N = stBreakerData.descC;
								break;
							default:
								N = stBreakerData.descE;
								break;
						}

						if (N == "")
						{
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T, TABLE60_WIDTH, HTABLE_HEIGHT, stBreakerData.name, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							else
							{
								DrawObject.DrawText(grp, L, T, TABLE60_WIDTH, HTABLE_HEIGHT, stBreakerData.name, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
						}
						else
						{
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T + HTABLE_HEIGHT / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, stBreakerData.name, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								DrawObject.DrawText(grp, L + TABLE_NUMBER_WIDTH + 2, T + HTABLE_HEIGHT * 2 / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, N, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							else
							{
								DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, stBreakerData.name, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE60_WIDTH, HTABLE_HEIGHT / 4, N, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
						}
						L += TABLE60_WIDTH;

						string temp;
						// Type 4 subtype 2 shows the heater element value where CT would be,
						// followed by a 100-wide setting current cell holding the selected In.
						if (stBreakerData.type == 4 && stBreakerData.subtype == 2)	// OCR2
						{
							///////////////////////    Heater Column    /////////////////////////
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Heater Element", Color.Black);
								temp = Main.FormatString(stBreakerData.data2.OCR2Hito[stBreakerData.data2.OCR2HitoIndex], 2);
								DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5, T + HTABLE_HEIGHT / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, "Heater Element", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								temp = Main.FormatString(stBreakerData.data2.OCR2Hito[stBreakerData.data2.OCR2HitoIndex], 2);
								DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							DrawObject.DrawRectWH(grp, L - TABLE30_WIDTH * 3 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, Color.Black);

							///////////////////////    In Column    /////////////////////////
							DrawObject.DrawRectWH(grp, L, T, TABLE30_WIDTH, HTABLE_HEIGHT, Color.Black);
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L + 1, T - 1, "Setting current Ie", Color.Black);
								DrawObject.DrawText(grp, L + TABLE30_WIDTH / 4, T + HTABLE_HEIGHT / 4 - 1.5f, "(Amps)", Color.Black);
								temp = Main.FormatString(stBreakerData.In[stBreakerData.In_DI], 2);
								DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L, T, TABLE30_WIDTH, HTABLE_HEIGHT / 4, "Setting current Ie", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								DrawObject.DrawText(grp, L + TABLE30_WIDTH / 5, T + HTABLE_HEIGHT / 4, TABLE30_WIDTH, HTABLE_HEIGHT / 4, "(Amps)", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								temp = Main.FormatString(stBreakerData.In[stBreakerData.In_DI], 2);
								DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							DrawObject.DrawRectWH(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH, HTABLE_HEIGHT / 4, Color.Black);
						}
						else
						{
							///////////////////////    In Column    /////////////////////////
							temp = Main.FormatString(stBreakerData.In[stBreakerData.In_DI], 2);
							if (frmReport.IsDXFPrinting)
							{
								DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Rating", Color.Black);
								DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
							}
							else
							{
								DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5, T + HTABLE_HEIGHT / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, "Rating", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
								DrawObject.DrawText(grp, L - TABLE30_WIDTH * 3 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
							}
							DrawObject.DrawRectWH(grp, L - TABLE30_WIDTH * 3 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, Color.Black);

							if (stBreakerData.type == 3)
							{
								// Type 3 gets one empty frame of 100 × 2 + 150 + 200 × 2 = 750,
								// ending at the same x as a full row.
								DrawObject.DrawRectWH(grp, L, T, TABLE30_WIDTH * 2 + TABLE40_WIDTH + TABLE50_WIDTH * 2, HTABLE_HEIGHT, Color.Black);
							}
							else
							{
								///////////////////////    Ir Column    /////////////////////////
								DrawObject.DrawRectWH(grp, L, T, TABLE30_WIDTH, HTABLE_HEIGHT, Color.Black);
								// The Ir cell is headed Ratings for type 5 and Thermal otherwise.
								// It shows I1/100 and In × magnification × I1 / 100, so In 100,
								// magnification 2 and I1 80 give 0.8 and 160.
								if (stBreakerData.type == 5)
								{
									temp = "Ratings";
								}
								else
								{
									temp = "Thermal";
								}
								if (frmReport.IsDXFPrinting)
								{
									DrawObject.DrawText(grp, L + 1, T - 1.5f, temp, Color.Black);
									DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Ir", Color.Black);
									DrawObject.DrawText(grp, L + TABLE30_WIDTH * 2 / 5 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Amps", Color.Black);

									if (stBreakerData.data2.I1 != null && stBreakerData.data2.I1_Count > 0)
									{
										temp = Main.FormatString(stBreakerData.data2.I1[stBreakerData.data2.I1_DI] / 100, 2);
										DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
									}

									if (stBreakerData.data2.I1 != null && stBreakerData.data2.I1_Count > 0)
									{
										temp = Main.FormatString(stBreakerData.In[stBreakerData.In_DI] * magnification * stBreakerData.data2.I1[stBreakerData.data2.I1_DI] / 100, 2);
										DrawObject.DrawText(grp, L + TABLE30_WIDTH * 2 / 5 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
									}
								}
								else
								{
									DrawObject.DrawText(grp, L, T, TABLE30_WIDTH, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
									DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE30_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, "Ir", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
									DrawObject.DrawText(grp, L + TABLE30_WIDTH * 2 / 5, T + HTABLE_HEIGHT / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, "Amps", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);

									if (stBreakerData.data2.I1 != null && stBreakerData.data2.I1_Count > 0)
									{
										temp = Main.FormatString(stBreakerData.data2.I1[stBreakerData.data2.I1_DI] / 100, 2);
										DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
									}

									if (stBreakerData.data2.I1 != null && stBreakerData.data2.I1_Count > 0)
									{
										temp = Main.FormatString(stBreakerData.In[stBreakerData.In_DI] * magnification * stBreakerData.data2.I1[stBreakerData.data2.I1_DI] / 100, 2);
										DrawObject.DrawText(grp, L + TABLE30_WIDTH * 2 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
									}
								}

								DrawObject.DrawRectWH(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 2 / 5, HTABLE_HEIGHT / 4, Color.Black);
								DrawObject.DrawRectWH(grp, L + TABLE30_WIDTH * 2 / 5, T + HTABLE_HEIGHT * 2 / 4, TABLE30_WIDTH * 3 / 5, HTABLE_HEIGHT / 4, Color.Black);

								// A type 5 row ends after the Ir cell; every other type goes on to
								// the Im column.
								if (stBreakerData.type != 5)
								{
									///////////////////////    Im Column    /////////////////////////
									L += TABLE30_WIDTH;
									DrawObject.DrawRectWH(grp, L, T, TABLE40_WIDTH, HTABLE_HEIGHT, Color.Black);
									if (frmReport.IsDXFPrinting)
									{
										DrawObject.DrawText(grp, L + 1, T - 1.5f, "Magnetic", Color.Black);
										DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Im", Color.Black);
										DrawObject.DrawText(grp, L + TABLE40_WIDTH / 3 + 1, T + HTABLE_HEIGHT / 4 - 1.5f, "Amps", Color.Black);

										if (stBreakerData.data2.I3 != null && stBreakerData.data2.I3_Count > 0)
										{
											// A proportional I3 holds amps: the cell shows I3/In
											// as a multiplier and magnification × I3 as the amps,
											// so I3 1000 with In 100 shows 10. Otherwise I3 is a
											// multiplier: 4, 7.5 and 15 show B, C and D, and the
											// amps are magnification × In × I3, so 7.5 with In 100
											// gives 750.
											if (stBreakerData.data2.I3_Type == 0)	// Proportional
											{
												temp = Main.FormatString((stBreakerData.data2.I3[stBreakerData.data2.I3_DI] / stBreakerData.In[stBreakerData.In_DI]), 2);
											}
											else if (stBreakerData.data2.I3[stBreakerData.data2.I3_DI] == 4)
											{
												temp = "B";
											}
											else if (stBreakerData.data2.I3[stBreakerData.data2.I3_DI] == 7.5)
											{
												temp = "C";
											}
											else if (stBreakerData.data2.I3[stBreakerData.data2.I3_DI] == 15)
											{
												temp = "D";
											}
											DrawObject.DrawText(grp, L + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
										}

										if (stBreakerData.data2.I3 != null && stBreakerData.data2.I3_Count > 0)
										{
											if (stBreakerData.data2.I3_Type == 0)	// Proportional
											{
												temp = Main.FormatString(magnification * stBreakerData.data2.I3[stBreakerData.data2.I3_DI], 2);
											}
											else
											{
												temp = Main.FormatString(magnification * stBreakerData.In[stBreakerData.In_DI] * stBreakerData.data2.I3[stBreakerData.data2.I3_DI], 2);
											}
											DrawObject.DrawText(grp, L + TABLE40_WIDTH / 3 + 1, T + HTABLE_HEIGHT * 2 / 4 - 1, temp, Color.Black);
										}
									}
									else
									{
										DrawObject.DrawText(grp, L, T, TABLE40_WIDTH, HTABLE_HEIGHT / 4, "Magnetic", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
										DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, "Im", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
										DrawObject.DrawText(grp, L + TABLE40_WIDTH / 3, T + HTABLE_HEIGHT / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, "Amps", Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);

										if (stBreakerData.data2.I3 != null && stBreakerData.data2.I3_Count > 0)
										{
											if (stBreakerData.data2.I3_Type == 0)	// Proportional
											{
												temp = Main.FormatString((stBreakerData.data2.I3[stBreakerData.data2.I3_DI] / stBreakerData.In[stBreakerData.In_DI]), 2);
											}
											else if (stBreakerData.data2.I3[stBreakerData.data2.I3_DI] == 4)
											{
												temp = "B";
											}
											else if (stBreakerData.data2.I3[stBreakerData.data2.I3_DI] == 7.5)
											{
												temp = "C";
											}
											else if (stBreakerData.data2.I3[stBreakerData.data2.I3_DI] == 15)
											{
												temp = "D";
											}
											DrawObject.DrawText(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
										}

										if (stBreakerData.data2.I3 != null && stBreakerData.data2.I3_Count > 0)
										{
											if (stBreakerData.data2.I3_Type == 0)	// Proportional
											{
												temp = Main.FormatString(magnification * stBreakerData.data2.I3[stBreakerData.data2.I3_DI], 2);
											}
											else
											{
												temp = Main.FormatString(magnification * stBreakerData.In[stBreakerData.In_DI] * stBreakerData.data2.I3[stBreakerData.data2.I3_DI], 2);
											}
											DrawObject.DrawText(grp, L + TABLE40_WIDTH / 3, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, temp, Color.Black, TEXTHALIGN.MIDDLE, TEXTVALIGN.MIDDLE);
										}
									}

									DrawObject.DrawRectWH(grp, L, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, Color.Black);
									DrawObject.DrawRectWH(grp, L + TABLE40_WIDTH / 3, T + HTABLE_HEIGHT * 2 / 4, TABLE40_WIDTH / 3, HTABLE_HEIGHT / 4, Color.Black);
									// The closing frame is 100 + 200 × 2 = 500 wide, so Rating's
									// cell path of 100 + 150 + 500 ends the row at 750.
									DrawObject.DrawRectWH(grp, L + TABLE40_WIDTH, T, TABLE30_WIDTH + TABLE50_WIDTH * 2, HTABLE_HEIGHT, Color.Black);
								}
							}
						}
					}

					// Every row type advances by the same possibly shrunk row height, so the rows
					// stay evenly spaced.
					T += HTABLE_HEIGHT;
				}
			}

            // The scale is put back only outside DXF mode, the only mode in which it was changed.
            if (frmReport.IsDXFPrinting == false)
            {
                DrawObject.scale = scale;
            }
		}


		/// <summary>
		/// Event handler for btnPrint.<Click>
		/// Print processing
		/// </summary>
		private void btnPrint_OnClick(object sender, System.EventArgs e)
		{
			// Nothing is printed unless curves or settings is checked.
			if (this.chkCurves.Checked == false && this.chkSettings.Checked == false)
			{
				return;
			}

			// The dialog edits PrintDocument's printer settings. Landscape is preset on both the
			// document and the printer's defaults from the saved detail setting.
			this.PrintDialog.Document = this.PrintDocument;
			this.PrintDocument.DocumentName = Main.m_Project.Data.title + " + " + Main.m_Project.CurrentCircuit.Name;
			this.PrintDocument.DefaultPageSettings.Landscape = Main.DetailData.landscape;
			// The page settings are taken from the printer's below; Mono's print dialog does not pass
			// the document's orientation on to them, so they start with it here.
			this.PrintDialog.PrinterSettings.DefaultPageSettings.Landscape = Main.DetailData.landscape;
			if (this.PrintDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			
			// The printer's page settings after the dialog become the document's, so the paper
			// size read below is the chosen one.
			this.PrintDocument.DefaultPageSettings = this.PrintDialog.PrinterSettings.DefaultPageSettings;
			this.m_nPageNumber = 1;
			// PaperSize is in hundredths of an inch (Mono leaves PrintableArea empty) and may come
			// back in either orientation.
			// The swap makes width at least height in landscape and at most height otherwise.
			// Example: 800 × 1100 in landscape becomes 1100 × 800.
			this.m_nPrintWidth = this.PrintDocument.DefaultPageSettings.PaperSize.Width;
			this.m_nPrintHeight = this.PrintDocument.DefaultPageSettings.PaperSize.Height;
			if (this.PrintDocument.DefaultPageSettings.Landscape)
			{
				if (this.m_nPrintWidth < this.m_nPrintHeight)
				{
					int temp = this.m_nPrintWidth;
					this.m_nPrintWidth = this.m_nPrintHeight;
					this.m_nPrintHeight = temp;
				}
			}
			else
			{
				if (this.m_nPrintWidth > this.m_nPrintHeight)
				{
					int temp = this.m_nPrintWidth;
					this.m_nPrintWidth = this.m_nPrintHeight;
					this.m_nPrintHeight = temp;
				}
			}
			// Mono draws a landscape job on landscape pages and also asks CUPS to turn it, which CUPS
			// does from page 2 on; there the pages themselves get the landscape size instead.
			if (DrawObject.OnMono && this.PrintDocument.DefaultPageSettings.Landscape)
			{
				System.Drawing.Printing.PageSettings page = (System.Drawing.Printing.PageSettings)this.PrintDocument.DefaultPageSettings.Clone();
				page.Landscape = false;
				page.PaperSize = new System.Drawing.Printing.PaperSize(page.PaperSize.PaperName, this.m_nPrintWidth, this.m_nPrintHeight);
				this.PrintDocument.DefaultPageSettings = page;
			}

			// Coordinate is saved and given a page-sized window: top 148 (the page origin 98 plus
			// 50) and width 51 less than the page. The Restore after printing brings back the
			// preview's layout.
			Coordinate.Save();
			Coordinate.SetWindowRect(0, 98 + 50, this.m_nPrintWidth - 51, this.m_nPrintHeight);
			Coordinate.UpdateData();

			// Monochrome and Printing stay set only for the length of the print job and are
			// cleared after it, whether it succeeds or not.
			DrawObject.Monochrome = Main.DetailData.monochrome;
			DrawObject.Printing = true;

			// The checked count fixes how many pages PrintDocument_OnPrintPage asks for.
			this.m_nCheckedItemCount = 0;
			if (this.chkCurves.Checked)
			{
				this.m_nCheckedItemCount++;
			}
			if (this.chkGFT.Enabled && this.chkGFT.Checked)
			{
				this.m_nCheckedItemCount++;
			}
			if (this.chkSettings.Checked)
			{
				this.m_nCheckedItemCount++;
			}

			try
			{
				// Print raises PrintPage once per page before it returns. An exception is shown,
				// and the flags, page number and coordinates below are reset either way.
				this.PrintDocument.Print();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			DrawObject.Monochrome = false;
			DrawObject.Printing = false;

			this.m_nPageNumber = 0;
			Coordinate.Restore();
			// The repaint draws the preview again now that the page number is 0 and Coordinate is
			// restored.
			this.Invalidate();
		}

		/// <summary>
		/// Event handler for PrintDocument.<PrintPage>
		/// </summary>
		private void PrintDocument_OnPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Page 1
            if (this.m_nPageNumber == 1)
            {			
				// Each call draws the current page and advances the counter. More pages follow
				// while the checked count exceeds the page just drawn, so a count of 2 prints
				// pages 1 and 2, and page 2 reports no more.
				this.Draw(e.Graphics);

				this.m_nPageNumber++;
				if (this.m_nCheckedItemCount > 1)
				{
					e.HasMorePages = true;
				}
				else
				{
					e.HasMorePages = false;
				}
			}
            else if(this.m_nPageNumber == 2)
			{
				this.Draw(e.Graphics);
				this.m_nPageNumber++;
				if (this.m_nCheckedItemCount > 2)
				{
					e.HasMorePages = true;
				}
				else
				{
					e.HasMorePages = false;
				}
			}
			else if(this.m_nPageNumber == 3)
			{
				this.Draw(e.Graphics);

				this.m_nPageNumber++;
				e.HasMorePages = false;
			}
		}

		/// <summary>
		/// DXF Print event handler(btnDXF)
		/// </summary>
		private void btnDXF_OnClick(object sender, System.EventArgs e)
		{
			// The file name suggested in the save dialog is the project title and circuit name
			// joined by a plus sign.
			FileDialog fd = new SaveFileDialog();
			fd.InitialDirectory = "";
			fd.Filter = "Project Files(*.dxf)|*.dxf";
			fd.RestoreDirectory = true;
			fd.FileName = Main.m_Project.Data.title + " + " + Main.m_Project.CurrentCircuit.Name;
			if (fd.ShowDialog() == DialogResult.OK)
			{
				// A new DXF drawing is started before the item flags are set and the file is
				// saved.
				DXFObject.Init();

				// DrawItems gets one bit per checked item, and SelectedItem starts at 0.
				DrawItems = 0;
				SelectedItem = 0;
				if (this.chkCurves.Checked == true)
				{
					DrawItems |= 0x01;
				}
				if (this.chkGFT.Enabled == true && this.chkGFT.Checked == true)
				{
					DrawItems |= 0x02;
				}
				if (this.chkSettings.Checked == true)
				{
                    DrawItems |= 0x04;              
                }

                Coordinate.Save();
                // Coordinate is saved, switched to the device's current and time decades for the
                // export, and restored after the save whether it failed or not.
                Coordinate.SetDecade(Main.DevData.curDecade, Main.DevData.timeDecade);
                // A file that cannot be written is reported as the PDF export reports it.
                bool failed = false;
                try
                {
                    DXFObject.Save(fd.FileName);
                }
                catch (Exception ex)
                {
                    failed = true;
                    MessageBox.Show(ex.Message);
                }
				Coordinate.Restore();

				if (!failed)
					MessageBox.Show(Main.ResManager.GetString("MB_OPERATION_SUCCESS"), "Temcurve Lite");
			}
			// The preview is repainted even when the dialog was cancelled.
			this.Invalidate();
		}

		/// <summary>
		/// Close event handler(btnClose)
		/// </summary>
		private void btnClose_OnClick(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// SelectedIndexChanged event handler(cmbShow)
		/// </summary>
		private void cmbShow_OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index equals the state except in the two-item list, where index 1 is settings.
			// Without separate GFT, index 1 becomes state 2.
			this.m_nShowState = this.cmbShow.SelectedIndex;

			if (!Main.DetailData.separateGFT && m_nShowState == 1)
				m_nShowState = 2;

			this.Invalidate();
		}

		/// <summary>
		/// Resize event handler
		/// </summary>
		private void frmReport_OnResize(object sender, System.EventArgs e)
		{
			// The panel spans the form's width, and Coordinate is given the new size and
			// recomputed so the next paint fits the plot to the window.
			this.panBoard.Width = this.Width;

			Coordinate.SetWindowSize(this.Width, this.Height);
			Coordinate.UpdateData();
		}

		/// <summary>
		/// PDF print event handler(btnPDF)
		/// </summary>
		private void btnPDF_Click(object sender, EventArgs e)
		{
			// As with printing, a PDF is written only when curves or settings is checked.
			if (this.chkCurves.Checked == false && this.chkSettings.Checked == false)
			{
				return;
			}

			FileDialog fd = new SaveFileDialog();
			fd.InitialDirectory = "";
			fd.Filter = "PDF Files(*.pdf)|*.pdf";
			fd.RestoreDirectory = true;
			fd.FileName = Main.m_Project.Data.title + " + " + Main.m_Project.CurrentCircuit.Name;
			if (fd.ShowDialog() == DialogResult.OK)
			{
				string path = fd.FileName;
				// FileMode.CreateNew below fails on an existing file, so an existing file is
				// deleted first. Its attributes are reset because a read-only file cannot be
				// deleted. A failure here ends the export with a message.
				if (File.Exists(path))
				{
					try
					{
						File.SetAttributes(path, FileAttributes.Normal);
						File.Delete(path);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
						return;
					}
				}

				// Pending events run so the area under the closed dialog can repaint before the
				// wait cursor and the long export.
				Application.DoEvents();

				this.Cursor = Cursors.WaitCursor;
				this.m_nPageNumber = 1;
				// Page bitmaps are 1150 by 805 pixels and are stretched to fill the rotated A4
				// page.
				this.m_nPrintWidth = 1150;	// A4 Size
				this.m_nPrintHeight = 805;

				Coordinate.Save();
				// The same page-sized window as for printing, so Draw lays out PDF pages exactly
				// like printed ones.
				Coordinate.SetWindowRect(0, 98 + 50, m_nPrintWidth - 51, m_nPrintHeight);
				Coordinate.UpdateData();

                DrawObject.Monochrome = Main.DetailData.monochrome;

				this.m_nCheckedItemCount = 0;
				if (this.chkCurves.Checked)
				{
					this.m_nCheckedItemCount++;
				}
				if (this.chkGFT.Enabled && this.chkGFT.Checked)
				{
					this.m_nCheckedItemCount++;
				}
				if (this.chkSettings.Checked)
				{
					this.m_nCheckedItemCount++;
				}

				bool failed = false;
				// Closed on a failure, so the file is not left locked.
				FileStream stream = null;
				try
				{

                    // The PDF has landscape A4 pages with zero margins. Each page is a rendered
                    // bitmap scaled to the full page size.
                    iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4.Rotate(), 0, 0, 0, 0);
                    iTextSharp.text.pdf.PdfWriter.GetInstance(pdfDoc, stream = new FileStream(fd.FileName, FileMode.CreateNew));

                    pdfDoc.Open();

                    // WriteImageFile renders the page named by m_nPageNumber, which is then
                    // advanced. Pages 2 and 3 follow only when the checked count exceeds 1 and 2.
                    WriteImageFile("a" + m_nPageNumber + ".jpg");
                    iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(Path.GetFullPath("a" + m_nPageNumber + ".jpg"));
                    m_nPageNumber++;
                    img.ScaleAbsolute(pdfDoc.PageSize.Width, pdfDoc.PageSize.Height);
                    pdfDoc.Add(img);

                    if (this.m_nCheckedItemCount > 1)
                    {
                        WriteImageFile("a" + m_nPageNumber + ".jpg");
                        iTextSharp.text.Image img2 = iTextSharp.text.Image.GetInstance(Path.GetFullPath("a" + m_nPageNumber + ".jpg"));
                        m_nPageNumber++;
                        img2.ScaleAbsolute(pdfDoc.PageSize.Width, pdfDoc.PageSize.Height);
                        pdfDoc.Add(img2);
                    }

                    if (this.m_nCheckedItemCount > 2)
                    {
                        WriteImageFile("a" + m_nPageNumber + ".jpg");
                        iTextSharp.text.Image img3 = iTextSharp.text.Image.GetInstance(Path.GetFullPath("a" + m_nPageNumber + ".jpg"));
                        m_nPageNumber++;
                        img3.ScaleAbsolute(pdfDoc.PageSize.Width, pdfDoc.PageSize.Height);
                        pdfDoc.Add(img3);
                    }

                    // After the document is closed, the temporary page files are removed. A
                    // failure to delete them is ignored so it cannot turn a written PDF into an
                    // error.
                    pdfDoc.Close();
                    pdfDoc.Dispose();

                    try
                    {
                        File.Delete("a1.jpg");
                        File.Delete("a2.jpg");
                        File.Delete("a3.jpg");
                    }
                    catch
                    {
                    }
                }
				catch (Exception ex)
				{
					// On failure the file stream is closed and the cursor reset before the
					// message. The success message below is shown only when nothing failed.
					failed = true;
					if (stream != null)
						stream.Close();
					this.Cursor = Cursors.Default;
					MessageBox.Show(ex.Message);
				}

				DrawObject.Monochrome = false;

				// The page number and Coordinate go back to preview values whether or not the
				// export succeeded.
				this.m_nPageNumber = 0;
				Coordinate.Restore();

				this.Cursor = Cursors.Default;
				if (!failed)
					MessageBox.Show(Main.ResManager.GetString("MB_OPERATION_SUCCESS_PDF"), "Temcurve Lite");
			}
			this.Invalidate();
		}

		private void WriteImageFile(string fileName)
		{
			// Renders one page at the print size on a white background and saves it under fileName
			// in the working directory, where btnPDF_Click reads it back by full path. The page
			// number must already be set, because Draw chooses the page's content from it.
			Bitmap bitmap = new Bitmap(m_nPrintWidth, m_nPrintHeight);
			Graphics gp = Graphics.FromImage(bitmap);

			using (SolidBrush brush = new SolidBrush(Color.White))
			using (Region region = new Region(new Rectangle(0, 0, m_nPrintWidth, m_nPrintHeight)))
				gp.FillRegion(brush, region);
			Draw(gp);
			gp.Dispose();

			bitmap.Save(fileName, ImageFormat.Bmp);
			bitmap.Dispose();
		}
	}
}
