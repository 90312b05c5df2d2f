using System;
using System.Windows.Forms;
using System.Data;

namespace DralaTra
{
    public partial class CommandSetting : Form
    {
        public CommandSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds "" when idle, "new" after the New button, or "edit" after an Edit click. Saving
        /// acts only on "new" or "edit".
        /// </summary>
        string queryMode = "";

        private void prioritytxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through, so no minus sign can be
            // typed. Pasted text skips this filter, which is why the value is parsed again when
            // saving.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void intervaltxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        public void LoadData()
        {
            try
            {
                DataTable dt = DatabaseProvider.CommandTblSelect();

                dataGridView1.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void SearchData(string search)
        {
            try
            {
                DataTable dt = DatabaseProvider.CommandTblSearch(search);

                dataGridView1.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Matches the layout for a default command, which ResetControl selects. The command and
        /// response boxes stay disabled until the default box is unchecked. The id box stays
        /// disabled because the id only comes from the grid.
        /// </summary>
        public void EnableControl()
        {
            groupBox1.Enabled = true;
            idtxt.Enabled = false;
            defaultchk.Enabled = true;
            successrbtn.Enabled = true;
            pendingrbtn.Enabled = true;
            failrbtn.Enabled = true;
            qrrbtn.Enabled = true;
            welcomerbtn.Enabled = true;
            commandtxt.Enabled = false;
            responsetxt.Enabled = false;
            intervaltxt.Enabled = true;
            prioritytxt.Enabled = true;
        }

        public void DisableControl()
        {
            groupBox1.Enabled = false;
            idtxt.Enabled = false;
            defaultchk.Enabled = false;
            successrbtn.Enabled = false;
            pendingrbtn.Enabled = false;
            failrbtn.Enabled = false;
            qrrbtn.Enabled = false;
            welcomerbtn.Enabled = false;
            commandtxt.Enabled = false;
            responsetxt.Enabled = false;
            intervaltxt.Enabled = false;
            prioritytxt.Enabled = false;
        }

        /// <summary>
        /// Setting defaultchk.Checked can raise CheckedChanged, which re-enables the inputs.
        /// Callers that want an idle form must call DisableControl after this, not before.
        /// </summary>
        public void ResetControl()
        {
            idtxt.Text = "";
            defaultchk.Checked = true;
            successrbtn.Checked = true;
            pendingrbtn.Checked = false;
            failrbtn.Checked = false;
            qrrbtn.Checked = false;
            welcomerbtn.Checked = false;
            commandtxt.Text = "";
            responsetxt.Text = "";
            intervaltxt.Text = "0";
            prioritytxt.Text = "0";
        }

        private void CommandSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters: reset first, then disable, so the enables from CheckedChanged
                // are overridden.
                ResetControl();
                DisableControl();

                queryMode = "";

                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void newtsbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset runs before enable so the form starts as a fresh default command.
                ResetControl();
                EnableControl();
                queryMode = "new";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void refreshtsbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the search box so it doesn't suggest a filter that the full reload no
                // longer applies.
                searchtxt.Text = "";
                ResetControl();
                DisableControl();
                queryMode = "";

                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checked shows the five built-in image choices. Unchecked shows free text for the command
        /// and its expected reply. Interval and priority are available in both cases.
        /// </summary>
        private void defaultchk_CheckedChanged(object sender, EventArgs e)
        {
            if (defaultchk.Checked)
            {
                successrbtn.Enabled = true;
                pendingrbtn.Enabled = true;
                failrbtn.Enabled = true;
                welcomerbtn.Enabled = true;
                qrrbtn.Enabled = true;
                commandtxt.Enabled = false;
                responsetxt.Enabled = false;
                intervaltxt.Enabled = true;
                prioritytxt.Enabled = true;
            }
            else
            {
                successrbtn.Enabled = false;
                pendingrbtn.Enabled = false;
                failrbtn.Enabled = false;
                welcomerbtn.Enabled = false;
                qrrbtn.Enabled = false;
                commandtxt.Enabled = true;
                responsetxt.Enabled = true;
                intervaltxt.Enabled = true;
                prioritytxt.Enabled = true;
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the Edit button column and column 1 the Delete column, because the
            // designer adds both before any data-bound column exists. A RowIndex of -1 is a header
            // click and is ignored.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // Clicking Edit switches the form to edit mode, even if New was pressed before.
                queryMode = "edit";

                // The grid columns are looked up by the names in the table from DatabaseProvider.
                // If "Id", "Interval", "Priority", "IsDefault", "Command" or "SuccessResponse" is
                // renamed, Columns[...] returns null and .Index throws.
                idtxt.Text = dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["Id"].Index].FormattedValue.ToString();


                try
                {
                    // An empty or non-numeric cell makes Convert.ToInt32 throw, so the field falls
                    // back to "0". For example, "250" gives "250" and "" gives "0".
                    intervaltxt.Text = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["Interval"].Index].FormattedValue.ToString()).ToString();
                }
                catch
                {
                    intervaltxt.Text = "0";
                }

                try
                {
                    prioritytxt.Text = Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["Priority"].Index].FormattedValue.ToString()).ToString();
                }
                catch
                {
                    prioritytxt.Text = "0";
                }

                #region Default Command

                // IsDefault is written as "true" or "false" on save. Lowercasing also matches a
                // boolean cell that formats as "True".
                if (dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["IsDefault"].Index].FormattedValue.ToString().ToLower() == "true")
                {
                    groupBox1.Enabled = true;
                    // CheckedChanged only fires when the value actually changes, so the enabled
                    // states are set explicitly here as well.
                    defaultchk.Checked = true;
                    successrbtn.Enabled = true;
                    pendingrbtn.Enabled = true;
                    failrbtn.Enabled = true;
                    welcomerbtn.Enabled = true;
                    qrrbtn.Enabled = true;
                    commandtxt.Enabled = false;
                    responsetxt.Enabled = false;
                    intervaltxt.Enabled = true;
                    prioritytxt.Enabled = true;

                    // These names must match the strings written when saving. Any other stored
                    // name falls back to the success button.
                    if (dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["Command"].Index].FormattedValue.ToString().ToLower() == "success image")
                    {
                        successrbtn.Checked = true;
                        pendingrbtn.Checked = false;
                        failrbtn.Checked = false;
                        welcomerbtn.Checked = false;
                        qrrbtn.Checked = false;
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["Command"].Index].FormattedValue.ToString().ToLower() == "pending image")
                    {
                        successrbtn.Checked = false;
                        pendingrbtn.Checked = true;
                        failrbtn.Checked = false;
                        welcomerbtn.Checked = false;
                        qrrbtn.Checked = false;
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["Command"].Index].FormattedValue.ToString().ToLower() == "fail image")
                    {
                        successrbtn.Checked = false;
                        pendingrbtn.Checked = false;
                        failrbtn.Checked = true;
                        welcomerbtn.Checked = false;
                        qrrbtn.Checked = false;
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["Command"].Index].FormattedValue.ToString().ToLower() == "welcome image")
                    {
                        successrbtn.Checked = false;
                        pendingrbtn.Checked = false;
                        failrbtn.Checked = false;
                        welcomerbtn.Checked = true;
                        qrrbtn.Checked = false;
                    }
                    else if (dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["Command"].Index].FormattedValue.ToString().ToLower() == "qr image")
                    {
                        successrbtn.Checked = false;
                        pendingrbtn.Checked = false;
                        failrbtn.Checked = false;
                        welcomerbtn.Checked = false;
                        qrrbtn.Checked = true;
                    }
                    else
                    {
                        successrbtn.Checked = true;
                        pendingrbtn.Checked = false;
                        failrbtn.Checked = false;
                        welcomerbtn.Checked = false;
                        qrrbtn.Checked = false;
                    }

                    // Clears any text left over from a custom row clicked earlier.
                    commandtxt.Text = "";
                    responsetxt.Text = "";
                }
                #endregion
                #region Custom Command
                else
                {
                    groupBox1.Enabled = true;
                    defaultchk.Checked = false;
                    successrbtn.Enabled = false;
                    pendingrbtn.Enabled = false;
                    failrbtn.Enabled = false;
                    welcomerbtn.Enabled = false;
                    qrrbtn.Enabled = false;
                    commandtxt.Enabled = true;
                    responsetxt.Enabled = true;
                    intervaltxt.Enabled = true;
                    prioritytxt.Enabled = true;

                    commandtxt.Text = dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["Command"].Index].FormattedValue.ToString();
                    responsetxt.Text = dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["SuccessResponse"].Index].FormattedValue.ToString();
                }
                #endregion
            }
            else if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                // Deletes by Id and then reloads the grid. The edit fields and queryMode are left
                // as they are.
                DatabaseProvider.CommandTblDelete(Convert.ToInt32(dataGridView1.Rows[e.RowIndex].Cells[dataGridView1.Columns["Id"].Index].FormattedValue.ToString()));

                LoadData();
            }
        }

        /// <summary>
        /// Checks interval and priority, then inserts or updates based on queryMode. Afterwards the
        /// form returns to idle and the grid reloads.
        /// </summary>
        private void savebtn_Click(object sender, EventArgs e)
        {
            try
            {
                int interval = 0;
                int priority = 0;

                // TryParse also rejects values outside the int range. For example, "99999999999"
                // shows the message and nothing is saved.
                if (!int.TryParse(intervaltxt.Text, out interval))
                {
                    MessageBox.Show("invalid interval value");
                    intervaltxt.Focus();
                    return;
                }

                if (!int.TryParse(prioritytxt.Text, out priority))
                {
                    MessageBox.Show("invalid priority value");
                    prioritytxt.Focus();
                    return;
                }

                if (queryMode.ToLower() == "new")
                {
                    #region Save Command

                    string cmd = "";
                    string res = "";

                    // Built-in commands are stored under fixed names with an empty reply.
                    if (defaultchk.Checked)
                    {
                        #region Default Command

                        if (successrbtn.Checked)
                        {
                            cmd = "success image";
                            res = "";
                        }
                        else if (pendingrbtn.Checked)
                        {
                            cmd = "pending image";
                            res = "";
                        }
                        else if (failrbtn.Checked)
                        {
                            cmd = "fail image";
                            res = "";
                        }
                        else if (welcomerbtn.Checked)
                        {
                            cmd = "welcome image";
                            res = "";
                        }
                        else if (qrrbtn.Checked)
                        {
                            cmd = "qr image";
                            res = "";
                        }
                        else
                        {
                            MessageBox.Show("invalid default mode found please select at least one default mode");
                            return;
                        }

                        #endregion
                    }
                    else
                    {
                        #region Custom Command

                        cmd = commandtxt.Text;
                        res = responsetxt.Text;

                        #endregion
                    }

                    // IsDefault is passed as the lowercase text "true" or "false", which is what
                    // the Edit click compares against.
                    DatabaseProvider.CommandTblInsert(cmd, interval, priority, defaultchk.Checked.ToString().ToLower(), res);
                    MessageBox.Show("Save Successfully");

                    #endregion
                }
                else if (queryMode.ToLower() == "edit")
                {
                    #region Edit Command

                    int id = 0;

                    // idtxt is read-only and filled only by an Edit click, so a failed parse means
                    // no row was picked.
                    if (!int.TryParse(idtxt.Text, out id))
                    {
                        MessageBox.Show("invalid id value click again in edit");
                        return;
                    }

                    string cmd = "";
                    string res = "";

                    if (defaultchk.Checked)
                    {
                        #region Default Command

                        if (successrbtn.Checked)
                        {
                            cmd = "success image";
                            res = "";
                        }
                        else if (pendingrbtn.Checked)
                        {
                            cmd = "pending image";
                            res = "";
                        }
                        else if (failrbtn.Checked)
                        {
                            cmd = "fail image";
                            res = "";
                        }
                        else if (welcomerbtn.Checked)
                        {
                            cmd = "welcome image";
                            res = "";
                        }
                        else if (qrrbtn.Checked)
                        {
                            cmd = "qr image";
                            res = "";
                        }
                        else
                        {
                            MessageBox.Show("invalid default mode found please select at least one default mode");
                            return;
                        }

                        #endregion
                    }
                    else
                    {
                        #region Custom Command

                        cmd = commandtxt.Text;
                        res = responsetxt.Text;

                        #endregion
                    }

                    int rows = DatabaseProvider.CommandTblUpdate(cmd, interval, priority, defaultchk.Checked.ToString().ToLower(), res, id);
                    // No row is updated when the command was deleted after its Edit click.
                    MessageBox.Show(rows > 0 ? "Edit Successfully" : "command not found, nothing edited");

                    #endregion
                }
                else
                {
                    // After this message the code below still runs, so the form is reset and
                    // reloaded anyway.
                    MessageBox.Show("query mode not found either select new or edit");
                }

                // Any later save needs New or Edit to be pressed again.
                ResetControl();
                DisableControl();

                queryMode = "";

                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void searchbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank or whitespace-only searches are refused. Use Refresh to list all rows.
                if (!string.IsNullOrWhiteSpace(searchtxt.Text))
                {
                    ResetControl();
                    DisableControl();
                    queryMode = "";

                    SearchData(searchtxt.Text);
                }
                else
                {
                    MessageBox.Show("please enter some text for search");
                    searchtxt.Focus();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
