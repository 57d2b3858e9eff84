/*
 * Tests MainForm and VersionForm without user input: private fields are read by reflection, and
 * protected On* methods are invoked to raise clicks, drops and drag entries. The constructor moves
 * the process's current directory into a new temporary folder, so iTranslator.ini starts absent
 * for each test, and Dispose moves back and deletes that folder. Translation tests start
 * TranslationServer on the URL from the program's own config, so the form's client and the
 * listener agree. Parallel runs are disabled because the current directory is shared by the whole
 * process.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MyFormProject;
using Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iTranslator.Tests
{
/// <summary>
/// Each test runs the forms in a new, empty current directory, where MainForm keeps iTranslator.ini.
/// </summary>
public class FormTests : IDisposable
{
	/// <summary>
	/// Captured at construction, before the constructor changes directory, so Dispose can return to
	/// it.
	/// </summary>
	private readonly string home = Directory.GetCurrentDirectory();
	private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	public FormTests()
	{
		Directory.CreateDirectory(folder);
		Directory.SetCurrentDirectory(folder);
	}

	public void Dispose()
	{
		Directory.SetCurrentDirectory(home);
		Directory.Delete(folder, true);
	}

	private static T Get<T>(Form form, string name)
	{
		// GetField returns null for an unknown name, so a misspelled field fails here with a
		// NullReferenceException.
		return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
	}

	private static void Raise(Control control, string handler, EventArgs args)
	{
		// Calling OnClick, OnDragDrop or OnDragEnter raises the matching event, so the form's own
		// handlers run as for a real user action.
		control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] {args});
	}

	/// <summary>
	/// Runs the action and closes the modal message box that it shows; tells whether one was shown.
	/// </summary>
	private static bool ClosesMessageBox(Action action)
	{
		bool shown = false;
		// A Windows Forms timer ticks on the message loop, which a modal message box pumps while
		// it is open. The tick closes the first modal form it finds, and the flag records that one
		// was seen.
		using (Timer timer = new Timer())
		{
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open.Modal)
					{
						shown = true;
						open.Close();
						return;
					}
				}
			};
			timer.Start();
			action();
		}
		return shown;
	}

	[Fact]
	public void StartsAtEnglishToJapaneseWithoutIniAndSavesIt()
	{
		ComboBox comboBox = Get<ComboBox>(new MainForm(), "comboBox");

		// 19 matches the members of Language, and index 4 is English2Japanese.
		Assert.Equal(19, comboBox.Items.Count);
		Assert.Equal(4, comboBox.SelectedIndex);
		// Even with no ini present, the form writes one holding the default index.
		Assert.Equal(new[] {"[ENVIRONMENT]", "LANGMODE=4"}, File.ReadAllLines("iTranslator.ini"));
	}

	[Fact]
	public void ChosenPairComesBackAtNextStart()
	{
		Get<ComboBox>(new MainForm(), "comboBox").SelectedIndex = 10;

		// The second form reads back the index the first one saved.
		Assert.Equal(10, Get<ComboBox>(new MainForm(), "comboBox").SelectedIndex);
	}

	[Theory]
	[InlineData("abc")]
	[InlineData("19")]
	public void UnusableLangModeGivesEnglishToJapanese(string langMode)
	{
		// "abc" isn't a number, and 19 is one past the last index, 18.
		File.WriteAllText("iTranslator.ini", "[ENVIRONMENT]\nLANGMODE=" + langMode + "\n");

		Assert.Equal(4, Get<ComboBox>(new MainForm(), "comboBox").SelectedIndex);
	}

	[Fact]
	public void TranslatesWithTheChosenPairThroughButtonAndCtrlT()
	{
		MainForm form = new MainForm();
		ComboBox comboBox = Get<ComboBox>(form, "comboBox");
		RichTextBox output = Get<RichTextBox>(form, "textBox_output");
		Label status = Get<Label>(form, "label_status");

		// Disposing the listener closes it, which makes its GetContext throw and ends the accept
		// thread.
		using (TranslationServer.Start(ConfigurationManager.OpenExeConfiguration(
			typeof(MainForm).Assembly.Location).AppSettings.Settings["TranslationService"].Value))
		{
			comboBox.SelectedIndex = 1;	// 英語→フランス語
			form.textBox_input.Text = "Hello my friend";
			Raise(Get<Button>(form, "button_translate"), "OnClick", EventArgs.Empty);
			// Words are matched case-insensitively; "my" has no glossary row, so it stays
			// unchanged.
			Assert.Equal("bonjour my ami", output.Text);
			Assert.Equal("Service is available.", status.Text);
			Assert.Equal(Color.Lime, status.ForeColor);

			comboBox.SelectedIndex = 10;	// フランス語→ドイツ語
			form.textBox_input.Text = "bonjour chat";
			Get<MenuItem>(form, "menuItem11").PerformClick();
			Assert.Equal("hallo Katze", output.Text);
			Assert.Equal("Service is available.", status.Text);
		}
	}

	[Fact]
	public void ReportsServiceUnavailableWhenNothingListens()
	{
		MainForm form = new MainForm();
		RichTextBox output = Get<RichTextBox>(form, "textBox_output");
		Label status = Get<Label>(form, "label_status");
		form.textBox_input.Text = "hello";
		output.Text = "earlier";

		// Nothing listens on the configured URL, so the service call fails.
		Raise(Get<Button>(form, "button_translate"), "OnClick", EventArgs.Empty);

		Assert.Equal("Service isn't available.", status.Text);
		Assert.Equal(Color.Red, status.ForeColor);
		// A failed call leaves the earlier output in place.
		Assert.Equal("earlier", output.Text);
	}

	[Fact]
	public void DroppedFileLoadsTheFirstFileAndClearsTheOutput()
	{
		MainForm form = new MainForm();
		Get<RichTextBox>(form, "textBox_output").Text = "earlier";
		File.WriteAllText("first.txt", "hello\nこんにちは");
		File.WriteAllText("second.txt", "second");
		string[] files = {Path.GetFullPath("first.txt"), Path.GetFullPath("second.txt")};

		Raise(form.textBox_input, "OnDragDrop", new DragEventArgs(
			new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.None));

		// Only the first of the two dropped files is loaded.
		Assert.Equal("hello\nこんにちは", form.textBox_input.Text);
		Assert.Equal("", Get<RichTextBox>(form, "textBox_output").Text);

		// A dropped folder can't be loaded: the program says so and goes on.
		Assert.True(ClosesMessageBox(() => Raise(form.textBox_input, "OnDragDrop", new DragEventArgs(
			new DataObject(DataFormats.FileDrop, new[] {folder}), 0, 0, 0, DragDropEffects.All, DragDropEffects.None))));
		// The error from the folder drop is reported in a message box and doesn't close the form.
		Assert.False(form.IsDisposed);
	}

	[Fact]
	public void DragEnterAcceptsFilesAndRefusesText()
	{
		MainForm form = new MainForm();
		DragEventArgs file = new DragEventArgs(
			new DataObject(DataFormats.FileDrop, new[] {"a.txt"}), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
		DragEventArgs text = new DragEventArgs(
			new DataObject(DataFormats.Text, "a"), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);

		Raise(form.textBox_input, "OnDragEnter", file);
		Raise(form.textBox_input, "OnDragEnter", text);

		Assert.Equal(DragDropEffects.All, file.Effect);
		Assert.Equal(DragDropEffects.None, text.Effect);
	}

	[Fact]
	public void VersionDialogShowsBothLogosAndOkClosesIt()
	{
		// VersionForm is fetched by name from MainForm's assembly.
		Form version = (Form)Activator.CreateInstance(typeof(MainForm).Assembly.GetType("MyFormProject.VersionForm"));
		version.Show();

		Assert.Equal(new Size(120, 40), Get<Button>(version, "button_logo1").Image.Size);
		Assert.Equal(new Size(120, 40), Get<Button>(version, "button_logo2").Image.Size);
		Raise(Get<Button>(version, "button_confirm"), "OnClick", EventArgs.Empty);
		// A non-modal form that is closed is disposed, so this shows that the confirm button
		// closed it.
		Assert.True(version.IsDisposed);
	}
}
}
