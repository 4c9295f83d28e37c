/*
 * Applies UI changes to WinForms controls and reads UI state, selected by a string key.
 * ImplementDelegate upper-cases the key, casts the control to the type that the key expects, and
 * reads positional arguments from objs. Callers such as DownloadForm run it through
 * Control.Invoke, so the control changes happen on the thread that owns the control. Every
 * exception inside ImplementDelegate, including a wrong cast or a missing argument, is caught and
 * passed to MyControl.AddErrorMessage. ImplementGetControlDelegate is the read-only counterpart
 * and has no such catch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace memberClient
{
    internal class ControlDelegate
    {
        /// <summary>
        /// A single static lock shared by every call, so updates to the LISTVIEW case are
        /// serialized across all list views, not per control.
        /// </summary>
        private static object _lockListView = new object();

        /// <summary>
        /// Dispatches on key and reads arguments by position from objs. Keys are matched
        /// case-insensitively because they are upper-cased first; a key with no case does nothing.
        /// </summary>
        public static void ImplementDelegate(string key, Control control, params object[] objs)
        {
            try
            {
                // A null key, control or argument array makes the call do nothing, even for keys
                // such as CLIPBOARD and SHOWMESSAGE that never use the control.
                if (objs == null) return;
                if (key == null) return;
                if (control == null) return;
                switch (key.ToUpper())
                {
                    case "PICTUREBOXIMAGE":
                        PictureBox pb = (PictureBox)control;
                        // objs[0] becomes the image location, and an optional objs[1] must be an
                        // Image used as the placeholder.
                        pb.ImageLocation = objs[0].ToString();
                        if (objs.Length > 1)
                        {
                            pb.InitialImage = (Image)objs[1];
                        }
                        break;
                    case "TABPAGEPARENT":
                        TabPage tp = (TabPage)control;
                        TabControl tps = (TabControl)objs[0];
                        // Setting Parent to the TabControl in objs[0] adds the page to that
                        // control. The value passed is cast to TabControl as it stands.
                        tp.Parent = tps;
                        break;
                    case "TABPAGETEXT":
                        TabPage textPage = (TabPage)control;
                        textPage.Text = objs[0].ToString();
                        break;
                    case "TOPMOST":
                        Form topMostForm = (Form)control;
                        topMostForm.TopMost = MyControl.ToBool(objs[0]);
                        break;
                    case "CLIPBOARD":
                        Clipboard.SetDataObject(objs[0]);
                        break;
                    case "CONTROL":
                        // objs[0] sets Text, objs[1] sets Enabled and objs[2] sets Visible. Each
                        // value that is missing or null leaves its property unchanged. For
                        // example, ("Save", null, false) renames the control and hides it but
                        // keeps its Enabled state.
                        if (objs[0] != null)
                        {
                            control.Text = objs[0].ToString();                           
                        }
                        if (objs.Length > 1)
                        {
                            if (!MyControl.IsNull(objs[1]))
                            {
                                control.Enabled = MyControl.ToBool(objs[1]);
                            }
                           
                        }
                        if (objs.Length > 2)
                        {
                            if (!MyControl.IsNull(objs[2]))
                            {
                                control.Visible = MyControl.ToBool(objs[2]);
                            }
                        }
                        break;
                    case "RICHTEXTBOX":
                        // RICHTEXTBOX, BUTTON, LABEL and TEXTBOX share the generic Text, Enabled
                        // and Visible handling below, through goto case.
                        goto case "CONTROL";
                    case "RICHTEXTBOXAPPEND":
                        RichTextBox rt = (RichTextBox)control;
                        // Replaces the existing content rather than adding to it. Each non-null
                        // argument becomes its own line. For example, ("a", null, "b") yields "a",
                        // newline, "b", newline, so the text ends with a line break.
                        rt.ResetText();
                        for (int i = 0; i < objs.Length; i++)
                        {
                            if (objs[i] != null)
                            {
                                rt.AppendText(objs[i].ToString());
                                rt.AppendText(Environment.NewLine);                                
                            }

                        }
                        break;
                    case "BUTTON":
                        goto case "CONTROL";
                    case "LABEL":
                        goto case "CONTROL";
                    case "TEXTBOX":
                        goto case "CONTROL";
                    case "HIDE":
                        control.Hide();
                        break;
                    case "SHOW":
                        control.Show();
                        break;
                    case "SHOWDIALOG":
                        Form ff = (Form)control;
                        ff.ShowDialog();
                        break;
                    case "SHOWFORM":
                        Form f = (Form)control;
                        f.Show();
                        break;
                    case "CLOSEFORM":
                        Form f2 = (Form)control;
                        f2.Close();
                        break;
                    case "CHECKBOX":
                        CheckBox cb = (CheckBox)control;
                        // Positions here differ from CONTROL: objs[0] is Checked, objs[1] is Text,
                        // objs[2] is Enabled and objs[3] is Visible. Null or missing entries leave
                        // that property unchanged.
                        if (objs[0] != null)
                        {
                            bool bl = MyControl.ToBool(objs[0]);
                            if (cb.Checked != bl) cb.Checked = bl;
                        }
                        if (objs.Length > 1)
                        {
                            if (objs[1] != null)
                            {
                                cb.Text = objs[1].ToString();
                            }                           
                        }
                        if (objs.Length > 2)
                        {
                            if (objs[2] != null)
                            {
                                cb.Enabled = MyControl.ToBool(objs[2]);
                            }
                           
                        }
                        if (objs.Length > 3)
                        {
                            if (objs[3] != null)
                            {
                                cb.Visible = MyControl.ToBool(objs[3]);
                            }
                        }
                        break;
                    case "LISTBOX":
                        // An exact type match, so a subclass of ListBox is skipped without error.
                        if (control.GetType() == typeof(ListBox))
                        {
                            ListBox lt = (ListBox)control;
                            foreach (object ob in objs)
                            {
                                if (ob != null)
                                {
                                    // Each non-null argument becomes one line, prefixed with the
                                    // current local time.
                                    lt.Items.Add(System.DateTime.Now.ToString() + " " + ob);
                                }
                            }
                            // Selecting the last entry keeps the newest line in view. When the
                            // list is empty this is -1, which clears the selection.
                            lt.SelectedIndex = lt.Items.Count - 1;
                        }
                        break;
                    case "PROGRESSBAR":
                        ProgressBar pgb = (ProgressBar)control;
                        // string.Equals(object) matches only a string with exactly this case.
                        // objs[1] is the number applied. A value outside Minimum..Maximum makes
                        // ProgressBar throw, and the outer catch logs it.
                        if ("MAX".Equals(objs[0]))
                        {
                            if(objs.Length > 1)
                            pgb.Maximum = MyControl.ToInt(objs[1]);                            
                        }
                        else if ("VALUE".Equals(objs[0]))
                        {
                            if (objs.Length > 1)
                            pgb.Value = MyControl.ToInt(objs[1]);
                        }
                        break;
                    case "LISTVIEWALL":
                        ListView lv = (ListView)control;
                        // Matches only when the caller passed a ListViewItem[] as the params array
                        // itself. Array covariance lets that array arrive unchanged as objs, and
                        // then the list is replaced with those items. Otherwise only the lowercase
                        // string "clear" empties the list.
                        if (objs.GetType() == typeof(ListViewItem[]))
                        {
                            lv.Items.Clear();
                            lv.Items.AddRange((ListViewItem[])objs);                            
                        }
                        else if (objs[0].GetType() == typeof(string))
                        {
                            if ("clear".Equals(objs[0]))
                            {
                                lv.Items.Clear();
                            }
                        }
                        break;
                    case "COMBOBOXPROJECT":
                        ComboBox projectBox = (ComboBox)control;
                        // As with LISTVIEWALL, this cast works only when a ProjectInfo[] was
                        // passed directly as the params array. Binding shows ShowProjectName and
                        // uses ProjectId as the value.
                        ProjectInfo[] projects = (ProjectInfo[])objs;
                        projectBox.ValueMember = "ProjectId";
                        projectBox.DisplayMember = "ShowProjectName";
                        projectBox.DataSource = projects;
                        break;
                    case "SHOWMESSAGE":
                        // Only 1, 2 or 4 arguments show a box: text alone, text and caption, or
                        // text, caption, buttons and icon. Any other count shows nothing. With 2
                        // or 4 arguments the first two must be strings, or the cast throws.
                        if (objs.Length == 1)
                        {
                            MessageBox.Show(objs[0].ToString(), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (objs.Length == 2)
                        {
                            MessageBox.Show((string)objs[0], (string)objs[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        if (objs.Length == 4)
                        {
                            MessageBox.Show((string)objs[0], (string)objs[1], (MessageBoxButtons)objs[2], (MessageBoxIcon)objs[3]);
                        }
                        break;
                    case "LISTVIEW":
                        
                            ListView lve = (ListView)control;
                            lock (_lockListView)
                            {
                                // A single argument either clears the list (CLEAR, in any case) or
                                // removes the first item whose first column matches it.
                                if (objs.Length == 1)
                                {
                                    if (objs[0] == null) return;
                                    if (objs[0].ToString().ToUpper() == "CLEAR")
                                    {
                                        lve.Items.Clear();
                                    }
                                    else
                                    {
                                        foreach (ListViewItem lit in lve.Items)
                                        {
                                            if (lit.SubItems[0].Text == objs[0].ToString())
                                            {
                                                lve.Items.Remove(lit);
                                                // Leaving the loop at once after Remove is required,
                                                // because enumerating Items again after it changes
                                                // would throw.
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Otherwise objs is a row keyed by objs[0], which updates the
                                    // matching item or adds a new one. Only as many values as
                                    // there are columns are used. For example, 5 values and 3
                                    // columns give iMinCount 3, so objs[1] and objs[2] are applied
                                    // and objs[3] and objs[4] are ignored.
                                    int iMinCount = objs.Length;
                                    if (iMinCount > lve.Columns.Count)
                                    {
                                        iMinCount = lve.Columns.Count;
                                    }
                                    bool bl = false;
                                    foreach (ListViewItem lit in lve.Items)
                                    {
                                        if (lit.SubItems[0].Text.Equals(objs[0].ToString()))
                                        {
                                            bl = true;
                                            for (int i = 1; i < iMinCount; i++)
                                            {
                                                // Only non-null values that differ from the current
                                                // text are written, so a null keeps that cell.
                                                if (objs[i] != null && lit.SubItems[i].Text != objs[i].ToString())
                                                {
                                                    lit.SubItems[i].Text = objs[i].ToString();
                                                }
                                            }
                                            break;
                                        }
                                    }
                                    if (!bl)
                                    {
                                        // A new row gets objs[0] as its key and null values as
                                        // empty cells. It is then padded with empty sub-items up
                                        // to the column count. For example, 2 values and 4 columns
                                        // produce the key, one value and two empty cells.
                                        ListViewItem lvi = new ListViewItem();
                                        if (objs[0] != null)
                                        {
                                            lvi.SubItems[0].Text = objs[0].ToString();
                                        }
                                        for (int i = 1; i < iMinCount; i++)
                                        {
                                            string strobj = objs[i] == null ? "" : objs[i].ToString();
                                            lvi.SubItems.Add(strobj);
                                        }
                                        if (lvi.SubItems.Count < lve.Columns.Count)
                                        {
                                            for (int i = lvi.SubItems.Count; i < lve.Columns.Count; i++)
                                            {
                                                lvi.SubItems.Add("");
                                            }
                                        }
                                        lve.Items.Add(lvi);
                                    }
                                }
                            }
                        
                        break;

                }
            }
            catch (Exception e)
            {
                MyControl.AddErrorMessage(e);
            }
        }

        /// <summary>
        /// Reads a property by key. Only TOPMOST is handled, and any other key returns null. Unlike
        /// the setter, nothing here catches exceptions, so key must not be null and for TOPMOST the
        /// control must be a Form.
        /// </summary>
        public static object ImplementGetControlDelegate(string key, Control control)
        {
            object obj = null;
            switch (key.ToUpper())
            {
                case "TOPMOST":
                    Form ff = (Form)control;
                    obj = ff.TopMost;
                    break;

            }
            return obj;
        }




    }
}
