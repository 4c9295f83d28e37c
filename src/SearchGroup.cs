/*
 * Tracks the controls of the extra search rows that the form adds below a set of template
 * controls. Each row has a project drop-down, a search text box, a search button and a delete
 * button, and each kind is kept in its own list in top-to-bottom order. Each create method builds
 * one control with the template's size and puts it 25 pixels below the last control of its kind,
 * or below the template when there is none yet. Each delete method takes one control out by Name
 * and moves the controls below it up 25 pixels. Rows stay lined up only while the caller creates
 * and deletes one control of each kind per row. Putting the controls on a form and disposing of
 * them is left to the caller.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace memberClient
{
    public class SearchGroup
    {
        /// <summary>
        /// Drop-downs of the added rows, first row first. The position of the last entry decides
        /// where the next one goes.
        /// </summary>
        private List<System.Windows.Forms.ComboBox> _listProjectCombobox;
        /// <summary>
        /// Setting any of these lists replaces it outright, and later create and delete calls then
        /// place and shift the controls in the new list.
        /// </summary>
        public List<ComboBox> ListProjectCombobox
        {
            get { return _listProjectCombobox; }
            set { _listProjectCombobox = value; }
        }
        private List<TextBox> _listSearchTextBox;
        public List<System.Windows.Forms.TextBox> ListSearchTextBox
        {
            get { return _listSearchTextBox; }
            set { _listSearchTextBox = value; }
        }
        private List<Button> _listSearchButton;
        public List<Button> ListSearchButton
        {
            get { return _listSearchButton; }
            set { _listSearchButton = value; }
        }
        private List<Button> _listDeleteButton;
        public List<Button> ListDeleteButton
        {
            get { return _listDeleteButton; }
            set { _listDeleteButton = value; }
        }

        /// <summary>
        /// All four lists start empty, so the first control of each kind is placed relative to its
        /// template.
        /// </summary>
        public SearchGroup()
        {
            _listProjectCombobox = new List<ComboBox>();
            _listSearchTextBox = new List<System.Windows.Forms.TextBox>();
            _listSearchButton = new List<System.Windows.Forms.Button>();
            _listDeleteButton = new List<System.Windows.Forms.Button>();
        }
        /// <summary>
        /// Builds a read-only drop-down list one row below the previous added drop-down: a template
        /// at (10,40) gives (10,65), then (10,90). The size comes from the template, not from the
        /// last added control. If anything throws, for example with a null template, the error is
        /// swallowed and the drop-down is returned unnamed, unplaced and untracked.
        /// </summary>
        public ComboBox createComboBox(ComboBox baseCombobox, string name)
        {
            ComboBox com = new ComboBox();
            try
            {
                com.DropDownStyle = ComboBoxStyle.DropDownList;
                com.FormattingEnabled = true;
                int xAxis = 0;//横坐标
                int yAxis = 0;//纵坐标
                if (this._listProjectCombobox.Count == 0)
                {
                    xAxis = baseCombobox.Location.X;
                    yAxis = baseCombobox.Location.Y;
                }
                else
                {
                    xAxis = this._listProjectCombobox[this._listProjectCombobox.Count - 1].Location.X;
                    yAxis = this._listProjectCombobox[this._listProjectCombobox.Count - 1].Location.Y;
                }
                yAxis += 25;
                com.Location = new Point(xAxis, yAxis);
                com.Name = name;
                int xWidth = baseCombobox.Width;
                int yWidth = baseCombobox.Height;
                com.Size = new Size(xWidth, yWidth);
                // Adding it to the list makes the next call stack beneath it and lets the delete
                // methods and GetProjectIds find it.
                this._listProjectCombobox.Add(com);
            }
            catch
            {
            }
            return com;
        }
        /// <summary>
        /// Works like createComboBox but for text boxes: 25 pixels below the last added text box,
        /// or below the template when none exist, with the template's size.
        /// </summary>
        public TextBox createTextBox(TextBox baseTextBox, string name)
        {
            TextBox inputBox = new TextBox();
            try
            {
                int xAxis = 0;//横坐标
                int yAxis = 0;//纵坐标
                if (this._listSearchTextBox.Count == 0)
                {
                    xAxis = baseTextBox.Location.X;
                    yAxis = baseTextBox.Location.Y;
                }
                else
                {
                    xAxis = this._listSearchTextBox[this._listSearchTextBox.Count - 1].Location.X;
                    yAxis = this._listSearchTextBox[this._listSearchTextBox.Count - 1].Location.Y;
                }
                yAxis += 25;
                inputBox.Location = new Point(xAxis, yAxis);
                inputBox.Name = name;
                int xWidth = baseTextBox.Width;
                int yWidth = baseTextBox.Height;
                inputBox.Size = new Size(xWidth, yWidth);
                this._listSearchTextBox.Add(inputBox);
            }
            catch
            {
            }
            return inputBox;
        }
        /// <summary>
        /// Uses the same placement rule for search buttons and copies the caption from the template
        /// button.
        /// </summary>
        public System.Windows.Forms.Button createSearchButton(Button baseButton, string name)
        {
            System.Windows.Forms.Button btn = new Button();
            try
            {

                int xAxis = 0;//横坐标
                int yAxis = 0;//纵坐标
                if (this._listSearchButton.Count == 0)
                {
                    xAxis = baseButton.Location.X;
                    yAxis = baseButton.Location.Y;
                }
                else
                {
                    xAxis = this._listSearchButton[this._listSearchButton.Count - 1].Location.X;
                    yAxis = this._listSearchButton[this._listSearchButton.Count - 1].Location.Y;
                }
                yAxis += 25;
                btn.Location = new Point(xAxis, yAxis);
                btn.Name = name;
                btn.Text = baseButton.Text;
                int xWidth = baseButton.Width;
                int yWidth = baseButton.Height;
                btn.Size = new Size(xWidth, yWidth);
                this._listSearchButton.Add(btn);
            }
            catch
            {
            }
            return btn;
        }
        /// <summary>
        /// Uses the same placement rule for delete buttons. The template gives only position and
        /// size, and the caption is always set to 删除.
        /// </summary>
        public System.Windows.Forms.Button createDeleteButton(Button baseButton, string name)
        {
            System.Windows.Forms.Button btn = new Button();
            try
            {

                int xAxis = 0;//横坐标
                int yAxis = 0;//纵坐标
                if (this._listDeleteButton.Count == 0)
                {
                    xAxis = baseButton.Location.X;
                    yAxis = baseButton.Location.Y;
                }
                else
                {
                    xAxis = this._listDeleteButton[this._listDeleteButton.Count - 1].Location.X;
                    yAxis = this._listDeleteButton[this._listDeleteButton.Count - 1].Location.Y;
                }
                yAxis += 25;
                btn.Location = new Point(xAxis, yAxis);
                btn.Name = name;
                btn.Text = "删除";
                int xWidth = baseButton.Width;
                int yWidth = baseButton.Height;
                btn.Size = new Size(xWidth, yWidth);
                this._listDeleteButton.Add(btn);
            }
            catch
            {
            }
            return btn;

        }
        /// <summary>
        /// 删除检索项目选择框
        /// </summary>
        /// <param name="name"></param>
        public ComboBox deleteComboBox(string name)
        {
            // Removes the drop-down with this Name from tracking and returns it, or returns null
            // when no name matches; the caller still has to take it off the form. Every drop-down
            // after the removed one moves up 25 pixels to close the gap: with rows at Y 65, 90 and
            // 115, deleting the middle one leaves the last at 90.
            ComboBox delProject = null;
            int index = this._listProjectCombobox.Count;
            for (int i = 0; i < this._listProjectCombobox.Count; i++)
            {
                if (this._listProjectCombobox[i].Name == name)
                {
                    delProject = this._listProjectCombobox[i];
                    this._listProjectCombobox.RemoveAt(i);
                    index = i;
                }
            }
            // Starts at the removed slot, which now holds the control that used to sit just below
            // it.
            for (int i = index; i < this._listProjectCombobox.Count; i++)
            {
                Point p = this._listProjectCombobox[i].Location;
                p.Y -= 25;
                this._listProjectCombobox[i].Location = p;
            }
            return delProject;
        }
        /// <summary>
        /// 删除检索输入框
        /// </summary>
        /// <param name="name"></param>
        public TextBox deleteSearchTextBox(string name)
        {
            // Same as deleteComboBox for search text boxes: removes by Name, returns the box or
            // null, and shifts the later boxes up 25 pixels.
            TextBox delBox = null;
            int index = this._listSearchTextBox.Count;
            for (int i = 0; i < this._listSearchTextBox.Count; i++)
            {
                if (this._listSearchTextBox[i].Name == name)
                {
                    delBox = this._listSearchTextBox[i];
                    this._listSearchTextBox.RemoveAt(i);
                    index = i;
                }
            }
            for (int i = index; i < this._listSearchTextBox.Count; i++)
            {
                Point p = this._listSearchTextBox[i].Location;
                p.Y -= 25;
                this._listSearchTextBox[i].Location = p;
            }
            return delBox;
        }
        /// <summary>
        /// 删除检索按钮
        /// </summary>
        /// <param name="name"></param>
        public System.Windows.Forms.Button deleteSearchButton(string name)
        {
            // Same removal and shift for search buttons.
            System.Windows.Forms.Button delBtn = null;
            int index = this._listSearchButton.Count;
            for (int i = 0; i < this._listSearchButton.Count; i++)
            {
                if (this._listSearchButton[i].Name == name)
                {
                    delBtn = this._listSearchButton[i];
                    this._listSearchButton.RemoveAt(i);
                    index = i;
                }
            }
            for (int i = index; i < this._listSearchButton.Count; i++)
            {
                Point p = this._listSearchButton[i].Location;
                p.Y -= 25;
                this._listSearchButton[i].Location = p;
            }
            return delBtn;
        }
        /// <summary>
        /// 删除删除按钮
        /// </summary>
        /// <param name="name"></param>
        public System.Windows.Forms.Button deleteDeleteButton(string name)
        {
            // Same removal and shift for delete buttons. A control is found only by its Name, so
            // the caller must pass the name it gave at creation.
            System.Windows.Forms.Button delBtn = null;
            int index = this._listDeleteButton.Count;
            for (int i = 0; i < this._listDeleteButton.Count; i++)
            {
                if (this._listDeleteButton[i].Name == name)
                {
                    delBtn = this._listDeleteButton[i];
                    this._listDeleteButton.RemoveAt(i);
                    index = i;
                }
            }
            for (int i = index; i < this._listDeleteButton.Count; i++)
            {
                Point p = this._listDeleteButton[i].Location;
                p.Y -= 25;
                this._listDeleteButton[i].Location = p;
            }
            return delBtn;
        }
        /// <summary>
        /// 寻找输入框
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public TextBox findSearchBox(string name)
        {
            // List.Find returns the first box with this Name, or null when no box has it.
            return this._listSearchTextBox.Find(m => m.Name == name);

        }
        /// <summary>
        /// Reads the selected value of each added drop-down as text through MyControl.ToString, in
        /// row order. The result has one entry per tracked drop-down, so its count always equals
        /// ListProjectCombobox.Count.
        /// </summary>
        public List<string> GetProjectIds()
        {
            var ids = new List<string>();
            for (var i = 0; i < this._listProjectCombobox.Count; i++)
            {
                ids.Add(MyControl.ToString(this._listProjectCombobox[i].SelectedValue));
            }
            return ids;
        }
    }
}
