/*
 * Shows a fixed-size modal dialog with the program name and version text, two image buttons that
 * open web pages, and an OK button that closes it. MainForm creates it from its menu, shows it
 * with ShowDialog, and disposes it afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
	
	namespace MyFormProject
	{
		/// <summary>
		/// Version Information Form
		/// </summary>
		internal class VersionForm : System.Windows.Forms.Form
		{
			private System.Windows.Forms.Button button_confirm;
			private System.Windows.Forms.Button button_logo2;
			private System.Windows.Forms.Button button_logo1;
			private System.Windows.Forms.Label label_version;
			private System.Windows.Forms.Label label;
			private System.Windows.Forms.FontDialog fontDialog;
			private System.Windows.Forms.GroupBox groupBox;

	// Default Constructor of VersionForm
			public VersionForm()
			{
				InitializeComponent();
			}


	/// <summary>
	/// Procedure of Initialize
	/// </summary>		
	private void InitializeComponent() 
	{
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MyFormProject.VersionForm));
		this.groupBox = new System.Windows.Forms.GroupBox();
		this.fontDialog = new System.Windows.Forms.FontDialog();
		this.label = new System.Windows.Forms.Label();
		this.label_version = new System.Windows.Forms.Label();
		this.button_logo1 = new System.Windows.Forms.Button();
		this.button_logo2 = new System.Windows.Forms.Button();
		this.button_confirm = new System.Windows.Forms.Button();
		this.groupBox.SuspendLayout();
		this.SuspendLayout();
		this.groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.button_logo1,
																				this.button_logo2});
		this.groupBox.Location = new System.Drawing.Point(16, 8);
		this.groupBox.Name = "groupBox";
		this.groupBox.Size = new System.Drawing.Size(280, 80);
		this.groupBox.TabIndex = 3;
		this.groupBox.TabStop = false;
		this.label.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		this.label.Location = new System.Drawing.Point(24, 128);
		this.label.Name = "label";
		this.label.Size = new System.Drawing.Size(264, 16);
		this.label.TabIndex = 4;
		this.label.Text = "iTranslator for .NET";
		this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.label_version.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.label_version.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
		this.label_version.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.label_version.Location = new System.Drawing.Point(16, 120);
		this.label_version.Name = "label_version";
		this.label_version.Size = new System.Drawing.Size(280, 88);
		this.label_version.TabIndex = 2;
		this.label_version.Text = "9ヶ国語対応翻訳ソフト\nver. 1.2.0\n1997-2004 (C) alvoto.example";
		this.label_version.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		this.button_logo1.Image = ((System.Drawing.Image)(resources.GetObject("button_logo1.Image")));
		this.button_logo1.Location = new System.Drawing.Point(16, 24);
		this.button_logo1.Name = "button_logo1";
		this.button_logo1.Size = new System.Drawing.Size(120, 40);
		this.button_logo1.TabIndex = 0;
		this.button_logo1.Click += new System.EventHandler(this.Button_logo1Click);
		this.button_logo2.Image = ((System.Drawing.Image)(resources.GetObject("button_logo2.Image")));
		this.button_logo2.Location = new System.Drawing.Point(144, 24);
		this.button_logo2.Name = "button_logo2";
		this.button_logo2.Size = new System.Drawing.Size(120, 40);
		this.button_logo2.TabIndex = 4;
		this.button_logo2.Click += new System.EventHandler(this.Button_logo2Click);
		this.button_confirm.Location = new System.Drawing.Point(120, 232);
		this.button_confirm.Name = "button_confirm";
		this.button_confirm.TabIndex = 0;
		this.button_confirm.Text = "OK";
		this.button_confirm.Click += new System.EventHandler(this.ButtonClick);
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
		this.ClientSize = new System.Drawing.Size(314, 266);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.label,
																	  this.label_version,
																	  this.button_confirm,
																	  this.groupBox});
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "VersionForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "バージョン情報";
		this.groupBox.ResumeLayout(false);
		this.ResumeLayout(false);
	}

			/// <summary>
			/// Link Button_logo1Click
			/// </summary>		
			/// <param name="sender"></param>
			/// <param name="e"></param>
			private void Button_logo1Click(object sender, System.EventArgs e)
			{
				try
				{
					// Starting a URL opens it with the shell's default handler.
					Process.Start("http://www.alvoto.example/");
				}
				catch     (System.ComponentModel.Win32Exception CompenExp)
				{
					// Only this error code shows a message, and other Win32Exceptions are ignored.
					if    (CompenExp.ErrorCode == -2147467259)
					{
						MessageBox.Show(CompenExp.Message);
					}
				}
				catch(Exception SystemExp)
				{
					MessageBox.Show(SystemExp.Message);
				}
			}


			/// <summary>
			/// Button Close Process
			/// </summary>		
			/// <param name="sender"></param>
			/// <param name="e"></param>
			private void ButtonClick(object sender, System.EventArgs e)
			{
				// Closing ends the modal ShowDialog call in MainForm, which then disposes the
				// form.
				Close();
			}

			/// <summary>
			/// Link Button_logo2Click
			/// </summary>
			/// <param name="sender"></param>
			/// <param name="e"></param>
			private void Button_logo2Click(object sender, System.EventArgs e)
			{
				try
				{
					Process.Start("http://author-site.example/");
				}
			
				catch(System.ComponentModel.Win32Exception CompenExp)
				{
					if(CompenExp.ErrorCode == -2147467259)
					{
						MessageBox.Show(CompenExp.Message);
					}
				}

				catch(Exception SystemExp)
				{
					MessageBox.Show(SystemExp.Message);
				}
			}//private void Button_logo2Click(object sender, System.EventArgs e)
			

		}//Class VersionForm
	}//namespace MyFormProject
