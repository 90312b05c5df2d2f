using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DralaTra;
using Xunit;

namespace DralaTra.Tests
{
    public class CommandSettingTests : IDisposable
    {
        readonly CommandSetting form;
        readonly DataGridView grid;

        public CommandSettingTests()
        {
            // All tests share one command table, so each test starts by emptying it.
            Ui.ClearCommands();
            form = new CommandSetting();
            form.Show();
            grid = Ui.Find<DataGridView>(form, "dataGridView1");
        }

        public void Dispose()
        {
            form.Dispose();
        }

        List<string> Save()
        {
            return Ui.Run(() => Ui.Find<Button>(form, "savebtn").PerformClick());
        }

        List<string> Cells(string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].FormattedValue.ToString()).ToList();
        }

        [Fact]
        public void NewDefaultCommandSavesTheChosenImage()
        {
            Ui.ClickToolStrip(form, "newtsbtn");
            Ui.Find<RadioButton>(form, "failrbtn").Checked = true;

            // A default command is stored under the chosen image's name, with IsDefault "true".
            Assert.Equal(new[] { "Save Successfully" }, Save());
            Assert.Equal(new[] { "fail image" }, Cells("Command"));
            Assert.Equal(new[] { "true" }, Cells("IsDefault"));
        }

        [Fact]
        public void NewCustomCommandSavesCommandAndResponse()
        {
            Ui.ClickToolStrip(form, "newtsbtn");
            Ui.Find<CheckBox>(form, "defaultchk").Checked = false;
            Ui.Find<TextBox>(form, "commandtxt").Text = "AT+VER";
            Ui.Find<TextBox>(form, "responsetxt").Text = "v1.2";
            Ui.Find<TextBox>(form, "intervaltxt").Text = "250";

            Save();

            Assert.Equal(new[] { "AT+VER" }, Cells("Command"));
            Assert.Equal(new[] { "v1.2" }, Cells("SuccessResponse"));
            Assert.Equal(new[] { "250" }, Cells("Interval"));
            // Unchecking defaultchk stores the typed command and reply with IsDefault "false".
            Assert.Equal(new[] { "false" }, Cells("IsDefault"));
        }

        [Fact]
        public void EditChangesTheClickedRow()
        {
            DatabaseProvider.CommandTblInsert("AT", 0, 1, "false", "OK");
            DatabaseProvider.CommandTblInsert("pending image", 0, 2, "true", "");
            form.LoadData();

            // Clicking the first row loads its values into the edit fields, and the next Save
            // edits that row instead of adding one.
            Ui.ClickCell(grid, 0, 0);
            Assert.Equal("AT", Ui.Find<TextBox>(form, "commandtxt").Text);
            Ui.Find<TextBox>(form, "commandtxt").Text = "AT+RST";
            Ui.Find<TextBox>(form, "prioritytxt").Text = "7";

            Assert.Equal(new[] { "Edit Successfully" }, Save());
            // Only the clicked row changes. "pending image" keeps priority 2.
            Assert.Equal(new[] { "AT+RST", "pending image" }, Cells("Command"));
            Assert.Equal(new[] { "7", "2" }, Cells("Priority"));
        }

        [Fact]
        public void DeleteRemovesTheClickedRow()
        {
            DatabaseProvider.CommandTblInsert("AT", 0, 1, "false", "OK");
            DatabaseProvider.CommandTblInsert("qr image", 0, 2, "true", "");
            form.LoadData();

            // This click deletes the first row, AT, from both the grid and the table, with no save
            // needed.
            Ui.ClickCell(grid, 1, 0);

            Assert.Equal(new[] { "qr image" }, Cells("Command"));
            Assert.Single(DatabaseProvider.CommandTblSelect().Rows);
        }

        [Fact]
        public void SearchFindsByTextAndRefusesAnEmptySearch()
        {
            DatabaseProvider.CommandTblInsert("AT+VER", 0, 1, "false", "v1.2");
            DatabaseProvider.CommandTblInsert("welcome image", 0, 2, "true", "");
            form.LoadData();
            TextBox search = Ui.Find<TextBox>(form, "searchtxt");
            Button searchbtn = Ui.Find<Button>(form, "searchbtn");

            // The search ignores case, so "ver" finds "AT+VER".
            search.Text = "ver";
            searchbtn.PerformClick();
            Assert.Equal(new[] { "AT+VER" }, Cells("Command"));

            // Text of spaces only counts as empty, and the grid keeps the last result.
            search.Text = "  ";
            Assert.Equal(new[] { "please enter some text for search" }, Ui.Run(() => searchbtn.PerformClick()));
            Assert.Equal(new[] { "AT+VER" }, Cells("Command"));
        }

        [Fact]
        public void IntervalOfLettersIsRefusedAndNothingSaved()
        {
            Ui.ClickToolStrip(form, "newtsbtn");
            // Pasted text skips the KeyPress filter, so Save parses the value again.
            Ui.Find<TextBox>(form, "intervaltxt").Text = "abc";

            Assert.Equal(new[] { "invalid interval value" }, Save());
            // A refused save writes no row.
            Assert.Empty(DatabaseProvider.CommandTblSelect().Rows);
        }
    }
}
