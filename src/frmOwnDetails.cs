/*
 * Edits one OwnDetails value: contact fields with per-field show flags, a choice of logo, a user
 * logo file and three print options. The constructor fills m_DetailsData from the argument, copies
 * it into the controls, then replaces the designer captions with localized strings. Set writes
 * every control back into m_DetailsData, marks SavedState true and closes. Cancel closes with
 * SavedState false. Logo previews are loaded from image files and swapped in through ShowImage,
 * which disposes the image it replaces.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;

namespace Temcurve
{
	public class frmOwnDetails : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grbDetails;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.CheckBox chkAddr;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.CheckBox chkName;
		private System.Windows.Forms.TextBox txtTelephone;
		private System.Windows.Forms.CheckBox chkTelephone;
		private System.Windows.Forms.TextBox txtCountry;
		private System.Windows.Forms.CheckBox chkCountry;
		private System.Windows.Forms.TextBox txtState;
		private System.Windows.Forms.CheckBox chkState;
		private System.Windows.Forms.TextBox txtCity;
		private System.Windows.Forms.CheckBox chkCity;
		private System.Windows.Forms.TextBox txtSubURL;
		private System.Windows.Forms.CheckBox chkSubUrl;
		private System.Windows.Forms.TextBox txtEMail;
		private System.Windows.Forms.CheckBox chkEMail;
		private System.Windows.Forms.TextBox txtFax;
		private System.Windows.Forms.CheckBox chkFax;
		private System.Windows.Forms.TextBox txtCe;
		private System.Windows.Forms.CheckBox chkCe;
		private System.Windows.Forms.GroupBox grbAlsatroLogo;
		private System.Windows.Forms.RadioButton rdbAbridged;
		private System.Windows.Forms.PictureBox picAlsatroLogo;
		private System.Windows.Forms.RadioButton rdbFull;
		private System.Windows.Forms.GroupBox grbUserLogo;
		private System.Windows.Forms.Label lblFilePath;
		private System.Windows.Forms.TextBox txtFilePath;
		private System.Windows.Forms.CheckBox chkShow;
		private System.Windows.Forms.PictureBox picUserLogo;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtPostCode;
		private System.Windows.Forms.CheckBox chkPostCode;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.GroupBox grbPrintStates;
		private System.Windows.Forms.CheckBox chkGFT;
		private System.Windows.Forms.CheckBox chkMonochrome;
		private System.Windows.Forms.CheckBox chkLandscape;

		/// <summary>
		/// False by default and set true only in btnSet_OnClick, so closing through the title bar
		/// leaves it false just as Cancel does.
		/// </summary>
		private bool m_bSavedState;
		/// <summary>
		/// The working data. The controls are loaded from it and Set writes back into it, and Data
		/// exposes it to the caller.
		/// </summary>
		private OwnDetails m_DetailsData;

		protected override void Dispose(bool disposing)
		{
			// When disposing is true the call came from Dispose() rather than a finalizer, so
			// owned managed components may still be released.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grbDetails = new System.Windows.Forms.GroupBox();
			this.txtPostCode = new System.Windows.Forms.TextBox();
			this.chkPostCode = new System.Windows.Forms.CheckBox();
			this.txtEMail = new System.Windows.Forms.TextBox();
			this.chkEMail = new System.Windows.Forms.CheckBox();
			this.txtFax = new System.Windows.Forms.TextBox();
			this.chkFax = new System.Windows.Forms.CheckBox();
			this.txtCe = new System.Windows.Forms.TextBox();
			this.chkCe = new System.Windows.Forms.CheckBox();
			this.txtTelephone = new System.Windows.Forms.TextBox();
			this.chkTelephone = new System.Windows.Forms.CheckBox();
			this.txtCountry = new System.Windows.Forms.TextBox();
			this.chkCountry = new System.Windows.Forms.CheckBox();
			this.txtState = new System.Windows.Forms.TextBox();
			this.chkState = new System.Windows.Forms.CheckBox();
			this.txtCity = new System.Windows.Forms.TextBox();
			this.chkCity = new System.Windows.Forms.CheckBox();
			this.txtSubURL = new System.Windows.Forms.TextBox();
			this.chkSubUrl = new System.Windows.Forms.CheckBox();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.chkAddr = new System.Windows.Forms.CheckBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.chkName = new System.Windows.Forms.CheckBox();
			this.grbAlsatroLogo = new System.Windows.Forms.GroupBox();
			this.picAlsatroLogo = new System.Windows.Forms.PictureBox();
			this.rdbFull = new System.Windows.Forms.RadioButton();
			this.rdbAbridged = new System.Windows.Forms.RadioButton();
			this.grbUserLogo = new System.Windows.Forms.GroupBox();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.picUserLogo = new System.Windows.Forms.PictureBox();
			this.chkShow = new System.Windows.Forms.CheckBox();
			this.txtFilePath = new System.Windows.Forms.TextBox();
			this.lblFilePath = new System.Windows.Forms.Label();
			this.btnSet = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grbPrintStates = new System.Windows.Forms.GroupBox();
			this.chkGFT = new System.Windows.Forms.CheckBox();
			this.chkMonochrome = new System.Windows.Forms.CheckBox();
			this.chkLandscape = new System.Windows.Forms.CheckBox();
			this.grbDetails.SuspendLayout();
			this.grbAlsatroLogo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAlsatroLogo)).BeginInit();
			this.grbUserLogo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picUserLogo)).BeginInit();
			this.grbPrintStates.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbDetails
			// 
			this.grbDetails.Controls.Add(this.txtPostCode);
			this.grbDetails.Controls.Add(this.chkPostCode);
			this.grbDetails.Controls.Add(this.txtEMail);
			this.grbDetails.Controls.Add(this.chkEMail);
			this.grbDetails.Controls.Add(this.txtFax);
			this.grbDetails.Controls.Add(this.chkFax);
			this.grbDetails.Controls.Add(this.txtCe);
			this.grbDetails.Controls.Add(this.chkCe);
			this.grbDetails.Controls.Add(this.txtTelephone);
			this.grbDetails.Controls.Add(this.chkTelephone);
			this.grbDetails.Controls.Add(this.txtCountry);
			this.grbDetails.Controls.Add(this.chkCountry);
			this.grbDetails.Controls.Add(this.txtState);
			this.grbDetails.Controls.Add(this.chkState);
			this.grbDetails.Controls.Add(this.txtCity);
			this.grbDetails.Controls.Add(this.chkCity);
			this.grbDetails.Controls.Add(this.txtSubURL);
			this.grbDetails.Controls.Add(this.chkSubUrl);
			this.grbDetails.Controls.Add(this.txtAddress);
			this.grbDetails.Controls.Add(this.chkAddr);
			this.grbDetails.Controls.Add(this.txtName);
			this.grbDetails.Controls.Add(this.chkName);
			this.grbDetails.Location = new System.Drawing.Point(12, 8);
			this.grbDetails.Name = "grbDetails";
			this.grbDetails.Size = new System.Drawing.Size(399, 302);
			this.grbDetails.TabIndex = 2;
			this.grbDetails.TabStop = false;
			this.grbDetails.Text = "Details";
			// 
			// txtPostCode
			// 
			this.txtPostCode.Location = new System.Drawing.Point(186, 96);
			this.txtPostCode.Name = "txtPostCode";
			this.txtPostCode.Size = new System.Drawing.Size(191, 19);
			this.txtPostCode.TabIndex = 23;
			// 
			// chkPostCode
			// 
			this.chkPostCode.AutoSize = true;
			this.chkPostCode.Location = new System.Drawing.Point(16, 98);
			this.chkPostCode.Name = "chkPostCode";
			this.chkPostCode.Size = new System.Drawing.Size(73, 16);
			this.chkPostCode.TabIndex = 22;
			this.chkPostCode.Text = "PostCode";
			this.chkPostCode.UseVisualStyleBackColor = true;
			// 
			// txtEMail
			// 
			this.txtEMail.Location = new System.Drawing.Point(186, 264);
			this.txtEMail.Name = "txtEMail";
			this.txtEMail.Size = new System.Drawing.Size(191, 19);
			this.txtEMail.TabIndex = 21;
			// 
			// chkEMail
			// 
			this.chkEMail.AutoSize = true;
			this.chkEMail.Location = new System.Drawing.Point(16, 266);
			this.chkEMail.Name = "chkEMail";
			this.chkEMail.Size = new System.Drawing.Size(58, 16);
			this.chkEMail.TabIndex = 20;
			this.chkEMail.Text = "E-Mail";
			this.chkEMail.UseVisualStyleBackColor = true;
			// 
			// txtFax
			// 
			this.txtFax.Location = new System.Drawing.Point(186, 240);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(191, 19);
			this.txtFax.TabIndex = 19;
			// 
			// chkFax
			// 
			this.chkFax.AutoSize = true;
			this.chkFax.Location = new System.Drawing.Point(16, 242);
			this.chkFax.Name = "chkFax";
			this.chkFax.Size = new System.Drawing.Size(43, 16);
			this.chkFax.TabIndex = 18;
			this.chkFax.Text = "Fax";
			this.chkFax.UseVisualStyleBackColor = true;
			// 
			// txtCe
			// 
			this.txtCe.Location = new System.Drawing.Point(186, 216);
			this.txtCe.Name = "txtCe";
			this.txtCe.Size = new System.Drawing.Size(191, 19);
			this.txtCe.TabIndex = 17;
			// 
			// chkCe
			// 
			this.chkCe.AutoSize = true;
			this.chkCe.Location = new System.Drawing.Point(16, 218);
			this.chkCe.Name = "chkCe";
			this.chkCe.Size = new System.Drawing.Size(38, 16);
			this.chkCe.TabIndex = 16;
			this.chkCe.Text = "Ce";
			this.chkCe.UseVisualStyleBackColor = true;
			// 
			// txtTelephone
			// 
			this.txtTelephone.Location = new System.Drawing.Point(186, 192);
			this.txtTelephone.Name = "txtTelephone";
			this.txtTelephone.Size = new System.Drawing.Size(191, 19);
			this.txtTelephone.TabIndex = 15;
			// 
			// chkTelephone
			// 
			this.chkTelephone.AutoSize = true;
			this.chkTelephone.Location = new System.Drawing.Point(16, 194);
			this.chkTelephone.Name = "chkTelephone";
			this.chkTelephone.Size = new System.Drawing.Size(76, 16);
			this.chkTelephone.TabIndex = 14;
			this.chkTelephone.Text = "Telephone";
			this.chkTelephone.UseVisualStyleBackColor = true;
			// 
			// txtCountry
			// 
			this.txtCountry.Location = new System.Drawing.Point(186, 168);
			this.txtCountry.Name = "txtCountry";
			this.txtCountry.Size = new System.Drawing.Size(191, 19);
			this.txtCountry.TabIndex = 13;
			// 
			// chkCountry
			// 
			this.chkCountry.AutoSize = true;
			this.chkCountry.Location = new System.Drawing.Point(16, 170);
			this.chkCountry.Name = "chkCountry";
			this.chkCountry.Size = new System.Drawing.Size(64, 16);
			this.chkCountry.TabIndex = 12;
			this.chkCountry.Text = "Country";
			this.chkCountry.UseVisualStyleBackColor = true;
			// 
			// txtState
			// 
			this.txtState.Location = new System.Drawing.Point(186, 144);
			this.txtState.Name = "txtState";
			this.txtState.Size = new System.Drawing.Size(191, 19);
			this.txtState.TabIndex = 11;
			// 
			// chkState
			// 
			this.chkState.AutoSize = true;
			this.chkState.Location = new System.Drawing.Point(16, 146);
			this.chkState.Name = "chkState";
			this.chkState.Size = new System.Drawing.Size(51, 16);
			this.chkState.TabIndex = 10;
			this.chkState.Text = "State";
			this.chkState.UseVisualStyleBackColor = true;
			// 
			// txtCity
			// 
			this.txtCity.Location = new System.Drawing.Point(186, 120);
			this.txtCity.Name = "txtCity";
			this.txtCity.Size = new System.Drawing.Size(191, 19);
			this.txtCity.TabIndex = 9;
			// 
			// chkCity
			// 
			this.chkCity.AutoSize = true;
			this.chkCity.Location = new System.Drawing.Point(16, 122);
			this.chkCity.Name = "chkCity";
			this.chkCity.Size = new System.Drawing.Size(45, 16);
			this.chkCity.TabIndex = 8;
			this.chkCity.Text = "City";
			this.chkCity.UseVisualStyleBackColor = true;
			// 
			// txtSubURL
			// 
			this.txtSubURL.Location = new System.Drawing.Point(186, 72);
			this.txtSubURL.Name = "txtSubURL";
			this.txtSubURL.Size = new System.Drawing.Size(191, 19);
			this.txtSubURL.TabIndex = 7;
			// 
			// chkSubUrl
			// 
			this.chkSubUrl.AutoSize = true;
			this.chkSubUrl.Location = new System.Drawing.Point(16, 74);
			this.chkSubUrl.Name = "chkSubUrl";
			this.chkSubUrl.Size = new System.Drawing.Size(65, 16);
			this.chkSubUrl.TabIndex = 6;
			this.chkSubUrl.Text = "SubURL";
			this.chkSubUrl.UseVisualStyleBackColor = true;
			// 
			// txtAddress
			// 
			this.txtAddress.Location = new System.Drawing.Point(186, 48);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(191, 19);
			this.txtAddress.TabIndex = 5;
			// 
			// chkAddr
			// 
			this.chkAddr.AutoSize = true;
			this.chkAddr.Location = new System.Drawing.Point(16, 50);
			this.chkAddr.Name = "chkAddr";
			this.chkAddr.Size = new System.Drawing.Size(66, 16);
			this.chkAddr.TabIndex = 4;
			this.chkAddr.Text = "Address";
			this.chkAddr.UseVisualStyleBackColor = true;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(186, 24);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(191, 19);
			this.txtName.TabIndex = 3;
			// 
			// chkName
			// 
			this.chkName.AutoSize = true;
			this.chkName.Location = new System.Drawing.Point(16, 26);
			this.chkName.Name = "chkName";
			this.chkName.Size = new System.Drawing.Size(53, 16);
			this.chkName.TabIndex = 2;
			this.chkName.Text = "Name";
			this.chkName.UseVisualStyleBackColor = true;
			// 
			// grbAlsatroLogo
			// 
			this.grbAlsatroLogo.Controls.Add(this.picAlsatroLogo);
			this.grbAlsatroLogo.Controls.Add(this.rdbFull);
			this.grbAlsatroLogo.Controls.Add(this.rdbAbridged);
			this.grbAlsatroLogo.Location = new System.Drawing.Point(434, 79);
			this.grbAlsatroLogo.Name = "grbAlsatroLogo";
			this.grbAlsatroLogo.Size = new System.Drawing.Size(347, 98);
			this.grbAlsatroLogo.TabIndex = 3;
			this.grbAlsatroLogo.TabStop = false;
			this.grbAlsatroLogo.Text = "Alsatro Logo";
			// 
			// picAlsatroLogo
			// 
			this.picAlsatroLogo.Location = new System.Drawing.Point(19, 40);
			this.picAlsatroLogo.Name = "picAlsatroLogo";
			this.picAlsatroLogo.Size = new System.Drawing.Size(265, 46);
			this.picAlsatroLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picAlsatroLogo.TabIndex = 2;
			this.picAlsatroLogo.TabStop = false;
			// 
			// rdbFull
			// 
			this.rdbFull.AutoSize = true;
			this.rdbFull.Location = new System.Drawing.Point(123, 19);
			this.rdbFull.Name = "rdbFull";
			this.rdbFull.Size = new System.Drawing.Size(42, 16);
			this.rdbFull.TabIndex = 1;
			this.rdbFull.TabStop = true;
			this.rdbFull.Text = "Full";
			this.rdbFull.UseVisualStyleBackColor = true;
			this.rdbFull.Click += new System.EventHandler(this.rdbFull_OnClick);
			// 
			// rdbAbridged
			// 
			this.rdbAbridged.AutoSize = true;
			this.rdbAbridged.Location = new System.Drawing.Point(22, 18);
			this.rdbAbridged.Name = "rdbAbridged";
			this.rdbAbridged.Size = new System.Drawing.Size(68, 16);
			this.rdbAbridged.TabIndex = 0;
			this.rdbAbridged.TabStop = true;
			this.rdbAbridged.Text = "Abridged";
			this.rdbAbridged.UseVisualStyleBackColor = true;
			this.rdbAbridged.Click += new System.EventHandler(this.rdbAbridged_OnClick);
			// 
			// grbUserLogo
			// 
			this.grbUserLogo.Controls.Add(this.btnClear);
			this.grbUserLogo.Controls.Add(this.btnBrowse);
			this.grbUserLogo.Controls.Add(this.picUserLogo);
			this.grbUserLogo.Controls.Add(this.chkShow);
			this.grbUserLogo.Controls.Add(this.txtFilePath);
			this.grbUserLogo.Controls.Add(this.lblFilePath);
			this.grbUserLogo.Location = new System.Drawing.Point(434, 183);
			this.grbUserLogo.Name = "grbUserLogo";
			this.grbUserLogo.Size = new System.Drawing.Size(347, 125);
			this.grbUserLogo.TabIndex = 4;
			this.grbUserLogo.TabStop = false;
			this.grbUserLogo.Text = "User Logo";
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(249, 16);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(92, 21);
			this.btnClear.TabIndex = 6;
			this.btnClear.Text = "Clear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_OnClick);
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(316, 44);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(25, 18);
			this.btnBrowse.TabIndex = 5;
			this.btnBrowse.Text = "...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_OnClick);
			// 
			// picUserLogo
			// 
			this.picUserLogo.Location = new System.Drawing.Point(19, 76);
			this.picUserLogo.Name = "picUserLogo";
			this.picUserLogo.Size = new System.Drawing.Size(291, 38);
			this.picUserLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picUserLogo.TabIndex = 3;
			this.picUserLogo.TabStop = false;
			// 
			// chkShow
			// 
			this.chkShow.AutoSize = true;
			this.chkShow.Location = new System.Drawing.Point(22, 20);
			this.chkShow.Name = "chkShow";
			this.chkShow.Size = new System.Drawing.Size(51, 16);
			this.chkShow.TabIndex = 2;
			this.chkShow.Text = "Show";
			this.chkShow.UseVisualStyleBackColor = true;
			this.chkShow.CheckedChanged += new System.EventHandler(this.chkShow_OnCheckedChanged);
			// 
			// txtFilePath
			// 
			this.txtFilePath.Location = new System.Drawing.Point(123, 44);
			this.txtFilePath.Name = "txtFilePath";
			this.txtFilePath.Size = new System.Drawing.Size(187, 19);
			this.txtFilePath.TabIndex = 1;
			// 
			// lblFilePath
			// 
			this.lblFilePath.AutoSize = true;
			this.lblFilePath.Location = new System.Drawing.Point(17, 48);
			this.lblFilePath.Name = "lblFilePath";
			this.lblFilePath.Size = new System.Drawing.Size(51, 12);
			this.lblFilePath.TabIndex = 0;
			this.lblFilePath.Text = "File Path";
			// 
			// btnSet
			// 
			this.btnSet.Location = new System.Drawing.Point(555, 320);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(103, 30);
			this.btnSet.TabIndex = 5;
			this.btnSet.Text = "Set";
			this.btnSet.UseVisualStyleBackColor = true;
			this.btnSet.Click += new System.EventHandler(this.btnSet_OnClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(678, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(103, 30);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
			// 
			// grbPrintStates
			// 
			this.grbPrintStates.Controls.Add(this.chkGFT);
			this.grbPrintStates.Controls.Add(this.chkMonochrome);
			this.grbPrintStates.Controls.Add(this.chkLandscape);
			this.grbPrintStates.Location = new System.Drawing.Point(434, 8);
			this.grbPrintStates.Name = "grbPrintStates";
			this.grbPrintStates.Size = new System.Drawing.Size(347, 64);
			this.grbPrintStates.TabIndex = 7;
			this.grbPrintStates.TabStop = false;
			this.grbPrintStates.Text = "Print States";
			// 
			// chkGFT
			// 
			this.chkGFT.AutoSize = true;
			this.chkGFT.Location = new System.Drawing.Point(25, 39);
			this.chkGFT.Name = "chkGFT";
			this.chkGFT.Size = new System.Drawing.Size(138, 16);
			this.chkGFT.TabIndex = 2;
			this.chkGFT.Text = "GFT on separate page";
			this.chkGFT.UseVisualStyleBackColor = true;
			// 
			// chkMonochrome
			// 
			this.chkMonochrome.AutoSize = true;
			this.chkMonochrome.Location = new System.Drawing.Point(123, 18);
			this.chkMonochrome.Name = "chkMonochrome";
			this.chkMonochrome.Size = new System.Drawing.Size(88, 16);
			this.chkMonochrome.TabIndex = 1;
			this.chkMonochrome.Text = "Monochrome";
			this.chkMonochrome.UseVisualStyleBackColor = true;
			// 
			// chkLandscape
			// 
			this.chkLandscape.AutoSize = true;
			this.chkLandscape.Location = new System.Drawing.Point(25, 18);
			this.chkLandscape.Name = "chkLandscape";
			this.chkLandscape.Size = new System.Drawing.Size(78, 16);
			this.chkLandscape.TabIndex = 0;
			this.chkLandscape.Text = "Landscape";
			this.chkLandscape.UseVisualStyleBackColor = true;
			// 
			// frmOwnDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(793, 362);
			this.Controls.Add(this.grbPrintStates);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.grbUserLogo);
			this.Controls.Add(this.grbAlsatroLogo);
			this.Controls.Add(this.grbDetails);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOwnDetails";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Own Details";
			this.grbDetails.ResumeLayout(false);
			this.grbDetails.PerformLayout();
			this.grbAlsatroLogo.ResumeLayout(false);
			this.grbAlsatroLogo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAlsatroLogo)).EndInit();
			this.grbUserLogo.ResumeLayout(false);
			this.grbUserLogo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picUserLogo)).EndInit();
			this.grbPrintStates.ResumeLayout(false);
			this.grbPrintStates.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Tells whether Data holds the user's edits (true) or the values as loaded (false).
		/// </summary>
		public bool SavedState
		{
			get{ return m_bSavedState;}
		}

		/// <summary>
		/// Until Set runs, and after Cancel, this holds the values the constructor loaded,
		/// unchanged.
		/// </summary>
		public OwnDetails Data
		{
			get{ return m_DetailsData; }
		}

		public frmOwnDetails(OwnDetails detailsData)
		{
			InitializeComponent();
			// Must run after InitializeComponent, because the controls it fills must exist. Must
			// run before InitializeControls, which reads every field of m_DetailsData.
			m_DetailsData.clone(detailsData);
			InitializeControls();
			// Runs last so the localized captions overwrite the designer texts.
			InitializeControlNames();
		}

		private void InitializeControls()
		{
			txtName.Text = m_DetailsData.name;
			txtAddress.Text = m_DetailsData.addr;
			txtSubURL.Text = m_DetailsData.suburl;
			txtPostCode.Text = m_DetailsData.postcode;
			txtCity.Text = m_DetailsData.city;
			txtState.Text = m_DetailsData.state;
			txtCountry.Text = m_DetailsData.country;
			txtTelephone.Text = m_DetailsData.telephone;
			txtCe.Text = m_DetailsData.ce;
			txtFax.Text = m_DetailsData.fax;
			txtEMail.Text = m_DetailsData.email;

			chkName.Checked = m_DetailsData.name_show;
			chkAddr.Checked = m_DetailsData.addr_show;
			chkSubUrl.Checked = m_DetailsData.suburl_show;
			chkPostCode.Checked = m_DetailsData.postcode_show;
			chkCity.Checked = m_DetailsData.city_show;
			chkState.Checked = m_DetailsData.state_show;
			chkCountry.Checked = m_DetailsData.country_show;
			chkTelephone.Checked = m_DetailsData.telephone_show;
			chkCe.Checked = m_DetailsData.ce_show;
			chkFax.Checked = m_DetailsData.fax_show;
			chkEMail.Checked = m_DetailsData.email_show;

			// A alsatroLogo of 0 means abridged and 1 means full. Any other value leaves both
			// radios unchecked and no preview shown.
			if ( m_DetailsData.alsatroLogo == 0 ) {
				rdbAbridged.Checked = true;
				// Setting Checked from code does not raise Click, so the handler is called
				// directly to load the preview. It ignores its sender and args, so nulls are fine.
				rdbAbridged_OnClick(null,null);
			}
			else if ( m_DetailsData.alsatroLogo == 1 ) {
				rdbFull.Checked = true;
				rdbFull_OnClick(null,null);
			}
			
			chkShow.Checked = m_DetailsData.userLogoShow;
			// CheckedChanged fires only when the value changes, and the box starts unchecked. A
			// false flag would therefore never raise it, so the direct call makes the enabled
			// state match in both cases.
			chkShow_OnCheckedChanged(null,null);
			txtFilePath.Text = m_DetailsData.userLogoFile;
			// Runs even when the show flag is false. An empty or unreadable path throws inside
			// SetUserLogo and is only logged, leaving the preview empty.
			SetUserLogo(txtFilePath.Text);

			chkLandscape.Checked = m_DetailsData.landscape;
			chkMonochrome.Checked = m_DetailsData.monochrome;
			chkGFT.Checked = m_DetailsData.separateGFT;
		}

		private void InitializeControlNames() {
			// If an exception is thrown, the remaining captions are skipped while those already
			// set keep their new text. The form still opens after the message.
			try {
				Main.SetDialogFont(this,Main.g_CurrentFontName);
				this.Text = Main.ResManager.GetString("OWNDETAILS_TITLE");
				grbDetails.Text = Main.ResManager.GetString("OWNDETAILS_DETAILS");
				chkName.Text = Main.ResManager.GetString("OWNDETAILS_NAME");
				chkAddr.Text = Main.ResManager.GetString("OWNDETAILS_ADDR");
				chkSubUrl.Text = Main.ResManager.GetString("OWNDETAILS_SUBURL");
				chkPostCode.Text = Main.ResManager.GetString("OWNDETAILS_POSTCODE");
				chkCity.Text = Main.ResManager.GetString("OWNDETAILS_CITY");
				chkState.Text = Main.ResManager.GetString("OWNDETAILS_STATE");
				chkCountry.Text = Main.ResManager.GetString("OWNDETAILS_COUNTRY");
				chkTelephone.Text = Main.ResManager.GetString("OWNDETAILS_TELEPHONE");
				chkCe.Text = Main.ResManager.GetString("OWNDETAILS_CE");
				chkFax.Text = Main.ResManager.GetString("OWNDETAILS_FAX");
				chkEMail.Text = Main.ResManager.GetString("OWNDETAILS_EMAIL");
				grbUserLogo.Text = Main.ResManager.GetString("OWNDETAILS_USERLOGO");
				chkShow.Text =  Main.ResManager.GetString("OWNDETAILS_USERLOGO_SHOW");
				lblFilePath.Text = Main.ResManager.GetString("OWNDETAILS_USERLOGO_FILEPATH");
				btnClear.Text = Main.ResManager.GetString("BUTTON_DELETE");
				btnSet.Text = Main.ResManager.GetString("BUTTON_SAVE");
				btnCancel.Text = Main.ResManager.GetString("BUTTON_CANCEL");
				rdbFull.Text = Main.ResManager.GetString("ALSATROLOGO_FULL");
				rdbAbridged.Text = Main.ResManager.GetString("ALSATROLOGO_ABRIDGED");
				grbPrintStates.Text = Main.ResManager.GetString("OWNDETAILS_PRINTSTATE");
				chkLandscape.Text = Main.ResManager.GetString("OWNDETAILS_LANDSCAPE");
				chkMonochrome.Text = Main.ResManager.GetString("OWNDETAILS_MONOCHROME");
				chkGFT.Text = Main.ResManager.GetString("OWNDETAILS_GFT");
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Copies each control back as it stands. Text is stored raw, with no trimming or
		/// validation.
		/// </summary>
		private void btnSet_OnClick(object sender, System.EventArgs e)
		{
			// Set our state to saved.
			m_bSavedState = true;

			// Set the data.
			m_DetailsData.name = txtName.Text;
			m_DetailsData.addr = txtAddress.Text;
			m_DetailsData.suburl = txtSubURL.Text;
			m_DetailsData.postcode = txtPostCode.Text;
			m_DetailsData.city = txtCity.Text;
			m_DetailsData.state = txtState.Text;
			m_DetailsData.country = txtCountry.Text;
			m_DetailsData.telephone = txtTelephone.Text;
			m_DetailsData.ce = txtCe.Text;
			m_DetailsData.fax = txtFax.Text;
			m_DetailsData.email = txtEMail.Text;

			m_DetailsData.name_show = chkName.Checked;
			m_DetailsData.addr_show = chkAddr.Checked;
			m_DetailsData.suburl_show = chkSubUrl.Checked;
			m_DetailsData.postcode_show = chkPostCode.Checked;
			m_DetailsData.city_show = chkCity.Checked;
			m_DetailsData.state_show = chkState.Checked;
			m_DetailsData.country_show = chkCountry.Checked;
			m_DetailsData.telephone_show = chkTelephone.Checked;
			m_DetailsData.ce_show = chkCe.Checked;
			m_DetailsData.fax_show = chkFax.Checked;
			m_DetailsData.email_show = chkEMail.Checked;

			// If neither radio is checked, alsatroLogo keeps its loaded value.
			if ( rdbAbridged.Checked == true ) {
				m_DetailsData.alsatroLogo = 0;
			}
			else if ( rdbFull.Checked == true ) {
				m_DetailsData.alsatroLogo = 1;
			}

			m_DetailsData.userLogoShow = chkShow.Checked;
			// Stored even when Show is unchecked or the file failed to load.
			m_DetailsData.userLogoFile = txtFilePath.Text;

			m_DetailsData.landscape = chkLandscape.Checked;
			m_DetailsData.monochrome = chkMonochrome.Checked;
			m_DetailsData.separateGFT = chkGFT.Checked;

			// Close the form.
			Close();
		}

		private void btnCancel_OnClick(object sender, System.EventArgs e)
		{
			// Written explicitly so a later Cancel overrides an earlier Set in the same form's
			// lifetime.
			m_bSavedState = false;
			Close();
		}

		private void rdbAbridged_OnClick(object sender, System.EventArgs e)
		{
			try {
				// The path is relative, so it resolves against the current working directory. If
				// the load throws, ShowImage is never reached and the previous preview stays.
				ShowImage(picAlsatroLogo, System.Drawing.Image.FromFile(System.IO.Path.Combine("Resource", "logo-ab.bmp")));
			}
			catch (Exception ex)
			{
                LogUtils.Error(ex);
			}
		}

		private void rdbFull_OnClick(object sender, System.EventArgs e)
		{
			try {
				// Same as the abridged case: a failed load is logged and the old preview is kept.
				ShowImage(picAlsatroLogo, System.Drawing.Image.FromFile(System.IO.Path.Combine("Resource", "logo-full.bmp")));
			}
			catch (Exception ex)
			{
                LogUtils.Error(ex);
			}
		}

		private void btnBrowse_OnClick(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();

			// An empty InitialDirectory leaves the starting folder to the dialog.
			openFileDialog.InitialDirectory = @"";
			openFileDialog.Filter = "Bitmap Files (*.bmp)|*.bmp" +
				"|Jpeg Files (*.jpg)|*.jpg" +
				"|Jpeg Files (*.jpeg)|*.jpeg" +
				"|Metafiles (*.wmf)|*.wmf" +
				"|Enhanced Metafiles (*.emf)|*.emf" +
				"|Icons (*.ico)|*.ico";
			// FilterIndex is 1-based, so 1 selects the Bitmap entry, the first in the filter
			// string.
			openFileDialog.FilterIndex = 1 ;
			openFileDialog.Multiselect = false;
			// Puts the current directory back after the dialog closes. The relative Resource paths
			// used by the logo handlers depend on that directory.
			openFileDialog.RestoreDirectory = true;

			if(openFileDialog.ShowDialog() == DialogResult.OK) {
				// With Multiselect false, FileNames holds exactly the one chosen file.
				txtFilePath.Text = openFileDialog.FileNames[0];
				// A file that opens but is not a valid image makes FromFile throw. The text box
				// then shows the new path while the old preview remains.
				SetUserLogo(txtFilePath.Text);
			}
		}

		private void SetUserLogo(string strFilePath)
		{
			try {
				// Image.FromFile keeps the file open while the image exists; ShowImage lets the
				// replaced one go.
				ShowImage(picUserLogo, System.Drawing.Image.FromFile(strFilePath));
			}
			catch (Exception ex)
			{
                LogUtils.Error(ex);
			}
		}

		private void btnClear_OnClick(object sender, System.EventArgs e)
		{
			// After this, Set stores an empty file name for the user logo.
			txtFilePath.Text = "";
			ShowImage(picUserLogo, null);
		}

		/// <summary>
		/// Shows image in box and disposes the image it replaces, which frees its file.
		/// </summary>
		private static void ShowImage(PictureBox box, System.Drawing.Image image)
		{
			// The old image is read before the swap and disposed only after the box no longer
			// refers to it. Disposing first would leave the box painting a disposed image.
			System.Drawing.Image old = box.Image;
			box.Image = image;
			if (old != null)
				old.Dispose();
		}

		/// <summary>
		/// Only the path box and its two buttons follow the Show state. picUserLogo keeps whatever
		/// preview it already has.
		/// </summary>
		private void chkShow_OnCheckedChanged(object sender, System.EventArgs e)
		{
			if (chkShow.Checked == true) {
				btnClear.Enabled = true;
				txtFilePath.Enabled = true;
				btnBrowse.Enabled = true;
			}
			else {
				btnClear.Enabled = false;
				txtFilePath.Enabled = false;
				btnBrowse.Enabled = false;
			}
		}
	}
}
