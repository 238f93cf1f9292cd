/*
 * Implements the control's behaviour. The browse button opens an open-file, folder or save dialog
 * chosen by DialogType and records OK or Cancel in the shared dialog result. It writes any chosen
 * path through SelectedPath, returns focus to the textbox, and then raises OnBrowseButtonClick.
 * Text change, leave and keydown on the textbox are passed on to the control's own events, and
 * resizing keeps a minimum width and refits the textbox and button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace TA.PlayerControls
{
    public partial class AABrowseControl
    {

        public void EnableDisableTextBox()
        {
            if (IsTextBoxEnable == TA.PlayerControls.AABrowseControl.ManualEntry.Enable)
            {
                this.txtAABrowsePath.ReadOnly = false;
            }
            else
            {
                // Setting ReadOnly can switch a TextBox to the system read-only background, so the
                // current color is saved and set again afterwards.
                System.Drawing.Color forbackcolor = this.txtAABrowsePath.BackColor;
                this.txtAABrowsePath.ReadOnly = true;
                this.txtAABrowsePath.BackColor = forbackcolor;
            }

        }

        /// <summary>
        /// Dialog Browse event..
        /// </summary>
        private void BtnBrowse_Click(Object sender, EventArgs e)
        {
            if (DialogType == BrowseOption.FileBrowser)
            {
                GetInterationalFilename();
            }
            else if (DialogType == BrowseOption.FolderBrowser)
            {
                GetDirectoryPath();
            }
            else if (DialogType == BrowseOption.SaveFile)
            {
                GetSaveFile();
            }
            // Runs after the dialog closes, whether it returned OK or Cancel, and before
            // OnBrowseButtonClick is raised.
            txtAABrowsePath.Focus();
            // Raise event when dialog box end..

            if (OnBrowseButtonClick != null)
            {
                OnBrowseButtonClick(sender, e);
            }
        }

        private void _oBrows_Resize(Object sender, EventArgs e)
        {
            // The width floor is setMinWidth when it is nonzero, else 250. Setting Width here
            // raises Resize again, which finds the width in range and only redoes the layout.
            if (this.setMinWidth != 0)
            {
                if (this.Width < this.setMinWidth)
                {
                    this.Width = this.setMinWidth;
                }
            }
            else
            {
                if (this.Width < 250)
                {
                    this.Width = 250;
                }
            }
            // Example: a control narrowed to 200 is widened to 250. With the 68-pixel button, the
            // textbox becomes 178 wide and the button moves to x 182.
            this.txtAABrowsePath.Width = this.Size.Width - this.btnBrowse.Width - 4;
            this.btnBrowse.Location = new Point(txtAABrowsePath.Width + 4, 1);
        }

        private void txtAABrowsePath_TextChanged(Object sender, EventArgs e)
        {
            // Keeps strSelectedPath in step with typing, so SelectedPath reflects manual edits.
            SelectedPath = txtAABrowsePath.Text;

            if (OnTextChange != null)
            {
                OnTextChange(sender, e);
            }
        }

        private void txtAABrowsePath_Leave(Object sender, EventArgs e)
        {
            if (OnLeaveTextBox != null)
            {
                OnLeaveTextBox(sender, e);
            }
        }

        private void txtAABrowsePath_KeyDown(Object sender, KeyEventArgs e)
        {
            if (OnTextBoxKeyDown != null)
            {
                OnTextBoxKeyDown(sender, e);
            }
        }

        /// <summary>
        /// Select Existing Directory Function..
        /// </summary>
        private void GetDirectoryPath()
        {
            using (System.Windows.Forms.FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = TAConst.FOLDER_BROWSE_MSG;

                if (string.IsNullOrEmpty(DefaultDirectory) == true)
                {
                    DefaultDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                }

                fbd.SelectedPath = DefaultDirectory;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    DialResult = DialogResult.OK;
                    // Clearing first makes the next assignment a text change even when the same
                    // folder is picked again, so TextChanged and OnTextChange fire.
                    this.txtAABrowsePath.Text = "";
                    SelectedPath = fbd.SelectedPath;
                }
                else
                {
                    DialResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Select The Existing File Function..
        /// </summary>
        private void GetInterationalFilename()
        {
            OpenFileDialog dlgFilenamess = new OpenFileDialog();
            // AddExtension property value true is allow to add the extension like .txt or non existing file with the extension..

            dlgFilenamess.AddExtension = true;
            dlgFilenamess.Multiselect = this.MultiSelect;

            if (this.MultiSelect == false)
            {
                // For single selection, both existence checks are on unless IsToAllowNonExistFile.
                dlgFilenamess.CheckFileExists = dlgFilenamess.CheckPathExists = !IsToAllowNonExistFile;
            }
            else
            {
                dlgFilenamess.CheckFileExists = dlgFilenamess.CheckPathExists = false;
            }

            if (string.IsNullOrEmpty(FileFilter) == true)
            {
                FileFilter = "All files (*.*)|*.*";
            }

            if (string.IsNullOrEmpty(DefaultDirectory) == true)
            {
                DefaultDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            }

            dlgFilenamess.InitialDirectory = DefaultDirectory;
            dlgFilenamess.Filter = FileFilter;

            if (dlgFilenamess.ShowDialog() == DialogResult.OK)
            {
                DialResult = DialogResult.OK;

                // Each += goes through the SelectedPath setter and rewrites the textbox on every
                // step. For picks a.txt and b.txt, the text grows to "a.txt; b.txt; ".
                SelectedPath = string.Empty;

                foreach (string strItem in dlgFilenamess.FileNames)
                {
                    SelectedPath += strItem + "; ";
                }

                if (!string.IsNullOrEmpty(SelectedPath))
                {
                    // Drops the trailing "; ", leaving "a.txt; b.txt". With a single pick, the
                    // result is just that file's path.
                    SelectedPath = SelectedPath.Remove(SelectedPath.Length - 2);
                }
            }
            else
            {
                DialResult = DialogResult.Cancel;
            }
            dlgFilenamess.Dispose();
        }

        private void GetSaveFile()
        {
            SaveFileDialog dlgSaveFile = new SaveFileDialog();
            if (string.IsNullOrEmpty(FileFilter) == true)
            {
                FileFilter = "All files (*.*)|*.*";
            }
            dlgSaveFile.Filter = FileFilter;
            // No InitialDirectory is set for the save dialog, so DefaultDirectory is not used
            // here.
            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                DialResult = DialogResult.OK;
                // As in GetDirectoryPath, clearing first makes the path assignment a text change
                // even when the same file is chosen again.
                this.txtAABrowsePath.Text = "";
                SelectedPath = dlgSaveFile.FileName;
            }
            else
            {
                DialResult = DialogResult.Cancel;
            }
            dlgSaveFile.Dispose();
        }


    }
}
