/*
 * Drives a MainForm through its controls and public methods, then checks the shared
 * MainFormUnit.objModel, the status labels and the log file. The constructor gives each test a
 * fresh form, shows it and pumps pending messages. Dispose clears Dirty before closing, so the
 * close does not stop on the save question that a dirty model raises. The model and the log are
 * static and shared, so the assembly attribute turns off parallel test runs. Answer must be called
 * before the step whose dialogs it answers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MainFormUnit.Tests
{
	/// <summary>
	/// The jobs, through a MainForm shown as the program shows it; each test closes its form.
	/// </summary>
	public class MainFormTests : IDisposable
	{
		internal MainForm objForm;

		public MainFormTests()
		{
			objForm = new MainForm();
			objForm.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			// The model is already null here once a test has closed the form, because closing
			// clears it.
			if (MainFormUnit.objModel != null)
			{
				MainFormUnit.objModel.Dirty = false;
			}
			objForm.Close();
			objForm.Dispose();
		}

		/// <summary>
		/// Returns 0 when no log exists yet; tests compare the size before and after a step to see
		/// that an entry was appended.
		/// </summary>
		internal static long LogLength()
		{
			FileInfo objInfo = new FileInfo(Valrirex_Laz_Utility.Valrirex_Laz_Utility.sLogFileName);
			return objInfo.Exists ? objInfo.Length : 0;
		}

		/// <summary>
		/// Answers the dialogs that the next step shows, one after another, by clicking the button
		/// with each text.
		/// </summary>
		internal static void Answer(params string[] asButtons)
		{
			// A Windows Forms timer ticks on the UI thread, so it still runs inside the modal loop
			// of the dialog that the next step opens.
			Timer objTimer = new Timer();
			int iNext = 0;
			objTimer.Interval = 500;
			// Each tick scans the direct child controls of every open form for a button showing
			// the next expected text. With ("Yes", "Cancel"), one tick clicks Yes and iNext
			// becomes 1; a later tick clicks Cancel and iNext becomes 2.
			objTimer.Tick += (sender, e) =>
			{
				foreach (Form objDialog in Application.OpenForms)
				{
					foreach (Control objControl in objDialog.Controls)
					{
						if (objControl is Button && objControl.Text == asButtons[iNext])
						{
							// Stopping before the click means no later tick reads asButtons past
							// its end.
							if (++iNext == asButtons.Length)
							{
								objTimer.Stop();
							}
							((Button)objControl).PerformClick();
							// Returning after one click gives each dialog a single answer per
							// tick.
							return;
						}
					}
				}
			};
			objTimer.Start();
		}

		/// <summary>
		/// A fresh form shows a new model's defaults, with the key '(new)' in the caption and no
		/// dirty mark.
		/// </summary>
		[Fact]
		public void StartShowsTheNewModel()
		{
			Assert.Equal("", objForm.SomeStringEdit.Text);
			Assert.Equal("0", objForm.SomeIntegerEdit.Text);
			Assert.False(objForm.SomeBooleanCheckBox.Checked);
			Assert.Equal(DateTime.Today, objForm.SomeDateEdit.Value.Date);
			Assert.Contains("'(new)'", objForm.Text);
			Assert.False(objForm.lblDirty.Visible);
			Assert.False(MainFormUnit.objModel.Dirty);
		}

		[Fact]
		public void EditingTheFieldsSetsTheModelAndShowsDirty()
		{
			// Each control edit is written straight into the model and turns on the dirty label.
			objForm.SomeStringEdit.Text = "abc";
			Assert.Equal("abc", MainFormUnit.objModel.SomeString);
			Assert.True(objForm.lblDirty.Visible);
			objForm.SomeIntegerEdit.Text = "42";
			objForm.SomeBooleanCheckBox.Checked = true;
			objForm.SomeDateEdit.Value = new DateTime(2020, 5, 6);
			Assert.Equal(42, MainFormUnit.objModel.SomeInteger);
			Assert.True(MainFormUnit.objModel.SomeBoolean);
			Assert.Equal(new DateTime(2020, 5, 6), MainFormUnit.objModel.SomeDateTime);

			// "4x" is not an integer, so the model keeps 42 and the failure is expected in the log
			// rather than as an exception.
			long iLength = LogLength();
			objForm.SomeIntegerEdit.Text = "4x";
			Assert.Equal(42, MainFormUnit.objModel.SomeInteger);
			Assert.True(LogLength() > iLength);
		}

		[Fact]
		public void EditRefreshRewritesTheFieldsAndClearsDirty()
		{
			// FSomeString is written past the setter, so no notification reaches the form; the
			// refresh button must push the model into the controls.
			MainFormUnit.objModel.FSomeString = "behind the form";
			MainFormUnit.objModel.Dirty = true;
			objForm.btnEditRefresh.PerformClick();
			Assert.Equal("behind the form", objForm.SomeStringEdit.Text);
			Assert.False(MainFormUnit.objModel.Dirty);
			Assert.Equal("Refresh done.", objForm.lblStatus.Text);

			// The properties item is expected only to put its own name in the status.
			objForm.mnuEditProperties.PerformClick();
			Assert.Equal("EditProperties", objForm.lblStatus.Text);
		}

		[Fact]
		public void APlaceholderCommandEndsDoneAndEnabled()
		{
			// The single tick at 1000 ms relies on the print command still running, and records
			// its in-progress state.
			Timer objTimer = new Timer();
			string sDuring = null;
			bool bShownDuring = false;
			objTimer.Interval = 1000;
			objTimer.Tick += (sender, e) => { objTimer.Stop(); sDuring = objForm.lblStatus.Text; bShownDuring = !objForm.mnuFilePrint.Enabled && !objForm.btnFilePrint.Enabled && objForm.prgProgress.Visible && objForm.lblAction.Image == objForm.mnuFilePrint.Image; };
			objTimer.Start();
			objForm.btnFilePrint.PerformClick();
			Assert.Equal("Print...", sDuring);
			Assert.True(bShownDuring);
			Assert.Equal("Print done.", objForm.lblStatus.Text);
			Assert.True(objForm.mnuFilePrint.Enabled && objForm.btnFilePrint.Enabled);
			Assert.False(objForm.prgProgress.Visible);
		}

		[Fact]
		public void FileNewKeepsAnUnsavedModelAndGivesAFreshOne()
		{
			SomeModel.TSomeModel objOld = MainFormUnit.objModel;
			objForm.SomeStringEdit.Text = "abc";
			// The first New meets a dirty model; "Yes" then "Cancel" answer its two dialogs, and
			// the same model is expected to remain.
			Answer("Yes", "Cancel");
			objForm.btnFileNew.PerformClick();
			Assert.Same(objOld, MainFormUnit.objModel);
			Assert.True(MainFormUnit.objModel.Dirty);
			Assert.Equal("New cancelled.", objForm.lblStatus.Text);

			// Once the model is clean, New asks nothing and swaps in a new empty model.
			MainFormUnit.objModel.Dirty = false;
			objForm.btnFileNew.PerformClick();
			Assert.NotSame(objOld, MainFormUnit.objModel);
			Assert.Equal("", objForm.SomeStringEdit.Text);
			Assert.Equal("New done.", objForm.lblStatus.Text);
		}

		[Fact]
		public void ClosingAsksOnADirtyModelAndFileExitClosesTheForm()
		{
			objForm.SomeStringEdit.Text = "abc";
			// Cancel on the close question keeps the form shown and the model alive.
			Answer("Cancel");
			objForm.Close();
			Assert.True(objForm.Visible);
			Assert.NotNull(MainFormUnit.objModel);

			MainFormUnit.objModel.Dirty = false;
			// Exit on a clean model closes the form and sets the shared model to null.
			objForm.mnuFileExit.PerformClick();
			Assert.True(objForm.IsDisposed || !objForm.Visible);
			Assert.Null(MainFormUnit.objModel);
		}

		[Fact]
		public void SaveThenOpenBringsTheModelBack()
		{
			// Deleting the file first keeps earlier runs from leaving sections in SomeIni.ini in
			// the working directory.
			File.Delete("SomeIni.ini");
			MainFormUnit.objModel.Key = "abc";
			objForm.SomeStringEdit.Text = "some text";
			objForm.SomeIntegerEdit.Text = "-7";
			objForm.SomeBooleanCheckBox.Checked = true;
			objForm.SomeDateEdit.Value = new DateTime(2021, 2, 3, 4, 5, 6);
			objForm.btnFileSave.PerformClick();
			Assert.Equal("Save done.", objForm.lblStatus.Text);
			Assert.False(MainFormUnit.objModel.Dirty);

			// New replaces the model, so the key must be set again before FileOpen can find the
			// saved section.
			Assert.True(objForm.FileNew());
			MainFormUnit.objModel.Key = "abc";
			Assert.True(objForm.FileOpen());
			Assert.Equal("some text", MainFormUnit.objModel.SomeString);
			Assert.Equal(-7, MainFormUnit.objModel.SomeInteger);
			Assert.True(MainFormUnit.objModel.SomeBoolean);
			Assert.Equal(new DateTime(2021, 2, 3, 4, 5, 6), MainFormUnit.objModel.SomeDateTime);
			Assert.Equal("some text", objForm.SomeStringEdit.Text);
			Assert.Equal("-7", objForm.SomeIntegerEdit.Text);
			Assert.True(objForm.SomeBooleanCheckBox.Checked);
			Assert.Equal(new DateTime(2021, 2, 3, 4, 5, 6), objForm.SomeDateEdit.Value);
			Assert.False(MainFormUnit.objModel.Dirty);
			Assert.Contains("'abc'", objForm.Text);
		}

		[Fact]
		public void SavingKeepsOneSectionForEachKey()
		{
			string sStatus = "";
			File.Delete("SomeIni.ini");
			MainFormUnit.objModel.Key = "one";
			Assert.True(objForm.FileSave(false, ref sStatus));
			MainFormUnit.objModel.Key = "two";
			Assert.True(objForm.FileSave(false, ref sStatus));
			MainFormUnit.objModel.Key = "one";
			objForm.SomeIntegerEdit.Text = "5";
			Assert.True(objForm.FileSave(false, ref sStatus));

			// Each header must occur once, and the line two below it holds that key's SomeInteger;
			// the second save of "one" is expected to replace its values rather than add a
			// section.
			string[] aLines = File.ReadAllLines("SomeIni.ini");
			Assert.Single(aLines, "[one]");
			Assert.Single(aLines, "[two]");
			Assert.Equal("SomeInteger=5", aLines[Array.IndexOf(aLines, "[one]") + 2]);
			Assert.Equal("SomeInteger=0", aLines[Array.IndexOf(aLines, "[two]") + 2]);
		}

		[Fact]
		public void OpeningAKeyNeverSavedFailsAndLogs()
		{
			string sStatus = "";
			// "nothere" is never saved, so opening it should return false and write to the log
			// instead of throwing.
			MainFormUnit.objModel.Key = "saved";
			Assert.True(objForm.FileSave(false, ref sStatus));
			MainFormUnit.objModel.Key = "nothere";
			long iLength = LogLength();
			Assert.False(objForm.FileOpen());
			Assert.True(LogLength() > iLength);
		}
	}
}
