/*
 * Runs the main translator window: a mode list, input and output rich text boxes, file buttons,
 * logo buttons and a status label. Translating maps the selected list index to a Language value,
 * passes the input text to TranslationService.Translate, and shows the result with a coloured
 * status. The selected index is kept in iTranslator.ini in the current directory. It is read once
 * after InitializeComponent and written on every selection change. Input comes from a text file
 * via dialog or drag-drop, and output can be saved to a text file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Text;
using TestNameSpace;

namespace MyFormProject
{
/// <summary>
/// Summary description for MainForm.
/// </summary>
public class MainForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.GroupBox groupBox;
	private System.Windows.Forms.ToolTip toolTip_input_field;
	private System.Windows.Forms.OpenFileDialog openFileDialog;
	private System.Windows.Forms.MenuItem menuItem7;
	private System.Windows.Forms.ToolTip toolTip_translate;
	private System.Windows.Forms.ComboBox comboBox;
	private System.Windows.Forms.Label label_input;
	private System.Windows.Forms.Button button_translate;
	private System.Windows.Forms.Button button_logo2;
	private System.Windows.Forms.Button button_logo1;
	private System.Windows.Forms.Button button_input;
	private System.Windows.Forms.Label label_status;
	private System.Windows.Forms.MenuItem menuItem3;
	private System.Windows.Forms.MenuItem menuItem2;
	private System.Windows.Forms.MenuItem menuItem;
	private System.Windows.Forms.MainMenu mainMenu;
	private System.Windows.Forms.MenuItem menuItem6;
	private System.Windows.Forms.MenuItem menuItem4;
	private System.Windows.Forms.ToolTip toolTip_mode;
	private System.Windows.Forms.Label label_output;
	private System.Windows.Forms.ToolTip toolTip_logo1;
	private System.Windows.Forms.ToolTip toolTip_output;
	private System.Windows.Forms.ToolTip toolTip_input;
	public System.Windows.Forms.RichTextBox textBox_input;
	private System.Windows.Forms.SaveFileDialog saveFileDialog;
	private System.Windows.Forms.ToolTip toolTip_logo2;
	private System.Windows.Forms.Button button_output;
	private System.Windows.Forms.MenuItem menuItem11;
	private System.Windows.Forms.RichTextBox textBox_output;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ToolTip toolTip_output_field;

	// These declarations are for ENV Files
	[DllImport("kernel32.dll")]
	private static extern uint GetPrivateProfileString(
		string lpApplicationName, string lpEntryName, string lpDefault,
		StringBuilder lpReturnedString, uint nSize, string lpFileName);
	[DllImport("kernel32.dll")]
	private static extern uint WritePrivateProfileString(
		string lpApplicationName, string lpEntryName, string lpEntryString, string lpFileName);

	/// <summary>
	/// Default Constructor
	/// </summary>
	public MainForm()
	{
		InitializeComponent();

		//---------------------------------------------------
		// MainForm Initialize...
		//---------------------------------------------------
		InitApl();
	}

	private void InitApl()
	{
		// Its 256-character capacity is also passed as the buffer size, so a longer ini value is
		// cut off.
		StringBuilder iniLangMode_GetBuffer = new StringBuilder(256);

		try
		{
			// Reads key LANGMODE of section ENVIRONMENT, and the buffer receives "Nothing" when
			// the file or key is missing.
			GetPrivateProfileString( "ENVIRONMENT", "LANGMODE", "Nothing", iniLangMode_GetBuffer, (uint)iniLangMode_GetBuffer.Capacity, 
				Directory.GetCurrentDirectory() + "\\" + "iTranslator.ini" );
			// Bad values end up in the catch: "Nothing" makes int.Parse throw, and a number such
			// as 25 makes the SelectedIndex setter throw because the list has 19 items. The change
			// handler is already wired, so this assignment raises ComboBoxSelectedIndexChanged,
			// which writes the index straight back to the file.
			comboBox.SelectedIndex=int.Parse(iniLangMode_GetBuffer.ToString());
		}
		catch(Exception)
		{
			// Index 4 maps to English2Japanese in Button_translateClick, and the change event then
			// stores 4 in the file.
			comboBox.SelectedIndex=4;	// not into EnvFiles!
		}
	}

	/// <summary>
	/// Event Handler (Sub Procedure of button_translate)
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void Button_translateClick(object sender, System.EventArgs e)
	{
		Language language;
		TranslationService service = new TranslationService();
		// Cases follow the order of the comboBox items, so inserting an item means renumbering
		// every case after it.
		switch(comboBox.SelectedIndex)
		{
			// English to...
			case 0: // eng2chn
			language = Language.English2Chinese;
			break;

			case 1: // eng2fre
			language = Language.English2French;
			break;

			case 2: // eng2ger
			language = Language.English2German;
			break;

			case 3: // eng2ital
			language = Language.English2Italian;
			break;

			case 4: // eng2jpn
			language = Language.English2Japanese;
			break;

			case 5: // eng2kor
			language = Language.English2Korean;
			break;

			case 6: // eng2por
			language = Language.English2Portuguese;
			break;

			case 7: // eng2spa
			language = Language.English2Spanish;
			break;

			// ... to English
			case 8: // chn2eng
			language = Language.Chinese2English;
			break;

			case 9: // fre2eng
			language = Language.French2English;
			break;

			case 10: // fre2ger
			language = Language.French2German;
			break;

			case 11: // ger2eng
			language = Language.German2English;
			break;

			case 12: // ger2fre
			language = Language.German2French;
			break;

			case 13: // ital2eng
			language = Language.Italian2English;
			break;

			case 14: // jpn2eng
			language = Language.Japanese2English;
			break;

			case 15: // kor2eng
			language = Language.Korean2English;
			break;

			case 16: // por2eng
			language = Language.Portuguese2English;
			break;

			case 17: // rus2eng
			language = Language.Russian2English;
			break;

			case 18: // spa2eng
			language = Language.Spanish2English;
			break;

			// Any index outside 0 to 18, such as -1 with nothing selected, translates English to
			// French.
			default:
			language = Language.English2French;
			break;
		}

		try
		{
			this.label_status.Text = "";
			// If Translate throws, the assignment never happens and the output keeps its old text;
			// every exception type gets the same status.
			this.textBox_output.Text = service.Translate(language, this.textBox_input.Text);
		}
		catch(Exception)
		{
			this.label_status.ForeColor = Color.Red;
			this.label_status.Text = "Service isn't available.";
			return;
		}
		this.label_status.ForeColor = Color.Lime;
		this.label_status.Text = "Service is available.";
	}


	/// <summary>
	/// Procedure of Initialize
	/// </summary>		
	private void InitializeComponent()
	{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.toolTip_output_field = new System.Windows.Forms.ToolTip(this.components);
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.toolTip_input = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip_output = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip_logo1 = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip_mode = new System.Windows.Forms.ToolTip(this.components);
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.toolTip_logo2 = new System.Windows.Forms.ToolTip(this.components);
			this.button_output = new System.Windows.Forms.Button();
			this.label_status = new System.Windows.Forms.Label();
			this.button_input = new System.Windows.Forms.Button();
			this.textBox_output = new System.Windows.Forms.RichTextBox();
			this.textBox_input = new System.Windows.Forms.RichTextBox();
			this.button_logo1 = new System.Windows.Forms.Button();
			this.button_logo2 = new System.Windows.Forms.Button();
			this.button_translate = new System.Windows.Forms.Button();
			this.label_input = new System.Windows.Forms.Label();
			this.comboBox = new System.Windows.Forms.ComboBox();
			this.toolTip_translate = new System.Windows.Forms.ToolTip(this.components);
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolTip_input_field = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.label_output = new System.Windows.Forms.Label();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox_output
			// 
			this.textBox_output.Location = new System.Drawing.Point(24, 288);
			this.textBox_output.Name = "textBox_output";
			this.textBox_output.Size = new System.Drawing.Size(368, 80);
			this.textBox_output.TabIndex = 3;
			this.textBox_output.Text = "";
			this.toolTip_output_field.SetToolTip(this.textBox_output, "翻訳された単語・文章の出力エリア");
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 3;
			this.menuItem11.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
			this.menuItem11.Text = "翻訳(&T)";
			this.menuItem11.Visible = false;
			this.menuItem11.Click += new System.EventHandler(this.MenuItem11Click);
			// 
			// button_output
			// 
			this.button_output.Location = new System.Drawing.Point(408, 320);
			this.button_output.Name = "button_output";
			this.button_output.Size = new System.Drawing.Size(80, 23);
			this.button_output.TabIndex = 12;
			this.button_output.Text = "出力(ファイル)";
			this.toolTip_output.SetToolTip(this.button_output, "翻訳結果を保存したいファイルの選択");
			this.button_output.Click += new System.EventHandler(this.Button_outputClick);
			// 
			// textBox_input
			// 
			this.textBox_input.AllowDrop = true;
			this.textBox_input.Location = new System.Drawing.Point(24, 144);
			this.textBox_input.Name = "textBox_input";
			this.textBox_input.Size = new System.Drawing.Size(368, 72);
			this.textBox_input.TabIndex = 2;
			this.textBox_input.Text = "";
			this.toolTip_input_field.SetToolTip(this.textBox_input, "翻訳したい単語・文章の入力エリア");
			this.textBox_input.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_inputDragDrop);
			this.textBox_input.DragEnter += new System.Windows.Forms.DragEventHandler(this.textBox_inputDragEnter);
			// 
			// label_output
			// 
			this.label_output.BackColor = System.Drawing.Color.HotPink;
			this.label_output.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label_output.ForeColor = System.Drawing.Color.White;
			this.label_output.Location = new System.Drawing.Point(24, 256);
			this.label_output.Name = "label_output";
			this.label_output.Size = new System.Drawing.Size(368, 23);
			this.label_output.TabIndex = 12;
			this.label_output.Text = "出力フィールド";
			this.label_output.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "終了(&Q)";
			this.menuItem4.Click += new System.EventHandler(this.MenuItem4Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.menuItem7});
			this.menuItem6.Text = "その他(&O)";
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem,
																					 this.menuItem6});
			// 
			// menuItem
			// 
			this.menuItem.Index = 0;
			this.menuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem2,
																					 this.menuItem3,
																					 this.menuItem4,
																					 this.menuItem11});
			this.menuItem.ShowShortcut = false;
			this.menuItem.Text = "ファイル(&F)";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "入力(&O)";
			this.menuItem2.Click += new System.EventHandler(this.MenuItem2Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "出力(&S)";
			this.menuItem3.Click += new System.EventHandler(this.MenuItem3Click);
			// 
			// label_status
			// 
			this.label_status.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label_status.Location = new System.Drawing.Point(24, 384);
			this.label_status.Name = "label_status";
			this.label_status.Size = new System.Drawing.Size(368, 23);
			this.label_status.TabIndex = 13;
			// 
			// button_input
			// 
			this.button_input.Location = new System.Drawing.Point(408, 168);
			this.button_input.Name = "button_input";
			this.button_input.Size = new System.Drawing.Size(80, 23);
			this.button_input.TabIndex = 11;
			this.button_input.Text = "入力(ファイル)";
			this.toolTip_input.SetToolTip(this.button_input, "翻訳したいファイルの選択");
			this.button_input.Click += new System.EventHandler(this.Button_inputClick);
			// 
			// button_logo1
			// 
			this.button_logo1.Image = ((System.Drawing.Image)(resources.GetObject("button_logo1.Image")));
			this.button_logo1.Location = new System.Drawing.Point(192, 16);
			this.button_logo1.Name = "button_logo1";
			this.button_logo1.Size = new System.Drawing.Size(120, 40);
			this.button_logo1.TabIndex = 21;
			this.toolTip_logo1.SetToolTip(this.button_logo1, "「alvoto.example」に移動");
			this.button_logo1.Click += new System.EventHandler(this.Button_logo1Click);
			// 
			// button_logo2
			// 
			this.button_logo2.Image = ((System.Drawing.Image)(resources.GetObject("button_logo2.Image")));
			this.button_logo2.Location = new System.Drawing.Point(328, 16);
			this.button_logo2.Name = "button_logo2";
			this.button_logo2.Size = new System.Drawing.Size(120, 40);
			this.button_logo2.TabIndex = 22;
			this.toolTip_logo2.SetToolTip(this.button_logo2, "「Author Site」に移動");
			this.button_logo2.Click += new System.EventHandler(this.Button_logo2Click);
			// 
			// button_translate
			// 
			this.button_translate.Location = new System.Drawing.Point(136, 224);
			this.button_translate.Name = "button_translate";
			this.button_translate.Size = new System.Drawing.Size(128, 23);
			this.button_translate.TabIndex = 4;
			this.button_translate.Text = "翻訳(Ctrl+T)";
			this.toolTip_translate.SetToolTip(this.button_translate, "翻訳の実行");
			this.button_translate.Click += new System.EventHandler(this.Button_translateClick);
			// 
			// label_input
			// 
			this.label_input.BackColor = System.Drawing.Color.Navy;
			this.label_input.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label_input.ForeColor = System.Drawing.Color.White;
			this.label_input.Location = new System.Drawing.Point(24, 112);
			this.label_input.Name = "label_input";
			this.label_input.Size = new System.Drawing.Size(368, 23);
			this.label_input.TabIndex = 1;
			this.label_input.Text = "入力フィールド";
			this.label_input.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comboBox
			// 
			this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox.Items.AddRange(new object[] {
														  "英語→中国語",
														  "英語→フランス語 ",
														  "英語→ドイツ語",
														  "英語→イタリア語",
														  "英語→日本語",
														  "英語→韓国語",
														  "英語→ポルトガル語 ",
														  "英語→スペイン語",
														  "中国語→英語",
														  "フランス語→英語",
														  "フランス語→ドイツ語 ",
														  "ドイツ語→英語",
														  "ドイツ語→フランス語",
														  "イタリア語→英語",
														  "日本語→英語",
														  "韓国語→英語 ",
														  "ポルトガル語→英語",
														  "ロシア語→英語",
														  "スペイン語→英語"});
			this.comboBox.Location = new System.Drawing.Point(16, 24);
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new System.Drawing.Size(152, 20);
			this.comboBox.TabIndex = 1;
			this.toolTip_mode.SetToolTip(this.comboBox, "翻訳モードの選択");
			this.comboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 0;
			this.menuItem7.Text = "バージョン情報(&V)";
			this.menuItem7.Click += new System.EventHandler(this.MenuItem7Click);
			// 
			// groupBox
			// 
			this.groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.comboBox,
																				   this.button_logo1,
																				   this.button_logo2});
			this.groupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox.Location = new System.Drawing.Point(24, 40);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(464, 64);
			this.groupBox.TabIndex = 14;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "言語";
			// 
			// MainForm
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.Color.LightGray;
			this.ClientSize = new System.Drawing.Size(506, 415);
			this.Controls.Add(this.textBox_output);
			this.Controls.Add(this.textBox_input);
			this.Controls.Add(this.button_output);
			this.Controls.Add(this.button_input);
			this.Controls.Add(this.label_status);
			this.Controls.Add(this.label_output);
			this.Controls.Add(this.button_translate);
			this.Controls.Add(this.label_input);
			this.Controls.Add(this.groupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Opacity = 0.99;
			this.Text = "iTranslator for .NET";
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

	}


	/// <summary>
	/// WinForms dialogs and drag-and-drop need a single-threaded apartment on the UI thread.
	/// </summary>
	[STAThread]
		public static void Main(string[] args)
	{
		Application.Run(new MainForm());
	}

	private void ComboBoxSelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Clearing output and status keeps a result from the previous mode from standing next to
		// the new selection.
		this.textBox_output.Text = "";
		this.label_status.Text = "";

		// Stores the numeric index that InitApl parses back at the next start, in the directory
		// that is current at the time of the change.
		WritePrivateProfileString("ENVIRONMENT", "LANGMODE", comboBox.SelectedIndex.ToString(), 
			Directory.GetCurrentDirectory() + "\\" + "iTranslator.ini");
	}

	private void Button_inputClick(object sender, System.EventArgs e)
	{
		this.openFileDialog.DefaultExt = "txt";
		this.openFileDialog.Filter = "テキスト(*.txt)|*.txt|全てのファイル(*.*)|*.*";
		// The dialog must not move the current directory, where iTranslator.ini is kept.
		this.openFileDialog.RestoreDirectory = true;
		if(this.openFileDialog.ShowDialog() == DialogResult.OK)
		{
			// The old translation no longer matches once new input is loaded.
			this.textBox_output.Text = "";
			try
			{
				// PlainText reads the file as text rather than as RTF and replaces the whole
				// input.
				this.textBox_input.LoadFile(this.openFileDialog.FileName, RichTextBoxStreamType.PlainText);
			}
			catch(Exception SystemExp)
			{
				MessageBox.Show(SystemExp.Message);
			}
		}
	}

	private void Button_outputClick(object sender, System.EventArgs e)
	{
		this.saveFileDialog.DefaultExt = "txt";
		this.saveFileDialog.Filter = "テキスト(*.txt)|*.txt|全てのファイル(*.*)|*.*";
		// As with the open dialog, the ini path depends on the current directory staying
		// unchanged.
		this.saveFileDialog.RestoreDirectory = true;
		if(this.saveFileDialog.ShowDialog() == DialogResult.OK)
		{
			try
			{
				// Writes the output box as plain text, without RTF formatting.
				this.textBox_output.SaveFile(this.saveFileDialog.FileName, RichTextBoxStreamType.PlainText);
			}
			catch(Exception SystemExp)
			{
				MessageBox.Show(SystemExp.Message);
			}
		}
	}

	private void Button_logo1Click(object sender, System.EventArgs e)
	{
		try
		{
			Process.Start("http://www.alvoto.example/");
		}
		catch     (System.ComponentModel.Win32Exception CompenExp)
		{
			// Only a Win32Exception with this error code shows its message; any other
			// Win32Exception is swallowed silently.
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
	}

	private void MenuItem2Click(object sender, System.EventArgs e)
	{
		// Delegates to the button handler so that the menu and the button behave the same.
		this.Button_inputClick(sender, e);
	}

	private void MenuItem3Click(object sender, System.EventArgs e)
	{
		this.Button_outputClick(sender, e);
	}

	private void MenuItem4Click(object sender, System.EventArgs e)
	{
		Application.Exit();
	}

	private void MenuItem7Click(object sender, System.EventArgs e)
	{
		VersionForm ver = new VersionForm();
		ver.ShowDialog(this);
		// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
		// after the dialog returns.
		ver.Dispose();
	}

	private void MenuItem9Click(object sender, System.EventArgs e)
	{
		MainForm main = new MainForm();
		main.ShowDialog(this);
	}

	private void textBox_inputDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
	{
		textBox_input.Text ="";
		// FileDrop data is an array of paths; only the first file is loaded, and the rest are
		// ignored.
		string[] files = (string[]) e.Data.GetData(DataFormats.FileDrop,false);
		this.textBox_output.Text = "";
		try
		{
			this.textBox_input.LoadFile(files[0], RichTextBoxStreamType.PlainText);
		}
		catch(Exception SystemExp)
		{
			MessageBox.Show(SystemExp.Message);
		}
	}

	private void textBox_inputDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
	{
		// Only file drops get an effect other than None, so only they raise DragDrop and reach
		// textBox_inputDragDrop.
		if (e.Data.GetDataPresent(DataFormats.FileDrop))
			e.Effect = DragDropEffects.All;
		else
			e.Effect = DragDropEffects.None;
	}

	private void MenuItem11Click(object sender, System.EventArgs e)
	{
		// The menu item, which carries the Ctrl+T shortcut, runs the same handler as the translate
		// button.
		this.Button_translateClick(sender, e);
	}
}
}
