/*
 * Runs the main window of a small model-view editor. A menu bar, a toolbar and a status bar drive
 * File, Edit, Window and Help actions, and four input controls edit the fields of a model held in
 * the static MainFormUnit.objModel. Toolbar buttons call the matching menu handlers, which call
 * the Action...OnExecute methods; each action disables its own trigger, reports progress through
 * the valrirex_laz_application helpers and restores everything in a finally block. Control edits
 * flow into the model through change handlers, and model changes flow back through
 * objModel_PropertyChanged, with the shared flag MainFormUnit.bStopControlEvents stopping that
 * loop. Load calls FileNew to create the model the other handlers read, and CheckForSaveOrCancel
 * guards New, Open, Exit and window closing against dropping unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace MainFormUnit
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.MenuStrip menuStrip;
		internal System.Windows.Forms.ToolStripMenuItem mnuFile;
		internal System.Windows.Forms.ToolStripMenuItem mnuFileNew;
		internal System.Windows.Forms.ToolStripMenuItem mnuFileOpen;
		internal System.Windows.Forms.ToolStripMenuItem mnuFileSave;
		internal System.Windows.Forms.ToolStripMenuItem mnuFileSaveAs;
		internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		internal System.Windows.Forms.ToolStripMenuItem mnuFilePrint;
		internal System.Windows.Forms.ToolStripMenuItem mnuFilePrintSetup;
		internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		/// <summary>
		/// Besides running Exit, this item's Enabled state is read by MainForm_FormClosing to
		/// decide whether closing still has to ask about unsaved changes.
		/// </summary>
		internal System.Windows.Forms.ToolStripMenuItem mnuFileExit;
		internal System.Windows.Forms.ToolStripMenuItem mnuEdit;
		internal System.Windows.Forms.ToolStripMenuItem mnuWindow;
		internal System.Windows.Forms.ToolStrip toolStrip;
		internal System.Windows.Forms.ToolStripButton btnFileNew;
		internal System.Windows.Forms.StatusStrip statusStrip;
		/// <summary>
		/// Green status text; it is passed by ref to the progress helpers, which write the message
		/// each action builds into it.
		/// </summary>
		internal System.Windows.Forms.ToolStripStatusLabel lblStatus;
		/// <summary>
		/// Red status label, handed by ref to the progress helpers together with lblStatus so that
		/// they can show an error separately from the normal status.
		/// </summary>
		internal System.Windows.Forms.ToolStripStatusLabel lblError;
		/// <summary>
		/// Hidden when the form is built; only the StartProgressBarWithPicture and StopProgressBar
		/// helpers receive it.
		/// </summary>
		internal System.Windows.Forms.ToolStripProgressBar prgProgress;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditUndo;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditRedo;
		internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditSelectAll;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditCut;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditCopy;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditPaste;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditPasteSpecial;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditDelete;
		internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditFind;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditReplace;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditGoto;
		internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditRefresh;
		internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditProperties;
		internal System.Windows.Forms.ToolStripMenuItem mnuEditPreferences;
		internal System.Windows.Forms.ToolStripMenuItem mnuWindowNewWindow;
		internal System.Windows.Forms.ToolStripMenuItem mnuWindowTile;
		internal System.Windows.Forms.ToolStripMenuItem mnuWindowCascade;
		internal System.Windows.Forms.ToolStripMenuItem mnuWindowArrangeAll;
		internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		internal System.Windows.Forms.ToolStripMenuItem mnuWindowHide;
		internal System.Windows.Forms.ToolStripMenuItem mnuWindowShow;
		internal System.Windows.Forms.ToolStripMenuItem mnuHelpHelpContents;
		internal System.Windows.Forms.ToolStripMenuItem mnuHelpHelpIndex;
		internal System.Windows.Forms.ToolStripMenuItem mnuHelpHelpOnHelp;
		internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
		internal System.Windows.Forms.ToolStripMenuItem mnuHelpLicenceInformation;
		internal System.Windows.Forms.ToolStripMenuItem mnuHelpCheckForUpdates;
		internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		internal System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
		internal System.Windows.Forms.ToolStripButton btnFileOpen;
		internal System.Windows.Forms.ToolStripButton btnFileSave;
		internal System.Windows.Forms.ToolStripButton btnFilePrint;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		internal System.Windows.Forms.ToolStripButton btnEditUndo;
		internal System.Windows.Forms.ToolStripButton btnEditRedo;
		internal System.Windows.Forms.ToolStripButton btnEditCut;
		internal System.Windows.Forms.ToolStripButton btnEditCopy;
		internal System.Windows.Forms.ToolStripButton btnEditPaste;
		internal System.Windows.Forms.ToolStripButton btnEditFind;
		internal System.Windows.Forms.ToolStripButton btnEditReplace;
		internal System.Windows.Forms.ToolStripButton btnEditRefresh;
		internal System.Windows.Forms.ToolStripButton btnEditPreferences;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		internal System.Windows.Forms.ToolStripButton btnHelpContents;
		internal System.Windows.Forms.Label SomeStringLabel;
		internal System.Windows.Forms.Label SomeIntegerLabel;
		internal System.Windows.Forms.Label SomeDateLabel;
		/// <summary>
		/// Its CheckedChanged handler copies the checked state into the model's SomeBoolean, and
		/// the SomeBoolean branch of objModel_PropertyChanged writes it back.
		/// </summary>
		internal System.Windows.Forms.CheckBox SomeBooleanCheckBox;
		/// <summary>
		/// Two-way bound to the model's SomeString: TextChanged pushes the text in and
		/// objModel_PropertyChanged pushes model values out.
		/// </summary>
		internal System.Windows.Forms.TextBox SomeStringEdit;
		/// <summary>
		/// Holds the integer as text; it is converted with PABCSystem.StrToInt on the way into the
		/// model and with IntToStr on the way out.
		/// </summary>
		internal System.Windows.Forms.TextBox SomeIntegerEdit;
		/// <summary>
		/// Bound to the model's SomeDateTime through ValueChanged and the SomeDateTime branch of
		/// objModel_PropertyChanged.
		/// </summary>
		internal System.Windows.Forms.DateTimePicker SomeDateEdit;
		/// <summary>
		/// Hidden icon label that every action passes to the progress helpers along with an image;
		/// the actions without a picture pass null instead.
		/// </summary>
		internal System.Windows.Forms.ToolStripStatusLabel lblAction;
		/// <summary>
		/// Hidden at start; objModel_PropertyChanged looks it up by its Name "lblDirty" and shows
		/// it while the model's Dirty flag is set.
		/// </summary>
		internal System.Windows.Forms.ToolStripStatusLabel lblDirty;
		internal System.Windows.Forms.ToolStripMenuItem mnuHelp;
		/// <summary>
		/// The designer method builds every control and attaches all Click, TextChanged,
		/// CheckedChanged and ValueChanged handlers plus Load and FormClosing, so no event reaches
		/// this class before it has run.
		/// </summary>
		public MainForm()
		{
			//Required for Windows Form Designer support
			InitializeComponent();
		}
		#region event handlers
		#region menu
		#region File
		/// <summary>
		/// Each menu handler only forwards sender and e to its action method, so the menu, the
		/// toolbar and any other caller share one code path per command.
		/// </summary>
		internal void mnuFileNew_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionFileNewOnExecute(sender, e);
		}

		/// <summary>
		/// Open goes through ActionFileOpenOnExecute, which asks about unsaved changes and for a
		/// model name before loading.
		/// </summary>
		internal void mnuFileOpen_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionFileOpenOnExecute(sender, e);
		}

		/// <summary>
		/// Save never asks about dirty state; it goes straight to FileSave with bSaveAs false, so a
		/// name is asked for only when the model has none yet.
		/// </summary>
		internal void mnuFileSave_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionFileSaveOnExecute(sender, e);
		}

		/// <summary>
		/// Save As forces the name prompt by passing bSaveAs true to FileSave inside the action.
		/// </summary>
		internal void mnuFileSaveAs_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionFileSaveAsOnExecute(sender, e);
		}

		/// <summary>
		/// Print, like most Edit, Window and Help commands, runs the shared placeholder action that
		/// waits about three seconds while pumping messages.
		/// </summary>
		internal void mnuFilePrint_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionFilePrintOnExecute(sender, e);
		}

		/// <summary>
		/// Print Setup has no toolbar button, so only this menu item reaches its action.
		/// </summary>
		internal void mnuFilePrintSetup_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionFilePrintSetupOnExecute(sender, e);
		}

		/// <summary>
		/// Exit asks about unsaved changes in its action and then calls Close, which raises
		/// MainForm_FormClosing.
		/// </summary>
		internal void mnuFileExit_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionFileExitOnExecute(sender, e);
		}

		#endregion File

		#region Edit
		/// <summary>
		/// Undo is reached both from this item and from btnEditUndo, which calls this handler.
		/// </summary>
		internal void mnuEditUndo_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionEditUndoOnExecute(sender, e);
		}

		/// <summary>
		/// Redo is reached both from this item and from btnEditRedo.
		/// </summary>
		internal void mnuEditRedo_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionEditRedoOnExecute(sender, e);
		}

		/// <summary>
		/// Select All exists only on the menu; its action passes no picture to the progress helper.
		/// </summary>
		internal void mnuEditSelectAll_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionEditSelectAllOnExecute(sender, e);
		}

		/// <summary>
		/// Cut is shared with btnEditCut through this handler.
		/// </summary>
		internal void mnuEditCut_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionEditCutOnExecute(sender, e);
		}

		/// <summary>
		/// Copy is shared with btnEditCopy through this handler.
		/// </summary>
		internal void mnuEditCopy_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionEditCopyOnExecute(sender, e);
		}

		internal void mnuEditPaste_Click(System.Object sender, System.EventArgs e)
		{
			// The target action is named ActionEditPasteExecute, without the "On" the other
			// actions carry; renaming either side means updating this call.
			this.ActionEditPasteExecute(sender, e);
		}

		internal void mnuEditPasteSpecial_Click(System.Object sender, System.EventArgs e)
		{
			// Paste Special is menu-only and shows no picture while running.
			this.ActionEditPasteSpecialOnExecute(sender, e);
		}

		internal void mnuEditDelete_Click(System.Object sender, System.EventArgs e)
		{
			// Delete is menu-only, although its action still shows the menu item's image.
			this.ActionEditDeleteOnExecute(sender, e);
		}

		internal void mnuEditFind_Click(System.Object sender, System.EventArgs e)
		{
			// Find is shared with btnEditFind through this handler.
			this.ActionEditFindOnExecute(sender, e);
		}

		internal void mnuEditReplace_Click(System.Object sender, System.EventArgs e)
		{
			// Replace is shared with btnEditReplace through this handler.
			this.ActionEditReplaceOnExecute(sender, e);
		}

		internal void mnuEditGoto_Click(System.Object sender, System.EventArgs e)
		{
			// The menu item is spelled Goto while its action is ActionEditGoToOnExecute; both
			// spellings are in use.
			this.ActionEditGoToOnExecute(sender, e);
		}

		internal void mnuEditRefresh_Click(System.Object sender, System.EventArgs e)
		{
			// Refresh is shared with btnEditRefresh; its action is the only Edit action that
			// touches the model.
			this.ActionEditRefreshOnExecute(sender, e);
		}

		//Edit menu events don't have ActionsList components
		internal void mnuEditProperties_Click(System.Object sender, System.EventArgs e)
		{
			// Writes its label straight into lblStatus with no progress bar, no disabling and no
			// error handling.
			this.lblStatus.Text = "EditProperties";
		}

		internal void mnuEditPreferences_Click(System.Object sender, System.EventArgs e)
		{
			// Preferences is shared with btnEditPreferences through this handler.
			this.ActionEditPreferencesOnExecute(sender, e);
		}
		#endregion Edit

		#region Window
		/// <summary>
		/// The Window commands are menu-only and each runs the shared timed placeholder with no
		/// picture.
		/// </summary>
		internal void mnuWindowNewWindow_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionWindowNewWindowOnExecute(sender, e);
		}

		internal void mnuWindowTile_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionWindowTileOnExecute(sender, e);
		}

		internal void mnuWindowCascade_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionWindowCascadeOnExecute(sender, e);
		}

		internal void mnuWindowArrangeAll_Click(System.Object sender, System.EventArgs e)
		{
			// The Arrange All, Hide and Show actions end in Execute rather than OnExecute.
			this.ActionWindowArrangeAllExecute(sender, e);
		}

		internal void mnuWindowHide_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionWindowHideExecute(sender, e);
		}

		internal void mnuWindowShow_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionWindowShowExecute(sender, e);
		}
		#endregion Window

		#region Help
		/// <summary>
		/// Help Contents is also reachable from btnHelpContents, which calls this handler.
		/// </summary>
		internal void mnuHelpHelpContents_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionHelpHelpContentsOnExecute(sender, e);
		}

		/// <summary>
		/// Help Index, Help On Help, Licence Information and Check for Updates exist only on the
		/// menu.
		/// </summary>
		internal void mnuHelpHelpIndex_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionHelpHelpIndexOnExecute(sender, e);
		}

		internal void mnuHelpHelpOnHelp_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionHelpHelpOnHelpOnExecute(sender, e);
		}

		internal void mnuHelpLicenceInformation_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionHelpLicenceInformationOnExecute(sender, e);
		}

		internal void mnuHelpCheckForUpdates_Click(System.Object sender, System.EventArgs e)
		{
			this.ActionHelpCheckForUpdatesOnExecute(sender, e);
		}

		internal void mnuHelpAbout_Click(System.Object sender, System.EventArgs e)
		{
			// About is menu-only but, unlike the other Help-only items, passes its menu image to
			// the progress helper.
			this.ActionHelpAboutOnExecute(sender, e);
		}
		#endregion Help
		#endregion menu

		#region toolbar
		#region File
		/// <summary>
		/// Toolbar buttons call the menu handlers, not the actions directly, so any change to a
		/// menu handler also changes its button.
		/// </summary>
		internal void btnFileNew_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuFileNew_Click(sender, e);
		}

		internal void btnFileOpen_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuFileOpen_Click(sender, e);
		}

		internal void btnFileSave_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuFileSave_Click(sender, e);
		}

		internal void btnFilePrint_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuFilePrint_Click(sender, e);
		}
		#endregion File

		#region Edit
		/// <summary>
		/// The Edit buttons follow the same route; the action disables both the menu item and the
		/// button while it runs.
		/// </summary>
		internal void btnEditUndo_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuEditUndo_Click(sender, e);
		}

		internal void btnEditRedo_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuEditRedo_Click(sender, e);
		}

		internal void btnEditCut_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuEditCut_Click(sender, e);
		}

		internal void btnEditCopy_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuEditCopy_Click(sender, e);
		}

		internal void btnEditPaste_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuEditPaste_Click(sender, e);
		}

		internal void btnEditFind_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuEditFind_Click(sender, e);
		}

		internal void btnEditReplace_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuEditReplace_Click(sender, e);
		}

		internal void btnEditRefresh_Click(System.Object sender, System.EventArgs e)
		{
			this.mnuEditRefresh_Click(sender, e);
		}

		internal void btnEditPreferences_Click(System.Object sender, System.EventArgs e)
		{
			// Preferences is the last toolbar button routed through its menu handler before the
			// separator and the Help button.
			this.mnuEditPreferences_Click(sender, e);
		}
		#endregion Edit

		#region Help
		internal void btnHelpContents_Click(System.Object sender, System.EventArgs e)
		{
			// The single Help button maps to Help Contents.
			this.mnuHelpHelpContents_Click(sender, e);
		}
		#endregion Help
		#endregion toolbar

		/// <summary>
		/// Runs once when the form first loads; it must leave objModel set, since every control and
		/// action handler reads it.
		/// </summary>
		internal void MainForm_Load(object sender, EventArgs e)
		{
			String sMessage = "";

			try
			{
				// Clears the flag so that edits made after start-up flow into the model;
				// objModel_PropertyChanged sets it only while it writes to the controls.
				MainFormUnit.bStopControlEvents = false;

				// FileNew catches and logs its own errors and reports them only through a false
				// return, so the throw here turns that into a second log entry under the "FileNew"
				// tag.
				if (FileNew() == false) 
				{
				    throw new Exception("new failed.");
				}
				
			}
			catch (Exception ex)
			{
				// Load errors are logged only; the form still opens.
				sMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "FileNew", ex.StackTrace.ToString());
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sMessage);
			}
			finally
			{
			}
		}

		//! <summary>
		//! Do final cleanup
		//! </summary>
		internal void MainForm_FormClosing(
			System.Object sender,
			System.Windows.Forms.FormClosingEventArgs e)
		{
			String sMessage = "";
			// A fresh delegate over objModel_PropertyChanged; .NET delegates over the same target
			// and method compare equal, so it can name the one FileNew registered.
			ModelBase.TProcArgString proc;

			try
			{
				// A close from the title bar asks as Exit does; Exit itself has asked already
				// and keeps mnuFileExit disabled until the form has closed.
				if (mnuFileExit.Enabled && CheckForSaveOrCancel(ref sMessage))
				{
					// Cancelling the close leaves the model and its handler registration in place
					// so the user can keep working.
					e.Cancel = true;
					return;
				}

				// Unregisters the form before dropping the model, so the model holds no reference
				// to the closing form.
				proc = new ModelBase.TProcArgString(this.objModel_PropertyChanged);
				MainFormUnit.objModel.RemoveHandler(proc);

				// Clears the shared static so no later code reaches the model of a closed form.
				MainFormUnit.objModel = null;
			}
			catch (Exception ex)
			{
				// An error here is only logged; e.Cancel stays false, so the window still closes.
				sMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "FileNew", ex.StackTrace.ToString());
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sMessage);
			}
			finally
			{
			}
		}

		/// <summary>
		/// Fires on every text change, so typing "abc" sets SomeString three times, to "a", "ab"
		/// and "abc".
		/// </summary>
		internal void SomeStringEdit_TextChanged(System.Object sender, System.EventArgs e)
		{
			String sMessage = "";

			try
			{
				// While objModel_PropertyChanged is writing this box the flag is true and the
				// change is not echoed back into the model.
				if (MainFormUnit.bStopControlEvents == false)
				{
					// The sender is cast to TextBox, so this handler must only be attached to text
					// boxes.
					MainFormUnit.objModel.SomeString = ((TextBox)sender).Text;
				}
			}
			catch (Exception ex)
			{
				sMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "SomeStringEdit_TextChanged", ex.StackTrace.ToString());
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sMessage);
			}
		}

		/// <summary>
		/// Converts the text on every keystroke, so partial input such as "-" or "" also reaches
		/// the conversion.
		/// </summary>
		internal void SomeIntegerEdit_TextChanged(System.Object sender, System.EventArgs e)
		{
			String sMessage = "";

			try
			{
				if (MainFormUnit.bStopControlEvents == false)
				{
					// If StrToInt throws on text that is not a number, the catch below logs it and
					// the model keeps its previous SomeInteger.
					MainFormUnit.objModel.SomeInteger = PABCSystem.PABCSystem.StrToInt(((TextBox)sender).Text);
				}
			}
			catch (Exception ex)
			{
				sMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "SomeIntegerEdit_TextChanged", ex.StackTrace.ToString());
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sMessage);
			}
		}

		/// <summary>
		/// Checked state is copied straight through; the cast requires a CheckBox sender.
		/// </summary>
		internal void SomeBooleanCheckBox_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			String sMessage = "";

			try
			{
				if (MainFormUnit.bStopControlEvents == false)
				{
					// Runs only when the user, not objModel_PropertyChanged, changed the box,
					// since the handler sets the flag first.
					MainFormUnit.objModel.SomeBoolean = ((CheckBox)sender).Checked;
				}
			}
			catch (Exception ex)
			{
				sMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "SomeBooleanCheckBox_CheckedChanged", ex.StackTrace.ToString());
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sMessage);
			}
		}

		/// <summary>
		/// A DateTimePicker raises ValueChanged when code sets Value too, which is why the flag
		/// check below matters here.
		/// </summary>
		internal void SomeDateEdit_ValueChanged(System.Object sender, System.EventArgs e)
		{
			String sMessage = "";

			try
			{
				if (MainFormUnit.bStopControlEvents == false)
				{
					// Copies the picker's full DateTime, time of day included, into SomeDateTime.
					MainFormUnit.objModel.SomeDateTime = ((DateTimePicker)sender).Value;
				}
			}
			catch (Exception ex)
			{
				sMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "SomeDateEdit_ValueChanged", ex.StackTrace.ToString());
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sMessage);
			}
		}
		#endregion event handlers

		#region Methods
		#region Designer
		//NOTE: The following procedure is required by the PascalABC Forms Designer
		//It can be modified using the Form Designer.  
		//Do not modify it using the code editor.
		//ENDNOTE
		internal void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			menuStrip = new System.Windows.Forms.MenuStrip();
			mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
			mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
			mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			mnuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
			mnuFilePrintSetup = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
			mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
			mnuEditUndo = new System.Windows.Forms.ToolStripMenuItem();
			mnuEditRedo = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			mnuEditSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			mnuEditCut = new System.Windows.Forms.ToolStripMenuItem();
			mnuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
			mnuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
			mnuEditPasteSpecial = new System.Windows.Forms.ToolStripMenuItem();
			mnuEditDelete = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			mnuEditFind = new System.Windows.Forms.ToolStripMenuItem();
			mnuEditReplace = new System.Windows.Forms.ToolStripMenuItem();
			mnuEditGoto = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			mnuEditRefresh = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			mnuEditProperties = new System.Windows.Forms.ToolStripMenuItem();
			mnuEditPreferences = new System.Windows.Forms.ToolStripMenuItem();
			mnuWindow = new System.Windows.Forms.ToolStripMenuItem();
			mnuWindowNewWindow = new System.Windows.Forms.ToolStripMenuItem();
			mnuWindowTile = new System.Windows.Forms.ToolStripMenuItem();
			mnuWindowCascade = new System.Windows.Forms.ToolStripMenuItem();
			mnuWindowArrangeAll = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			mnuWindowHide = new System.Windows.Forms.ToolStripMenuItem();
			mnuWindowShow = new System.Windows.Forms.ToolStripMenuItem();
			mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			mnuHelpHelpContents = new System.Windows.Forms.ToolStripMenuItem();
			mnuHelpHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
			mnuHelpHelpOnHelp = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			mnuHelpLicenceInformation = new System.Windows.Forms.ToolStripMenuItem();
			mnuHelpCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
			toolStrip = new System.Windows.Forms.ToolStrip();
			btnFileNew = new System.Windows.Forms.ToolStripButton();
			btnFileOpen = new System.Windows.Forms.ToolStripButton();
			btnFileSave = new System.Windows.Forms.ToolStripButton();
			btnFilePrint = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			btnEditUndo = new System.Windows.Forms.ToolStripButton();
			btnEditRedo = new System.Windows.Forms.ToolStripButton();
			btnEditCut = new System.Windows.Forms.ToolStripButton();
			btnEditCopy = new System.Windows.Forms.ToolStripButton();
			btnEditPaste = new System.Windows.Forms.ToolStripButton();
			btnEditFind = new System.Windows.Forms.ToolStripButton();
			btnEditReplace = new System.Windows.Forms.ToolStripButton();
			btnEditRefresh = new System.Windows.Forms.ToolStripButton();
			btnEditPreferences = new System.Windows.Forms.ToolStripButton();
			toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			btnHelpContents = new System.Windows.Forms.ToolStripButton();
			statusStrip = new System.Windows.Forms.StatusStrip();
			lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			lblError = new System.Windows.Forms.ToolStripStatusLabel();
			prgProgress = new System.Windows.Forms.ToolStripProgressBar();
			SomeStringLabel = new System.Windows.Forms.Label();
			SomeIntegerLabel = new System.Windows.Forms.Label();
			SomeDateLabel = new System.Windows.Forms.Label();
			SomeBooleanCheckBox = new System.Windows.Forms.CheckBox();
			SomeStringEdit = new System.Windows.Forms.TextBox();
			SomeIntegerEdit = new System.Windows.Forms.TextBox();
			SomeDateEdit = new System.Windows.Forms.DateTimePicker();
			lblAction = new System.Windows.Forms.ToolStripStatusLabel();
			lblDirty = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuFile, this.mnuEdit, this.mnuWindow, this.mnuHelp });
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(624, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuFileNew, this.mnuFileOpen, this.mnuFileSave, this.mnuFileSaveAs, this.toolStripMenuItem1, this.mnuFilePrint, this.mnuFilePrintSetup, this.toolStripMenuItem2, this.mnuFileExit });
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "&File";
			// 
			// mnuFileNew
			// 
			this.mnuFileNew.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileNew.Image")));
			this.mnuFileNew.Name = "mnuFileNew";
			this.mnuFileNew.Size = new System.Drawing.Size(141, 22);
			this.mnuFileNew.Text = "&New";
			this.mnuFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
			// 
			// mnuFileOpen
			// 
			this.mnuFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileOpen.Image")));
			this.mnuFileOpen.Name = "mnuFileOpen";
			this.mnuFileOpen.Size = new System.Drawing.Size(141, 22);
			this.mnuFileOpen.Text = "&Open";
			this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
			// 
			// mnuFileSave
			// 
			this.mnuFileSave.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileSave.Image")));
			this.mnuFileSave.Name = "mnuFileSave";
			this.mnuFileSave.Size = new System.Drawing.Size(141, 22);
			this.mnuFileSave.Text = "&Save";
			this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
			// 
			// mnuFileSaveAs
			// 
			this.mnuFileSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileSaveAs.Image")));
			this.mnuFileSaveAs.Name = "mnuFileSaveAs";
			this.mnuFileSaveAs.Size = new System.Drawing.Size(141, 22);
			this.mnuFileSaveAs.Text = "Save &As...";
			this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(138, 6);
			// 
			// mnuFilePrint
			// 
			this.mnuFilePrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuFilePrint.Image")));
			this.mnuFilePrint.Name = "mnuFilePrint";
			this.mnuFilePrint.Size = new System.Drawing.Size(141, 22);
			this.mnuFilePrint.Text = "&Print";
			this.mnuFilePrint.Click += new System.EventHandler(this.mnuFilePrint_Click);
			// 
			// mnuFilePrintSetup
			// 
			this.mnuFilePrintSetup.Name = "mnuFilePrintSetup";
			this.mnuFilePrintSetup.Size = new System.Drawing.Size(141, 22);
			this.mnuFilePrintSetup.Text = "P&rint Setup...";
			this.mnuFilePrintSetup.Click += new System.EventHandler(this.mnuFilePrintSetup_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(138, 6);
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Name = "mnuFileExit";
			this.mnuFileExit.Size = new System.Drawing.Size(141, 22);
			this.mnuFileExit.Text = "E&xit";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// mnuEdit
			// 
			this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuEditUndo, this.mnuEditRedo, this.toolStripMenuItem3, this.mnuEditSelectAll, this.mnuEditCut, this.mnuEditCopy, this.mnuEditPaste, this.mnuEditPasteSpecial, this.mnuEditDelete, this.toolStripMenuItem5, this.mnuEditFind, this.mnuEditReplace, this.mnuEditGoto, this.toolStripMenuItem6, this.mnuEditRefresh, this.toolStripMenuItem7, this.mnuEditProperties, this.mnuEditPreferences });
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.Size = new System.Drawing.Size(39, 20);
			this.mnuEdit.Text = "&Edit";
			// 
			// mnuEditUndo
			// 
			this.mnuEditUndo.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditUndo.Image")));
			this.mnuEditUndo.Name = "mnuEditUndo";
			this.mnuEditUndo.Size = new System.Drawing.Size(151, 22);
			this.mnuEditUndo.Text = "&Undo";
			this.mnuEditUndo.Click += new System.EventHandler(this.mnuEditUndo_Click);
			// 
			// mnuEditRedo
			// 
			this.mnuEditRedo.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditRedo.Image")));
			this.mnuEditRedo.Name = "mnuEditRedo";
			this.mnuEditRedo.Size = new System.Drawing.Size(151, 22);
			this.mnuEditRedo.Text = "&Redo";
			this.mnuEditRedo.Click += new System.EventHandler(this.mnuEditRedo_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(148, 6);
			// 
			// mnuEditSelectAll
			// 
			this.mnuEditSelectAll.Name = "mnuEditSelectAll";
			this.mnuEditSelectAll.Size = new System.Drawing.Size(151, 22);
			this.mnuEditSelectAll.Text = "Select &All";
			this.mnuEditSelectAll.Click += new System.EventHandler(this.mnuEditSelectAll_Click);
			// 
			// mnuEditCut
			// 
			this.mnuEditCut.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditCut.Image")));
			this.mnuEditCut.Name = "mnuEditCut";
			this.mnuEditCut.Size = new System.Drawing.Size(151, 22);
			this.mnuEditCut.Text = "Cu&t";
			this.mnuEditCut.Click += new System.EventHandler(this.mnuEditCut_Click);
			// 
			// mnuEditCopy
			// 
			this.mnuEditCopy.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditCopy.Image")));
			this.mnuEditCopy.Name = "mnuEditCopy";
			this.mnuEditCopy.Size = new System.Drawing.Size(151, 22);
			this.mnuEditCopy.Text = "&Copy";
			this.mnuEditCopy.Click += new System.EventHandler(this.mnuEditCopy_Click);
			// 
			// mnuEditPaste
			// 
			this.mnuEditPaste.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditPaste.Image")));
			this.mnuEditPaste.Name = "mnuEditPaste";
			this.mnuEditPaste.Size = new System.Drawing.Size(151, 22);
			this.mnuEditPaste.Text = "&Paste";
			this.mnuEditPaste.Click += new System.EventHandler(this.mnuEditPaste_Click);
			// 
			// mnuEditPasteSpecial
			// 
			this.mnuEditPasteSpecial.Name = "mnuEditPasteSpecial";
			this.mnuEditPasteSpecial.Size = new System.Drawing.Size(151, 22);
			this.mnuEditPasteSpecial.Text = "Paste &Special...";
			this.mnuEditPasteSpecial.Click += new System.EventHandler(this.mnuEditPasteSpecial_Click);
			// 
			// mnuEditDelete
			// 
			this.mnuEditDelete.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditDelete.Image")));
			this.mnuEditDelete.Name = "mnuEditDelete";
			this.mnuEditDelete.Size = new System.Drawing.Size(151, 22);
			this.mnuEditDelete.Text = "&Delete";
			this.mnuEditDelete.Click += new System.EventHandler(this.mnuEditDelete_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(148, 6);
			// 
			// mnuEditFind
			// 
			this.mnuEditFind.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditFind.Image")));
			this.mnuEditFind.Name = "mnuEditFind";
			this.mnuEditFind.Size = new System.Drawing.Size(151, 22);
			this.mnuEditFind.Text = "&Find...";
			this.mnuEditFind.Click += new System.EventHandler(this.mnuEditFind_Click);
			// 
			// mnuEditReplace
			// 
			this.mnuEditReplace.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditReplace.Image")));
			this.mnuEditReplace.Name = "mnuEditReplace";
			this.mnuEditReplace.Size = new System.Drawing.Size(151, 22);
			this.mnuEditReplace.Text = "Rep&lace...";
			this.mnuEditReplace.Click += new System.EventHandler(this.mnuEditReplace_Click);
			// 
			// mnuEditGoto
			// 
			this.mnuEditGoto.Name = "mnuEditGoto";
			this.mnuEditGoto.Size = new System.Drawing.Size(151, 22);
			this.mnuEditGoto.Text = "&Go To...";
			this.mnuEditGoto.Click += new System.EventHandler(this.mnuEditGoto_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(148, 6);
			// 
			// mnuEditRefresh
			// 
			this.mnuEditRefresh.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditRefresh.Image")));
			this.mnuEditRefresh.Name = "mnuEditRefresh";
			this.mnuEditRefresh.Size = new System.Drawing.Size(151, 22);
			this.mnuEditRefresh.Text = "R&efresh";
			this.mnuEditRefresh.Click += new System.EventHandler(this.mnuEditRefresh_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(148, 6);
			// 
			// mnuEditProperties
			// 
			this.mnuEditProperties.Name = "mnuEditProperties";
			this.mnuEditProperties.Size = new System.Drawing.Size(151, 22);
			this.mnuEditProperties.Text = "Pr&operties...";
			this.mnuEditProperties.Click += new System.EventHandler(this.mnuEditProperties_Click);
			// 
			// mnuEditPreferences
			// 
			this.mnuEditPreferences.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditPreferences.Image")));
			this.mnuEditPreferences.Name = "mnuEditPreferences";
			this.mnuEditPreferences.Size = new System.Drawing.Size(151, 22);
			this.mnuEditPreferences.Text = "Pr&eferences...";
			this.mnuEditPreferences.Click += new System.EventHandler(this.mnuEditPreferences_Click);
			// 
			// mnuWindow
			// 
			this.mnuWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuWindowNewWindow, this.mnuWindowTile, this.mnuWindowCascade, this.mnuWindowArrangeAll, this.toolStripMenuItem8, this.mnuWindowHide, this.mnuWindowShow });
			this.mnuWindow.Name = "mnuWindow";
			this.mnuWindow.Size = new System.Drawing.Size(63, 20);
			this.mnuWindow.Text = "&Window";
			// 
			// mnuWindowNewWindow
			// 
			this.mnuWindowNewWindow.Name = "mnuWindowNewWindow";
			this.mnuWindowNewWindow.Size = new System.Drawing.Size(145, 22);
			this.mnuWindowNewWindow.Text = "&New Window";
			this.mnuWindowNewWindow.Click += new System.EventHandler(this.mnuWindowNewWindow_Click);
			// 
			// mnuWindowTile
			// 
			this.mnuWindowTile.Name = "mnuWindowTile";
			this.mnuWindowTile.Size = new System.Drawing.Size(145, 22);
			this.mnuWindowTile.Text = "&Tile";
			this.mnuWindowTile.Click += new System.EventHandler(this.mnuWindowTile_Click);
			// 
			// mnuWindowCascade
			// 
			this.mnuWindowCascade.Name = "mnuWindowCascade";
			this.mnuWindowCascade.Size = new System.Drawing.Size(145, 22);
			this.mnuWindowCascade.Text = "&Cascade";
			this.mnuWindowCascade.Click += new System.EventHandler(this.mnuWindowCascade_Click);
			// 
			// mnuWindowArrangeAll
			// 
			this.mnuWindowArrangeAll.Name = "mnuWindowArrangeAll";
			this.mnuWindowArrangeAll.Size = new System.Drawing.Size(145, 22);
			this.mnuWindowArrangeAll.Text = "&Arrange All";
			this.mnuWindowArrangeAll.Click += new System.EventHandler(this.mnuWindowArrangeAll_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(142, 6);
			// 
			// mnuWindowHide
			// 
			this.mnuWindowHide.Name = "mnuWindowHide";
			this.mnuWindowHide.Size = new System.Drawing.Size(145, 22);
			this.mnuWindowHide.Text = "&Hide";
			this.mnuWindowHide.Click += new System.EventHandler(this.mnuWindowHide_Click);
			// 
			// mnuWindowShow
			// 
			this.mnuWindowShow.Name = "mnuWindowShow";
			this.mnuWindowShow.Size = new System.Drawing.Size(145, 22);
			this.mnuWindowShow.Text = "&Show";
			this.mnuWindowShow.Click += new System.EventHandler(this.mnuWindowShow_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuHelpHelpContents, this.mnuHelpHelpIndex, this.mnuHelpHelpOnHelp, this.toolStripMenuItem10, this.mnuHelpLicenceInformation, this.mnuHelpCheckForUpdates, this.toolStripMenuItem9, this.mnuHelpAbout });
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Help";
			// 
			// mnuHelpHelpContents
			// 
			this.mnuHelpHelpContents.Image = ((System.Drawing.Image)(resources.GetObject("mnuHelpHelpContents.Image")));
			this.mnuHelpHelpContents.Name = "mnuHelpHelpContents";
			this.mnuHelpHelpContents.Size = new System.Drawing.Size(180, 22);
			this.mnuHelpHelpContents.Text = "Help &Contents";
			this.mnuHelpHelpContents.Click += new System.EventHandler(this.mnuHelpHelpContents_Click);
			// 
			// mnuHelpHelpIndex
			// 
			this.mnuHelpHelpIndex.Name = "mnuHelpHelpIndex";
			this.mnuHelpHelpIndex.Size = new System.Drawing.Size(180, 22);
			this.mnuHelpHelpIndex.Text = "Help &Index";
			this.mnuHelpHelpIndex.Click += new System.EventHandler(this.mnuHelpHelpIndex_Click);
			// 
			// mnuHelpHelpOnHelp
			// 
			this.mnuHelpHelpOnHelp.Name = "mnuHelpHelpOnHelp";
			this.mnuHelpHelpOnHelp.Size = new System.Drawing.Size(180, 22);
			this.mnuHelpHelpOnHelp.Text = "Help &On Help";
			this.mnuHelpHelpOnHelp.Click += new System.EventHandler(this.mnuHelpHelpOnHelp_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(177, 6);
			// 
			// mnuHelpLicenceInformation
			// 
			this.mnuHelpLicenceInformation.Name = "mnuHelpLicenceInformation";
			this.mnuHelpLicenceInformation.Size = new System.Drawing.Size(180, 22);
			this.mnuHelpLicenceInformation.Text = "&Licence Information";
			this.mnuHelpLicenceInformation.Click += new System.EventHandler(this.mnuHelpLicenceInformation_Click);
			// 
			// mnuHelpCheckForUpdates
			// 
			this.mnuHelpCheckForUpdates.Name = "mnuHelpCheckForUpdates";
			this.mnuHelpCheckForUpdates.Size = new System.Drawing.Size(180, 22);
			this.mnuHelpCheckForUpdates.Text = "&Check for Updates";
			this.mnuHelpCheckForUpdates.Click += new System.EventHandler(this.mnuHelpCheckForUpdates_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(177, 6);
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Image = ((System.Drawing.Image)(resources.GetObject("mnuHelpAbout.Image")));
			this.mnuHelpAbout.Name = "mnuHelpAbout";
			this.mnuHelpAbout.Size = new System.Drawing.Size(180, 22);
			this.mnuHelpAbout.Text = "&About...";
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnFileNew, this.btnFileOpen, this.btnFileSave, this.btnFilePrint, this.toolStripSeparator1, this.btnEditUndo, this.btnEditRedo, this.btnEditCut, this.btnEditCopy, this.btnEditPaste, this.btnEditFind, this.btnEditReplace, this.btnEditRefresh, this.btnEditPreferences, this.toolStripSeparator2, this.btnHelpContents });
			this.toolStrip.Location = new System.Drawing.Point(0, 24);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(624, 25);
			this.toolStrip.TabIndex = 1;
			this.toolStrip.Text = "toolStrip1";
			// 
			// btnFileNew
			// 
			this.btnFileNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnFileNew.Image = ((System.Drawing.Image)(resources.GetObject("btnFileNew.Image")));
			this.btnFileNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFileNew.Name = "btnFileNew";
			this.btnFileNew.Size = new System.Drawing.Size(23, 22);
			this.btnFileNew.Text = "New";
			this.btnFileNew.Click += new System.EventHandler(this.btnFileNew_Click);
			// 
			// btnFileOpen
			// 
			this.btnFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnFileOpen.Image")));
			this.btnFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFileOpen.Name = "btnFileOpen";
			this.btnFileOpen.Size = new System.Drawing.Size(23, 22);
			this.btnFileOpen.Text = "Open";
			this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
			// 
			// btnFileSave
			// 
			this.btnFileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnFileSave.Image = ((System.Drawing.Image)(resources.GetObject("btnFileSave.Image")));
			this.btnFileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFileSave.Name = "btnFileSave";
			this.btnFileSave.Size = new System.Drawing.Size(23, 22);
			this.btnFileSave.Text = "Save";
			this.btnFileSave.Click += new System.EventHandler(this.btnFileSave_Click);
			// 
			// btnFilePrint
			// 
			this.btnFilePrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnFilePrint.Image = ((System.Drawing.Image)(resources.GetObject("btnFilePrint.Image")));
			this.btnFilePrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFilePrint.Name = "btnFilePrint";
			this.btnFilePrint.Size = new System.Drawing.Size(23, 22);
			this.btnFilePrint.Text = "Print";
			this.btnFilePrint.Click += new System.EventHandler(this.btnFilePrint_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btnEditUndo
			// 
			this.btnEditUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnEditUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnEditUndo.Image")));
			this.btnEditUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditUndo.Name = "btnEditUndo";
			this.btnEditUndo.Size = new System.Drawing.Size(23, 22);
			this.btnEditUndo.Text = "Undo";
			this.btnEditUndo.Click += new System.EventHandler(this.btnEditUndo_Click);
			// 
			// btnEditRedo
			// 
			this.btnEditRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnEditRedo.Image = ((System.Drawing.Image)(resources.GetObject("btnEditRedo.Image")));
			this.btnEditRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditRedo.Name = "btnEditRedo";
			this.btnEditRedo.Size = new System.Drawing.Size(23, 22);
			this.btnEditRedo.Text = "Redo";
			this.btnEditRedo.Click += new System.EventHandler(this.btnEditRedo_Click);
			// 
			// btnEditCut
			// 
			this.btnEditCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnEditCut.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCut.Image")));
			this.btnEditCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditCut.Name = "btnEditCut";
			this.btnEditCut.Size = new System.Drawing.Size(23, 22);
			this.btnEditCut.Text = "Cut";
			this.btnEditCut.Click += new System.EventHandler(this.btnEditCut_Click);
			// 
			// btnEditCopy
			// 
			this.btnEditCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnEditCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCopy.Image")));
			this.btnEditCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditCopy.Name = "btnEditCopy";
			this.btnEditCopy.Size = new System.Drawing.Size(23, 22);
			this.btnEditCopy.Text = "Copy";
			this.btnEditCopy.Click += new System.EventHandler(this.btnEditCopy_Click);
			// 
			// btnEditPaste
			// 
			this.btnEditPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnEditPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnEditPaste.Image")));
			this.btnEditPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditPaste.Name = "btnEditPaste";
			this.btnEditPaste.Size = new System.Drawing.Size(23, 22);
			this.btnEditPaste.Text = "Paste";
			this.btnEditPaste.Click += new System.EventHandler(this.btnEditPaste_Click);
			// 
			// btnEditFind
			// 
			this.btnEditFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnEditFind.Image = ((System.Drawing.Image)(resources.GetObject("btnEditFind.Image")));
			this.btnEditFind.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditFind.Name = "btnEditFind";
			this.btnEditFind.Size = new System.Drawing.Size(23, 22);
			this.btnEditFind.Text = "Find";
			this.btnEditFind.Click += new System.EventHandler(this.btnEditFind_Click);
			// 
			// btnEditReplace
			// 
			this.btnEditReplace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnEditReplace.Image = ((System.Drawing.Image)(resources.GetObject("btnEditReplace.Image")));
			this.btnEditReplace.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditReplace.Name = "btnEditReplace";
			this.btnEditReplace.Size = new System.Drawing.Size(23, 22);
			this.btnEditReplace.Text = "Replace";
			this.btnEditReplace.Click += new System.EventHandler(this.btnEditReplace_Click);
			// 
			// btnEditRefresh
			// 
			this.btnEditRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnEditRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnEditRefresh.Image")));
			this.btnEditRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditRefresh.Name = "btnEditRefresh";
			this.btnEditRefresh.Size = new System.Drawing.Size(23, 22);
			this.btnEditRefresh.Text = "Refresh";
			this.btnEditRefresh.Click += new System.EventHandler(this.btnEditRefresh_Click);
			// 
			// btnEditPreferences
			// 
			this.btnEditPreferences.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnEditPreferences.Image = ((System.Drawing.Image)(resources.GetObject("btnEditPreferences.Image")));
			this.btnEditPreferences.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditPreferences.Name = "btnEditPreferences";
			this.btnEditPreferences.Size = new System.Drawing.Size(23, 22);
			this.btnEditPreferences.Text = "Preferences";
			this.btnEditPreferences.Click += new System.EventHandler(this.btnEditPreferences_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// btnHelpContents
			// 
			this.btnHelpContents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnHelpContents.Image = ((System.Drawing.Image)(resources.GetObject("btnHelpContents.Image")));
			this.btnHelpContents.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnHelpContents.Name = "btnHelpContents";
			this.btnHelpContents.Size = new System.Drawing.Size(23, 22);
			this.btnHelpContents.Text = "Help";
			this.btnHelpContents.Click += new System.EventHandler(this.btnHelpContents_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblStatus, this.lblError, this.prgProgress, this.lblAction, this.lblDirty });
			this.statusStrip.Location = new System.Drawing.Point(0, 420);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(624, 22);
			this.statusStrip.TabIndex = 2;
			this.statusStrip.Text = "statusStrip1";
			// 
			// lblStatus
			// 
			this.lblStatus.ForeColor = System.Drawing.Color.Green;
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(0, 17);
			// 
			// lblError
			// 
			this.lblError.ForeColor = System.Drawing.Color.Red;
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(0, 17);
			// 
			// prgProgress
			// 
			this.prgProgress.Name = "prgProgress";
			this.prgProgress.Size = new System.Drawing.Size(100, 16);
			this.prgProgress.Visible = false;
			// 
			// SomeStringLabel
			// 
			this.SomeStringLabel.Location = new System.Drawing.Point(30, 52);
			this.SomeStringLabel.Name = "SomeStringLabel";
			this.SomeStringLabel.Size = new System.Drawing.Size(100, 23);
			this.SomeStringLabel.TabIndex = 3;
			this.SomeStringLabel.Text = "Some String:";
			this.SomeStringLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SomeIntegerLabel
			// 
			this.SomeIntegerLabel.Location = new System.Drawing.Point(30, 75);
			this.SomeIntegerLabel.Name = "SomeIntegerLabel";
			this.SomeIntegerLabel.Size = new System.Drawing.Size(100, 23);
			this.SomeIntegerLabel.TabIndex = 4;
			this.SomeIntegerLabel.Text = "Some Integer:";
			this.SomeIntegerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SomeDateLabel
			// 
			this.SomeDateLabel.Location = new System.Drawing.Point(30, 134);
			this.SomeDateLabel.Name = "SomeDateLabel";
			this.SomeDateLabel.Size = new System.Drawing.Size(100, 23);
			this.SomeDateLabel.TabIndex = 5;
			this.SomeDateLabel.Text = "Some Date:";
			this.SomeDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SomeBooleanCheckBox
			// 
			this.SomeBooleanCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.SomeBooleanCheckBox.Location = new System.Drawing.Point(52, 104);
			this.SomeBooleanCheckBox.Name = "SomeBooleanCheckBox";
			this.SomeBooleanCheckBox.Size = new System.Drawing.Size(98, 24);
			this.SomeBooleanCheckBox.TabIndex = 6;
			this.SomeBooleanCheckBox.Text = "Some Boolean:";
			this.SomeBooleanCheckBox.UseVisualStyleBackColor = true;
			this.SomeBooleanCheckBox.CheckedChanged += new System.EventHandler(this.SomeBooleanCheckBox_CheckedChanged);
			// 
			// SomeStringEdit
			// 
			this.SomeStringEdit.Location = new System.Drawing.Point(136, 52);
			this.SomeStringEdit.Name = "SomeStringEdit";
			this.SomeStringEdit.Size = new System.Drawing.Size(100, 20);
			this.SomeStringEdit.TabIndex = 7;
			this.SomeStringEdit.TextChanged += new System.EventHandler(this.SomeStringEdit_TextChanged);
			// 
			// SomeIntegerEdit
			// 
			this.SomeIntegerEdit.Location = new System.Drawing.Point(136, 78);
			this.SomeIntegerEdit.Name = "SomeIntegerEdit";
			this.SomeIntegerEdit.Size = new System.Drawing.Size(100, 20);
			this.SomeIntegerEdit.TabIndex = 8;
			this.SomeIntegerEdit.TextChanged += new System.EventHandler(this.SomeIntegerEdit_TextChanged);
			// 
			// SomeDateEdit
			// 
			this.SomeDateEdit.Location = new System.Drawing.Point(136, 134);
			this.SomeDateEdit.Name = "SomeDateEdit";
			this.SomeDateEdit.Size = new System.Drawing.Size(200, 20);
			this.SomeDateEdit.TabIndex = 9;
			this.SomeDateEdit.ValueChanged += new System.EventHandler(this.SomeDateEdit_ValueChanged);
			// 
			// lblAction
			// 
			this.lblAction.Image = ((System.Drawing.Image)(resources.GetObject("lblAction.Image")));
			this.lblAction.Name = "lblAction";
			this.lblAction.Size = new System.Drawing.Size(16, 17);
			this.lblAction.ToolTipText = "Action";
			this.lblAction.Visible = false;
			// 
			// lblDirty
			// 
			this.lblDirty.Image = ((System.Drawing.Image)(resources.GetObject("lblDirty.Image")));
			this.lblDirty.Name = "lblDirty";
			this.lblDirty.Size = new System.Drawing.Size(16, 17);
			this.lblDirty.ToolTipText = "Dirty";
			this.lblDirty.Visible = false;
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(624, 442);
			this.Controls.Add(this.SomeDateEdit);
			this.Controls.Add(this.SomeIntegerEdit);
			this.Controls.Add(this.SomeStringEdit);
			this.Controls.Add(this.SomeBooleanCheckBox);
			this.Controls.Add(this.SomeDateLabel);
			this.Controls.Add(this.SomeIntegerLabel);
			this.Controls.Add(this.SomeStringLabel);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainForm";
			this.Text = "(new) - Pascal Generic GUI w/ PascalABC";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Designer

		/// <summary>
		/// Busy-waits dt milliseconds while pumping window messages, so the form stays responsive
		/// and other handlers can run during the wait.
		/// </summary>
		internal void delayFor(double dt)
		{
			int startTime = 0;

			// Environment.TickCount counts milliseconds since system start in an int, and that
			// counter can wrap.
			startTime = Environment.TickCount;
			// The loop body runs at least once, so even dt of 0 processes one round of messages.
			do
			{
				// Because this dispatches queued events, another command can start inside the
				// wait; each action disables its own menu item and button first so that it cannot
				// start again this way.
				System.Windows.Forms.Application.DoEvents();
			}
			while(!(unchecked(Environment.TickCount - startTime) > dt));
		}//end sub delayFor

		/// <summary>
		/// Placeholder work used by most actions: it pumps messages, waits about 3000 ms and
		/// reports success.
		/// </summary>
		internal Boolean Something()
		{
			// Lets a pending repaint, such as the status text just set by the caller, show before
			// the wait starts.
			Application.DoEvents();

			// 3000 is in milliseconds, matching the TickCount difference that delayFor compares
			// against dt.
			delayFor(3000);

			// Every caller treats true as "done", so each action's status message reads "...
			// done." after the wait.
			return true;
		}

		//this will vary from application to application
		internal void objModel_PropertyChanged(String propertyName)
		{
			// Called by the model through the delegate FileNew registers; propertyName selects
			// which control, title or indicator to update.
			String sMessage = "";

			try
			{
				//prevent cycling
				MainFormUnit.bStopControlEvents = true;

				//Example of using PropertyChanged instead of RefreshModel with control-specific code:
				switch (propertyName)
				{
					// Key drives the window title; for a key of Alpha the title becomes "'Alpha' -
					// Pascal Generic GUI w/ PascalABC" followed directly by the current date and
					// time.
					case "Key":
						sMessage = string.Format("'{0}' - Pascal Generic GUI w/ PascalABC", MainFormUnit.objModel.Key);

						// Appending DateTime.Now makes the title change on each Key notification
						// even when the key itself is the same.
						this.Text=sMessage + System.DateTime.Now.ToString();

						sMessage = "handled event: " + "'" + propertyName + "'" + " = " + "'" + MainFormUnit.objModel.Key + "' ";
						// Each handled property is echoed as one line, for instance "handled
						// event: 'Key' = 'Alpha' ", through PABCSystem.Writeln.
						PABCSystem.PABCSystem.Writeln(sMessage);

						break;

					// Setting Text here raises SomeStringEdit_TextChanged, which does nothing
					// because the flag was set above.
					case "SomeString":
						this.SomeStringEdit.Text = MainFormUnit.objModel.SomeString;
						
						sMessage = "handled event: " + "'" + propertyName + "'" + " = " + "'" + MainFormUnit.objModel.SomeString + "' ";
						PABCSystem.PABCSystem.Writeln(sMessage);
						
						break;

					case "SomeInteger":
						// The integer goes back into the text box as text, the reverse of the
						// StrToInt conversion in SomeIntegerEdit_TextChanged.
						this.SomeIntegerEdit.Text = PABCSystem.PABCSystem.IntToStr(MainFormUnit.objModel.SomeInteger);
						
						sMessage = "handled event: " + "'" + propertyName + "'" + " = " + "'" + MainFormUnit.objModel.SomeInteger.ToString() + "' ";
						PABCSystem.PABCSystem.Writeln(sMessage);
						
						break;

					case "SomeBoolean":
						// Setting Checked raises CheckedChanged only when the value actually
						// changes, and the flag stops even that from reaching the model.
						this.SomeBooleanCheckBox.Checked = MainFormUnit.objModel.SomeBoolean;
						
						sMessage = "handled event: " + "'" + propertyName + "'" + " = " + "'" + MainFormUnit.objModel.SomeBoolean.ToString() + "' ";
						PABCSystem.PABCSystem.Writeln(sMessage);
						
						break;

					case "SomeDateTime":
						// Assigning Value raises the picker's ValueChanged, which the flag keeps
						// from writing back to the model.
						this.SomeDateEdit.Value = MainFormUnit.objModel.SomeDateTime;
						
						sMessage = "handled event: " + "'" + propertyName + "'" + " = " + "'" + MainFormUnit.objModel.SomeDateTime.ToString() + "' ";
						PABCSystem.PABCSystem.Writeln(sMessage);
						
						break;

					case "Dirty":

						// Looks the label up by Name in the status strip's own items only
						// (searchAllChildren false); index 0 requires an item named "lblDirty" to
						// exist there, which the designer guarantees.
						var lblDirty = this.statusStrip.Items.Find("lblDirty",false)[0];

						//change visibility of save indicator controls
						lblDirty.Visible = MainFormUnit.objModel.Dirty;

						sMessage = "handled event: " + "'" + propertyName + "'" + " = " + "'" + MainFormUnit.objModel.Dirty.ToString() + "' ";
						PABCSystem.PABCSystem.Writeln(sMessage);
						
						break;

					// Any property name without a branch is only reported, so a new model property
					// shows up here until a branch is added for it.
					default:

						sMessage = "unhandled event: " + "'" + propertyName + "'";
						PABCSystem.PABCSystem.Writeln(sMessage);
						
						break;
				}
			}
			catch (Exception ex)
			{
				// A failure while updating controls is logged; the finally block still clears the
				// flag.
				sMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "objModel_PropertyChanged", ex.StackTrace.ToString());
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sMessage);
			}
			finally
			{
				// Clearing the flag in finally means user edits are forwarded again even when a
				// branch above threw.
				MainFormUnit.bStopControlEvents = false;
			}
		}//end sub objModel_PropertyChanged

		//! <summary>
		//! Clear fields on form.
		//! </summary>
		internal Boolean FileNew()
		{
			// Stays false unless every step succeeds, which is the only failure signal callers
			// such as Load and ActionFileNewOnExecute get.
			Boolean bReturn = default(Boolean);
			
			String sMessage = "";
			ModelBase.TProcArgString proc;

			try
			{
				// Processes pending messages before the old model is torn down.
				Application.DoEvents();

				//prepare proc for PropertyChanged event data (passed on to view)
				proc = new ModelBase.TProcArgString(this.objModel_PropertyChanged);

				// The first call, from Load, finds no model; later calls replace an existing one,
				// so no unsaved check happens here and callers must ask first.
				if (MainFormUnit.objModel != null)
				{
					//unregister for model changes
					MainFormUnit.objModel.RemoveHandler(proc);
					// The old model is destroyed only after the form has stopped listening to it.
					MainFormUnit.objModel.Destroy();
				}
					
				//create instance
				MainFormUnit.objModel = new SomeModel.TSomeModel();

				//register for model changes
				MainFormUnit.objModel.AddHandler(proc);

				// The handler is registered before this refresh, so the refresh can reach
				// objModel_PropertyChanged and put the new model's values into the controls.
				MainFormUnit.objModel.RefreshModel(false);

				//report success to caller
				bReturn = true;	
			}
			catch (Exception ex)
			{
				sMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "FileNew", ex.StackTrace.ToString());
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sMessage);
			}
			finally
			{
			}

			// Returns false when any step threw; the error has already been logged here.
			return bReturn;
		}//end sub FileNew

		//! <summary>
		//! Load a Model from the settings file. Update field values on form.
		//! </summary>
		//! <returns></returns>
		internal Boolean FileOpen()
		{
			// Reports success only when the settings were read and the model refreshed.
			Boolean bReturn = default(Boolean);
			
			String sMessage = "";
			String sFilename = "";
			
			try
			{
				Application.DoEvents();

				// Every model is read from and written to this one settings file; the model's Key,
				// set by the caller, selects which entry is loaded.
				sFilename = "SomeIni.ini";

				//update model from stored settings
				if (SomeModel.TSomeModel.OpenFromSettings(ref MainFormUnit.objModel, sFilename) == false)
				{
					// A false result from OpenFromSettings is turned into an exception so that it
					// is logged and the method returns false.
					throw new Exception("open failed.");
				}

				//change controls into model's state
				MainFormUnit.objModel.RefreshModel(false);

				// objModel is passed by ref above, so the refresh runs on whatever model that call
				// left in the shared field.
				bReturn = true;	
			}
			catch (Exception ex)
			{
				sMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "FileOpen", ex.StackTrace.ToString());
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sMessage);
			}
			finally
			{
			}
			
			// ActionFileOpenOnExecute turns a false result into its own "open failed." exception.
			return bReturn;
		}//end FileOpen

		//! <summary>
		//! Save the model to the settings file, asking for a name when it has none or when saving as; sets the status message.
		//! </summary>
		//! <param name="bSaveAs">boolean</param>
		//! <param name="StatusMessage"></param>
		//! <returns>boolean</returns>
		internal Boolean FileSave(Boolean bSaveAs, ref String sStatusMessage)
		{
			// Returns true both when the model was saved and when the user cancelled the name
			// prompt; only an exception yields false.
			Boolean bReturn = false;

			// Reset to false at the start of the try below; only an empty or "(new)" name sets it
			// again.
			Boolean bCancel = true;
			
			String sMessage = "";
			String sInputBoxMessage = "";
			
			try
			{
				// From here on a true value means the user declined to give a name, not that
				// something failed.
				bCancel = false;

				Application.DoEvents();

				//first save or file saveas always gets name from user
				if (string.IsNullOrWhiteSpace(MainFormUnit.objModel.Key) || MainFormUnit.objModel.Key == "(new)" || bSaveAs)
				{
					// The prompt is shown when the key is blank or "(new)", or on Save As; the
					// current key is the suggested default, and a cancelled InputBox returns an
					// empty string.
					sInputBoxMessage = Microsoft.VisualBasic.Interaction.InputBox("Enter Name for model:", "Save...", MainFormUnit.objModel.Key);

					// "(new)" is the title placeholder for an unnamed model, so it is refused as a
					// name just like blank input; for example entering "Alpha" sets Key to
					// "Alpha".
					if (!String.IsNullOrWhiteSpace(sInputBoxMessage) && sInputBoxMessage != "(new)")
					{
						MainFormUnit.objModel.Key = sInputBoxMessage;
					}
					else
					{
						// Cancelling leaves the key and the model's Dirty state as they were.
						bCancel = true;
					}
				}

				// The status text is written through the ref parameter, so the caller's own
				// message variable is replaced.
				if (bCancel)
				{
					sStatusMessage = "Save cancelled.";
				}
				else
				{
					// Saves under the key chosen above into SomeIni.ini; a false result becomes an
					// exception, so it is logged and the method returns false.
					if (SomeModel.TSomeModel.SaveToSettings(ref MainFormUnit.objModel,"SomeIni.ini") == false)
					{
						throw new Exception("save failed.");
					}

					// Set only after SaveToSettings reported success.
					sStatusMessage = "Save done.";
				}
				// Reached on both the saved and the cancelled path; a caller that needs to tell
				// them apart must check the status message or the model's Dirty state.
				bReturn = true;
			}
			catch (Exception ex)
			{
				sMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "FileSave", ex.StackTrace.ToString());
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sMessage);
			}
			finally
			{
			}

			// Returns false only when an exception was caught and logged above.
			return bReturn;
		}//end sub FileSave

		//! <summary>
		//! Check if model is dirty, call Dialog w/ Save,DoNotSave,Cancel as required; Save executes, DoNotSave abandons changes, Cancel ends operation; also updates status messages.
		//! </summary>
		//! <returns>boolean</returns>
		internal Boolean CheckForSaveOrCancel(ref String sStatusMessage)
		{
			// Returns true when the caller should stop, and false when it may go on: the model is
			// missing, clean, saved, or the user chose not to save.
			Boolean bReturn = false, bCancel = false;

			String sMessage = "";
			String sMessageBoxMessage = "";

			try
			{
				bCancel = false;
				
				// With no model, or a clean one, no dialog appears and the method returns false.
				if (MainFormUnit.objModel != null)
				{					
					//give choices
					if (MainFormUnit.objModel.Dirty)
					{
						// The dialog names the model by its key so the user knows which changes
						// are at stake.
						sMessageBoxMessage = string.Format("Save changes?: '{0}' ", PABCSystem.PABCSystem.CreateSet(MainFormUnit.objModel.Key));
						
						// Yes, No and Cancel map to save-then-continue, continue without saving,
						// and stop.
						switch (Microsoft.VisualBasic.Interaction.MsgBox(sMessageBoxMessage, Microsoft.VisualBasic.MsgBoxStyle.YesNoCancel, "Save As..."))
						{
							// Cancel sets the result to true, so New, Open, Exit or the window
							// close does not go ahead.
							case Microsoft.VisualBasic.MsgBoxResult.Cancel:
								//User clicked Cancel, so exit the control.
								bCancel = true;
								break;

							case Microsoft.VisualBasic.MsgBoxResult.Yes:
								//User clicked Yes, so save.
								if (FileSave(true, ref sStatusMessage))
								{
									// FileSave also returns true when its name prompt is
									// cancelled; the model is then still dirty, and that stops
									// the caller as Cancel does.
									bCancel = MainFormUnit.objModel.Dirty;
								}
								else
								{
									// bCancel is set before the throw, and the finally below
									// copies it into the result, so a failed save also stops the
									// caller.
									bCancel = true;
									throw new Exception("save failed.");
								}
								break;

							// Choosing No lets the caller discard the unsaved changes; FileNew,
							// for one, destroys the old model without saving it.
							case Microsoft.VisualBasic.MsgBoxResult.No:
								//User clicked No, so just continue.
								bCancel = false;
								break;

							// Any other result is logged by the catch below, and the method then
							// returns the bCancel value already set, which is false.
							default:
								//User clicked ?
								throw new Exception("unexpected response enum");

						}//end switch
					}//end if objModel.Dirty
				}//end if objModel!=null
			}
			catch (Exception ex)
			{
				sMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "CheckSaveAndContinue", ex.StackTrace.ToString());
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sMessage);
			}
			finally
			{
				// Copying in finally makes the result reflect bCancel whether the switch finished
				// normally or threw.
				bReturn = bCancel;
			}

			return bReturn;
		}
		#endregion Methods

		#region Actions
		//===============================================================
		#region File

		internal void ActionFileNewOnExecute(object sender, EventArgs e)
		{
			// New first asks about unsaved changes, then starts the progress display, and replaces
			// the model only if the user did not cancel.
			string sMessage = "";
			string sStatusMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sStatusMessage = "";
					// The dialog comes before the progress bar starts, so the Save prompt and any
					// name prompt appear while the status bar is idle.
					bool bCancel = CheckForSaveOrCancel(ref sStatusMessage);//exits if user cancels; allows for save On
					
					sMessage = "New...";
					sProgressMessage = "";
					// The progress helper gets the status labels, bar and action label by ref and
					// the menu image to show in lblAction.
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction, mnuFileNew.Image);
					// Disabling both triggers keeps New from starting again while FileNew pumps
					// messages.
					mnuFileNew.Enabled = false;
					btnFileNew.Enabled = false;

					// When the check returned true nothing is replaced and the status reads "New
					// cancelled.".
					if (bCancel)
					{
						sMessage = "New cancelled.";
					}
					else
					{
						// FileNew logs its own errors and returns false; the throw here makes the
						// outer catch show the failure in the status bar.
						if (FileNew() == false) 
						{
					       throw new Exception("New failed.");
						}
						sMessage = "New done.";
					}
				}
				finally
				{
					// Restored in finally, so the triggers come back even when FileNew failed.
					mnuFileNew.Enabled = true;
					btnFileNew.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				// The outer catch runs after the inner finally has already stopped the bar once
				// with sMessage; it stops it again with an empty message and the formatted error.
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionFileNewOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionFileOpenOnExecute(object sender, EventArgs e)
		{
			// Open asks about unsaved changes, then for a model name, and loads only if both steps
			// went ahead.
			string sMessage = "";
			string sStatusMessage = "";
			string sProgressMessage = "";
			string sInputBoxMessage = "";

			try
			{
				try
				{
					sStatusMessage = "";
					// sStatusMessage collects the status of any save made in the dialog, and it is
					// reused in the final message.
					bool bCancel = CheckForSaveOrCancel(ref sStatusMessage);//exits if user cancels; allows for save On

					sMessage = "Opening...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuFileOpen.Image);
					mnuFileOpen.Enabled = false;
					btnFileOpen.Enabled = false;

					if (bCancel)
					{
						sMessage = "Open cancelled during Save.";
					}
					else
					{
						// The prompt has no default text, so cancelling or pressing OK on an empty
						// box gives an empty string and counts as cancel.
						sInputBoxMessage = Microsoft.VisualBasic.Interaction.InputBox("Please enter model name:", "Open...", "");

						// "(new)" and blank names are refused the same way FileSave refuses them.
						if (!String.IsNullOrWhiteSpace(sInputBoxMessage) && sInputBoxMessage != "(new)")
						{
							// The key is written into the current model before loading, so
							// FileOpen reads the settings for this name.
							MainFormUnit.objModel.Key = sInputBoxMessage;
						}
						else
						{
							bCancel = true;
						}
						
						if(bCancel)
						{
							sMessage = "Open cancelled during model name input.";
						}
						else
						{
							// FileOpen reports failures only by returning false; this throw sends
							// the failure to the outer catch for display.
							if (FileOpen() == false) 
							{
								throw new Exception("open failed.");
							}
							// Prefixes whatever the save step reported: with a save first the text
							// reads "Save done.; Open done.", without one it reads "; Open done.".
							sMessage = sStatusMessage + "; Open done.";
						}
					}
				}
				finally
				{
					// Both Open triggers are enabled again on every path, cancelled ones included.
					mnuFileOpen.Enabled = true;
					btnFileOpen.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				// Open failures are shown through the second StopProgressBar call and written to
				// the log file.
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionFileOpenOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionFileSaveOnExecute(object sender, EventArgs e)
		{
			// Save has no dirty check of its own; FileSave decides whether to ask for a name.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Saving...";
					sProgressMessage = "";
					// The initial "Saving..." text is shown while FileSave runs; FileSave then
					// replaces it through the ref parameter.
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuFileSave.Image);
					mnuFileSave.Enabled = false;
					btnFileSave.Enabled = false;

					// sMessage is passed by ref, so after this call it holds "Save done." or "Save
					// cancelled." and the finally shows that text.
					if (FileSave(false, ref sMessage) == false)
					{
						// Reached only when FileSave caught an exception; a cancelled name prompt
						// returns true and does not get here.
						throw new Exception("Save failed.");
					}
				}
				finally
				{
					// Restored in finally, so a failing save does not leave Save disabled.
					mnuFileSave.Enabled = true;
					btnFileSave.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				// A failed save leaves sMessage as "Saving..." in the finally display, and this
				// catch then shows the error.
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionFileSaveOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionFileSaveAsOnExecute(object sender, EventArgs e)
		{
			// Save As differs from Save only in passing bSaveAs true, which always makes FileSave
			// ask for a name.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Saving As...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuFileSaveAs.Image);
					// No toolbar button exists for Save As, so only the menu item is disabled.
					mnuFileSaveAs.Enabled = false;

					// As with Save, sMessage comes back as "Save done." or "Save cancelled."
					// through the ref parameter.
					if (FileSave(true, ref sMessage) == false)
					{
						throw new Exception("Save As failed.");
					}
				}
				finally
				{
					mnuFileSaveAs.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionFileSaveAsOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionFilePrintOnExecute(object sender, EventArgs e)
		{
			// Print runs the placeholder Something and reports the outcome in the status bar.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Print...";
					sProgressMessage = "";
					// Uses the Print menu item's image while the action runs.
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuFilePrint.Image);
					mnuFilePrint.Enabled = false;
					btnFilePrint.Enabled = false;

					// Something pumps messages for about three seconds, during which the disabled
					// Print item and button keep a second print from starting.
					if (Something())
					{
					    sMessage = "Print done.";
					}
					else
					{
						sMessage = "Print cancelled.";
					}
				}
				finally
				{
					mnuFilePrint.Enabled = true;
					btnFilePrint.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionFilePrintOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionFilePrintSetupOnExecute(object sender, EventArgs e)
		{
			// Print Setup follows the same disable, wait and restore pattern with no picture and
			// no toolbar button.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Print Setup...";
					sProgressMessage = "";
					// Passing null as the picture gives the helper no image for lblAction.
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuFilePrintSetup.Enabled = false;

					if (Something())
					{
					    sMessage = "Print Setup done.";
					}
					else
					{
						sMessage = "Print Setup cancelled.";
					}
				}
				finally
				{
					mnuFilePrintSetup.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionFilePrintSetupOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionFileExitOnExecute(object sender, EventArgs e)
		{
			// Exit asks about unsaved changes before closing the window.
			string sMessage = "";
			string sStatusMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sStatusMessage = "";
					// A true result, including the case where the user chose Yes but cancelled the
					// name prompt, keeps the window open.
					bool bCancel = CheckForSaveOrCancel(ref sStatusMessage);//exits if user cancels; allows for save On
					
					sMessage = "Exit...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					// This must happen before Close(): the closing handler reads the flag, and
					// with the item still enabled the user would be asked about saving a second
					// time.
					mnuFileExit.Enabled = false;

					if (bCancel)
					{
						sMessage = "Exit cancelled.";
					}
					else
					{
						// Close() raises MainForm_FormClosing synchronously, which unregisters and
						// clears the model unless something cancels the close.
						Close();
					}
				}
				finally
				{
					// Re-enabling happens after Close() has returned, so if the close was
					// cancelled the window closing path asks again.
					mnuFileExit.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionFileExitOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}
		#endregion File
	
		//===============================================================
		#region Edit

		internal void ActionEditUndoOnExecute(object sender, EventArgs e)
		{
			// Undo is a placeholder: it disables its menu item and button, waits through Something
			// and reports "Undo done.".
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Undo...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuEditUndo.Image);
					mnuEditUndo.Enabled = false;
					btnEditUndo.Enabled = false;

					// The only work is the timed wait; the model is not changed.
					if (Something())
					{
					    sMessage = "Undo done.";
					}
					else
					{
						sMessage = "Undo cancelled.";
					}
				}
				finally
				{
					mnuEditUndo.Enabled = true;
					btnEditUndo.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditUndoOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditRedoOnExecute(object sender, EventArgs e)
		{
			// Redo mirrors Undo, with its own menu item, button and image.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Redo...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuEditRedo.Image);
					mnuEditRedo.Enabled = false;
					btnEditRedo.Enabled = false;

					if (Something())
					{
					    sMessage = "Redo done.";
					}
					else
					{
						sMessage = "Redo cancelled.";
					}
				}
				finally
				{
					mnuEditRedo.Enabled = true;
					btnEditRedo.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditRedoOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditSelectAllOnExecute(object sender, EventArgs e)
		{
			// Select All disables only its menu item, as it has no toolbar button.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Select All...";
					sProgressMessage = "";
					// No picture is passed for this menu-only command.
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuEditSelectAll.Enabled = false;

					if (Something())
					{
					    sMessage = "Select All done.";
					}
					else
					{
						sMessage = "Select All cancelled.";
					}
				}
				finally
				{
					mnuEditSelectAll.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditSelectAllOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditCutOnExecute(object sender, EventArgs e)
		{
			// Cut disables both its menu item and btnEditCut for the duration of the wait.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Cut...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuEditCut.Image);
					mnuEditCut.Enabled = false;
					btnEditCut.Enabled = false;

					if (Something())
					{
					    sMessage = "Cut done.";
					}
					else
					{
						sMessage = "Cut cancelled.";
					}
				}
				finally
				{
					mnuEditCut.Enabled = true;
					btnEditCut.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditCutOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditCopyOnExecute(object sender, EventArgs e)
		{
			// Copy disables both its menu item and btnEditCopy while Something runs.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Copy...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuEditCopy.Image);
					mnuEditCopy.Enabled = false;
					btnEditCopy.Enabled = false;

					if (Something())
					{
					    sMessage = "Copy done.";
					}
					else
					{
						sMessage = "Copy cancelled.";
					}
				}
				finally
				{
					mnuEditCopy.Enabled = true;
					btnEditCopy.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditCopyOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditPasteExecute(object sender, EventArgs e)
		{
			// Paste follows the same pattern; its name lacks the "On" the sibling actions use.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Paste...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuEditPaste.Image);
					mnuEditPaste.Enabled = false;
					btnEditPaste.Enabled = false;

					if (Something())
					{
					    sMessage = "Paste done.";
					}
					else
					{
						sMessage = "Paste cancelled.";
					}
				}
				finally
				{
					mnuEditPaste.Enabled = true;
					btnEditPaste.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditPasteExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditPasteSpecialOnExecute(object sender, EventArgs e)
		{
			// Paste Special is menu-only, so only mnuEditPasteSpecial is disabled, and no picture
			// is shown.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Paste Special...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuEditPasteSpecial.Enabled = false;

					if (Something())
					{
					    sMessage = "Paste Special done.";
					}
					else
					{
						sMessage = "Paste Special cancelled.";
					}
				}
				finally
				{
					mnuEditPasteSpecial.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditPasteSpecialOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditDeleteOnExecute(object sender, EventArgs e)
		{
			// Delete disables only its menu item, since there is no delete button, but still shows
			// the menu image.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Delete...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuEditDelete.Image);
					// The finally below re-enables this item even if the wait throws.
					mnuEditDelete.Enabled = false;

					if (Something())
					{
					    sMessage = "Delete done.";
					}
					else
					{
						sMessage = "Delete cancelled.";
					}
				}
				finally
				{
					mnuEditDelete.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditDeleteOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditFindOnExecute(object sender, EventArgs e)
		{
			// Find disables both its menu item and btnEditFind while it runs.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Find...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuEditFind.Image);
					mnuEditFind.Enabled = false;
					btnEditFind.Enabled = false;

					if (Something())
					{
					    sMessage = "Find done.";
					}
					else
					{
						sMessage = "Find cancelled.";
					}
				}
				finally
				{
					mnuEditFind.Enabled = true;
					btnEditFind.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditFindOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditReplaceOnExecute(object sender, EventArgs e)
		{
			// Replace disables both its menu item and btnEditReplace while it runs.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Replace...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuEditReplace.Image);
					mnuEditReplace.Enabled = false;
					btnEditReplace.Enabled = false;

					if (Something())
					{
					    sMessage = "Replace done.";
					}
					else
					{
						sMessage = "Replace cancelled.";
					}
				}
				finally
				{
					mnuEditReplace.Enabled = true;
					btnEditReplace.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditReplaceOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditGoToOnExecute(object sender, EventArgs e)
		{
			// Go To is menu-only and shows no picture; its status text is spelled "GoTo".
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "GoTo...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuEditGoto.Enabled = false;

					if (Something())
					{
					    sMessage = "GoTo done.";
					}
					else
					{
						sMessage = "GoTo cancelled.";
					}
				}
				finally
				{
					mnuEditGoto.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditGoToOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditRefreshOnExecute(object sender, EventArgs e)
		{
			// Refresh is the one Edit action that asks the model to refresh before the timed wait.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Refresh...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuEditRefresh.Image);
					mnuEditRefresh.Enabled = false;
					btnEditRefresh.Enabled = false;

					// The refresh runs while the form still listens to the model, so changed
					// values can reach the controls through objModel_PropertyChanged.
					MainFormUnit.objModel.RefreshModel(false);

					// The wait after the refresh only delays the "Refresh done." message.
					if (Something())
					{
					    sMessage = "Refresh done.";
					}
					else
					{
						sMessage = "Refresh cancelled.";
					}
				}
				finally
				{
					mnuEditRefresh.Enabled = true;
					btnEditRefresh.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditRefreshOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionEditPreferencesOnExecute(object sender, EventArgs e)
		{
			// Preferences disables both its menu item and btnEditPreferences and shows the menu
			// image.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Preferences...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuEditPreferences.Image);
					mnuEditPreferences.Enabled = false;
					btnEditPreferences.Enabled = false;

					if (Something())
					{
					    sMessage = "Preferences done.";
					}
					else
					{
						sMessage = "Preferences cancelled.";
					}
				}
				finally
				{
					mnuEditPreferences.Enabled = true;
					btnEditPreferences.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionEditPreferencesOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}
		#endregion Edit

		//===============================================================
		#region Window

		internal void ActionWindowNewWindowOnExecute(object sender, EventArgs e)
		{
			// New Window is a menu-only placeholder: disable, wait about three seconds, report,
			// restore.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "New Window...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuWindowNewWindow.Enabled = false;

					if (Something())
					{
					    sMessage = "New Window done.";
					}
					else
					{
						sMessage = "New Window cancelled.";
					}
				}
				finally
				{
					mnuWindowNewWindow.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionWindowNewWindowOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionWindowTileOnExecute(object sender, EventArgs e)
		{
			// Tile follows the same menu-only placeholder pattern with no picture.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Tile...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuWindowTile.Enabled = false;

					if (Something())
					{
					    sMessage = "Tile done.";
					}
					else
					{
						sMessage = "Tile cancelled.";
					}
				}
				finally
				{
					mnuWindowTile.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionWindowTileOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionWindowCascadeOnExecute(object sender, EventArgs e)
		{
			// Cascade follows the same menu-only placeholder pattern with no picture.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Cascade...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuWindowCascade.Enabled = false;

					if (Something())
					{
					    sMessage = "Cascade done.";
					}
					else
					{
						sMessage = "Cascade cancelled.";
					}
				}
				finally
				{
					mnuWindowCascade.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionWindowCascadeOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionWindowArrangeAllExecute(object sender, EventArgs e)
		{
			// Arrange All follows the same menu-only placeholder pattern; its error log entry uses
			// the Execute spelling of its name.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Arrange All...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuWindowArrangeAll.Enabled = false;

					if (Something())
					{
					    sMessage = "Arrange All done.";
					}
					else
					{
						sMessage = "Arrange All cancelled.";
					}
				}
				finally
				{
					mnuWindowArrangeAll.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionWindowArrangeAllExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionWindowHideExecute(object sender, EventArgs e)
		{
			// Hide follows the placeholder pattern and does not change the window's visibility.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Hide...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuWindowHide.Enabled = false;

					if (Something())
					{
					    sMessage = "Hide done.";
					}
					else
					{
						sMessage = "Hide cancelled.";
					}
				}
				finally
				{
					mnuWindowHide.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionWindowHideExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionWindowShowExecute(object sender, EventArgs e)
		{
			// Show follows the placeholder pattern and does not change the window's visibility.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Show...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuWindowShow.Enabled = false;

					if (Something())
					{
					    sMessage = "Show done.";
					}
					else
					{
						sMessage = "Show cancelled.";
					}
				}
				finally
				{
					mnuWindowShow.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionWindowShowExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}
		#endregion Window

		//===============================================================
		#region Help

		internal void ActionHelpHelpContentsOnExecute(object sender, EventArgs e)
		{
			// Help Contents disables both its menu item and the toolbar Help button and shows the
			// menu image.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Help Contents...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuHelpHelpContents.Image);
					mnuHelpHelpContents.Enabled = false;
					btnHelpContents.Enabled = false;

					if (Something())
					{
					    sMessage = "Help Contents done.";
					}
					else
					{
						sMessage = "Help Contents cancelled.";
					}
				}
				finally
				{
					mnuHelpHelpContents.Enabled = true;
					btnHelpContents.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionHelpHelpContentsOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionHelpHelpIndexOnExecute(object sender, EventArgs e)
		{
			// Help Index is menu-only and shows no picture during the wait.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Help Index...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuHelpHelpIndex.Enabled = false;

					if (Something())
					{
					    sMessage = "Help Index done.";
					}
					else
					{
						sMessage = "Help Index cancelled.";
					}
				}
				finally
				{
					mnuHelpHelpIndex.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionHelpHelpIndexOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionHelpHelpOnHelpOnExecute(object sender, EventArgs e)
		{
			// Help On Help is menu-only and shows no picture during the wait.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Help On Help...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuHelpHelpOnHelp.Enabled = false;

					if (Something())
					{
					    sMessage = "Help On Help done.";
					}
					else
					{
						sMessage = "Help On Help cancelled.";
					}
				}
				finally
				{
					mnuHelpHelpOnHelp.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionHelpHelpOnHelpOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionHelpLicenceInformationOnExecute(object sender, EventArgs e)
		{
			// Licence Information is menu-only and shows no picture during the wait.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Licence Information...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuHelpLicenceInformation.Enabled = false;

					if (Something())
					{
					    sMessage = "Licence Information done.";
					}
					else
					{
						sMessage = "Licence Information cancelled.";
					}
				}
				finally
				{
					mnuHelpLicenceInformation.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionHelpLicenceInformationOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionHelpCheckForUpdatesOnExecute(object sender, EventArgs e)
		{
			// Check For Updates is menu-only and only waits through Something.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "Check For Updates...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, null);
					mnuHelpCheckForUpdates.Enabled = false;

					if (Something())
					{
					    sMessage = "Check For Updates done.";
					}
					else
					{
						sMessage = "Check For Updates cancelled.";
					}
				}
				finally
				{
					mnuHelpCheckForUpdates.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionHelpCheckForUpdatesOnExecute", ex.StackTrace.ToString());
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}

		internal void ActionHelpAboutOnExecute(object sender, EventArgs e)
		{
			// About disables only its menu item but passes its image to the progress helper.
			string sMessage = "";
			string sProgressMessage = "";

			try
			{
				try
				{
					sMessage = "About...";
					sProgressMessage = "";
					valrirex_laz_application.valrirex_laz_application.StartProgressBarWithPicture(sMessage, sProgressMessage, true, false, 0, 100, ref lblStatus, ref lblError, ref prgProgress, ref lblAction, mnuHelpAbout.Image);
					mnuHelpAbout.Enabled = false;

					if (Something())
					{
					    sMessage = "About done.";
					}
					else
					{
						sMessage = "About cancelled.";
					}
				}
				finally
				{
					mnuHelpAbout.Enabled = true;
					valrirex_laz_application.valrirex_laz_application.StopProgressBar(sMessage, sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				}
			}
			catch (Exception ex)
			{
				sProgressMessage = Valrirex_Laz_Utility.Valrirex_Laz_Utility.FormatErrorForLog(ex.Message, "ActionHelpAboutOnExecute", ex.StackTrace.ToString());
				// As in every action, the error reaches the status bar through the second
				// StopProgressBar call before it is written to the log file.
				valrirex_laz_application.valrirex_laz_application.StopProgressBar("", sProgressMessage, ref this.lblStatus, ref this.lblError, ref this.prgProgress, ref this.lblAction);//stop and display message
				Valrirex_Laz_Utility.Valrirex_Laz_Utility.LogErrorToFile(sProgressMessage);
			}
		}
		#endregion Help
	#endregion Actions
	}//end class MainForm
}//end namespace MainFormUnit
