// Windows and controls of the shared library (003): issue 2 C1/C2 and issue 6 C1-C3.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRADARA.Common;
using BRADARA.Common.Class;
using BRADARA.Common.Controls.DSkinExt;
using BRADARA.Common.FormsAlert;
using BRADARA.Common.FormsBase;
using BRADARA.Common.Libs;
using BRADARA.Common.ZZControls;
using DSkin.Forms;
using Xunit;

namespace BRADARA.Tests
{
    public class CommonWindowsTests : IDisposable
    {
        /// <summary>
        /// Processes queued window messages five times, 10 ms apart, so the shows, closes and
        /// repaints posted by the code under test take effect before the assertions.
        /// </summary>
        static void Pump()
        {
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        // Runs act once on the first open form that matches, from a timer (the modal loop keeps ticking).
        static void WhenOpen(Func<Form, bool> match, Action<Form> act)
        {
            // A WinForms timer is used because ShowDialog's modal loop keeps dispatching its ticks
            // on the UI thread. That lets act press buttons on a dialog that is blocking the
            // caller.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms qualify, so a form that exists but isn't shown yet is picked
                // up on a later tick.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (f == null) return;
                // The timer stops before act runs, so act runs at most once even if act pumps
                // messages itself.
                timer.Stop();
                act(f);
            };
            timer.Start();
        }

        /// <summary>
        /// PerformClick raises the button's Click as if the user pressed it. Single fails if the
        /// name is missing or repeated.
        /// </summary>
        static void Click(Form form, string buttonName)
        {
            ((IButtonControl)form.Controls.Find(buttonName, true).Single()).PerformClick();
        }

        /// <summary>
        /// Calls the protected mouse handler through reflection, with a left-button event at p in
        /// client coordinates, so no real input is needed.
        /// </summary>
        static void Mouse(Control c, string method, System.Drawing.Point p)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }

        public void Dispose()
        {
            // The list is copied first because disposing a form removes it from OpenForms during
            // enumeration. Disposing every form keeps windows from leaking into the next test.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        [Fact]
        public void BaseWindow_ShowOrActiveFindsTheOpenOne_AndItsMinimizeButtonRecordsTheLocation()
        {
            FormHandler.ShowOrActive<BaseSoftForm>();
            Pump();
            // The second call must activate the open window rather than create another; the Single
            // below fails if two exist.
            FormHandler.ShowOrActive<BaseSoftForm>();
            Pump();
            BaseSoftForm form = Application.OpenForms.OfType<BaseSoftForm>().Single();
            Assert.True(form.Visible);

            // What RestoreWindowState brings back is recorded when the minimize button is clicked.
            form.Location = new System.Drawing.Point(123, 45);
            // A press and release at the centre of MinBox, in form coordinates, count as a click
            // on the minimize button.
            var box = form.MinBox.Bounds;
            var p = new System.Drawing.Point(box.X + box.Width / 2, box.Y + box.Height / 2);
            Mouse(form, "OnMouseDown", p);
            Mouse(form, "OnMouseUp", p);
            Assert.Equal(new System.Drawing.Point(123, 45), form.OriginalLocation);
        }

        [Fact]
        public void ShowDialog_CoversTheOwnerWithAMask_AndClosesItAfterward()
        {
            var main = new BaseChildForm();
            main.Show();
            Pump();
            // -1 marks a callback that never ran.
            int masksWhileOpen = -1;
            WhenOpen(f => f is BaseChildFormSizable, f =>
            {
                // The count is taken from inside the dialog's modal loop, while the dialog is
                // still open.
                masksWhileOpen = Application.OpenForms.OfType<frmMask>().Count();
                // Setting DialogResult on a modal form closes it, and ShowDialog returns that
                // value.
                f.DialogResult = DialogResult.OK;
            });
            DialogResult result = FormHandler.ShowDialog<BaseChildFormSizable>(main);
            Pump();
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(1, masksWhileOpen);
            Assert.Empty(Application.OpenForms.OfType<frmMask>());

            // A form of that type already open without a modal call stays open; another is shown.
            var open = new BaseSoftForm();
            open.Show();
            // Matching on Modal makes the callback answer the new dialog and leaves the already
            // open, non-modal form alone.
            WhenOpen(f => f is BaseSoftForm && f.Modal, f => f.DialogResult = DialogResult.Cancel);
            Assert.Equal(DialogResult.Cancel, FormHandler.ShowDialog<BaseSoftForm>(main));
            Assert.True(open.Visible);
        }

        [Fact]
        public void Alert_ShowsItsText_RunsTheHandler_AndClosesWithItsButton()
        {
            var owner = new BaseMainForm();
            owner.Show();
            Pump();
            string shown = null, buttonText = null;
            bool clicked = false;
            WhenOpen(f => f is FrmAlertInfo, f =>
            {
                // Msg and ButtonText are read before the click, so they reflect what the alert
                // showed.
                shown = ((FrmAlertInfo)f).Msg;
                buttonText = ((FrmAlertInfo)f).ButtonText;
                Click(f, "btnOk");
            });
            owner.ShowAlertInfo("任务完成", MessageLevel.Ok, "知道了", (s, e) => clicked = true);
            Pump();
            Assert.Equal("任务完成", shown);
            Assert.Equal("知道了", buttonText);
            Assert.True(clicked);
            Assert.Empty(Application.OpenForms.OfType<FrmAlertInfo>());
        }

        [Fact]
        public void MessageBoxes_ReturnTheResultOfTheButtonPressed()
        {
            // In ZZMessageBox's YesNoCancel layout, btnSecond must give No.
            WhenOpen(f => f is FrmZZMessageBox, f => Click(f, "btnSecond"));
            Assert.Equal(DialogResult.No, ZZMessageBox.Show("继续吗？", "提问", ZZMessageBoxIcon.Question, MessageBoxButtons.YesNoCancel));

            // This box's window is found by its Name, and in its layout btnThird gives No.
            WhenOpen(f => f.Name == "FrmMessageBox", f => Click(f, "btnThird"));
            Assert.Equal(DialogResult.No, TORDAZAMessageBox.Show("继续吗？", "提问", MessageBoxPicture.Question));

            // An owner that is a control on a form, not a form: the boxes open over that form.
            var main = new Form();
            var part = new UserControl();
            main.Controls.Add(part);
            main.Show();
            Form zzOwner = null, owner = null;
            // With only an OK button, btnThird carries OK. The owner is read while the box is
            // open.
            WhenOpen(f => f is FrmZZMessageBox, f => { zzOwner = f.Owner; Click(f, "btnThird"); });
            Assert.Equal(DialogResult.OK, ZZMessageBox.Show(part, "已保存", "提示", MessageBoxButtons.OK));
            WhenOpen(f => f.Name == "FrmMessageBox", f => { owner = f.Owner; Click(f, "btnThird"); });
            Assert.Equal(DialogResult.OK, TORDAZAMessageBox.Show(part, "已保存", "提示", MessageBoxButtons.OK));
            Assert.Same(main, zzOwner);
            Assert.Same(main, owner);
        }

        class Row
        {
            public string Word { get; set; }
            public int Count { get; set; }
        }

        [Fact]
        public void TordazaGridView_BindsAListByColumnKey()
        {
            var form = new Form();
            var headFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12f);
            // With the header shown, Items holds the header row plus one row per item. Two items
            // give 3 entries, and the second item is Items[2].
            var grid = new TordazaGridView { Width = 300, Height = 200, ShowHead = true, RowHeight = 30, HeadFont = headFont };
            grid.Columns.Add(new TordazaGridViewHeadCellStyle("Word", "词", 100));
            // This column has no fixed width. In a grid 300 wide after a 100 column, it takes the
            // remaining 200, as the assertion expects.
            grid.Columns.Add(new TordazaGridViewHeadCellStyle("Count", "数量", new TordazaGridViewColumnWidth()));
            form.Controls.Add(grid);
            form.Show();
            grid.DataSource = new List<Row> { new Row { Word = "连衣裙", Count = 12 }, new Row { Word = "T恤", Count = 3 } };
            grid.DataBinding();
            Pump();

            Assert.Equal(3, grid.Items.Count);
            var row = (TordazaGridViewRow)grid.Items[2];
            Assert.Equal("T恤", row[0].Text);
            Assert.Equal("3", row[1].Text);
            Assert.Equal(new[] { 100, 200 }, new[] { row[0].Width, row[1].Width });
            // The HeadFont set on the grid must be the very object used by the default head cell
            // style.
            Assert.Same(headFont, grid.DefaultHeadCellStyle.Font);

            var list = new NotifyingRows { new Row { Word = "裙", Count = 1 } };
            grid.DataSource = list;
            grid.DataBinding();
            // Binding twice and then appending one row must give 3 items (header, two rows), so a
            // repeated bind must not subscribe to the list twice.
            grid.DataBinding();
            list[0].Count = 5;
            // Items[1] is the first data row, so the changed Count must show there as 5.
            list.Changed(0, "Count");
            Assert.Equal("5", ((TordazaGridViewRow)grid.Items[1])[1].Text);
            list.Append(new Row { Word = "裤", Count = 2 });
            Assert.Equal(3, grid.Items.Count);

            // The table has an Extra column that no grid column keys on. Cells are matched by
            // column key, so Count is still the second cell.
            var table = new System.Data.DataTable();
            foreach (string name in new[] { "Word", "Count", "Extra" }) table.Columns.Add(name);
            table.Rows.Add("帽", "7", "x");
            grid.DataSource = table;
            grid.DataBinding();
            Assert.Equal("7", ((TordazaGridViewRow)grid.Items[1])[1].Text);
            list.Append(new Row { Word = "鞋", Count = 3 });
            // After the grid is rebound to the table, appends to the old list must not reach it:
            // header plus one table row stays 2.
            Assert.Equal(2, grid.Items.Count);

            var rate = new TordazaGridViewColumnWidth { RateWidth = "*" };
            // A malformed rate string throws FormatException and leaves the rate from "*", which
            // is 1.
            Assert.Throws<FormatException>(() => rate.RateWidth = "*1abc");
            Assert.Equal(1, rate.Rate);
        }

        /// <summary>
        /// A plain list whose binding events are raised by hand. Changed passes index, item and
        /// property name; Append adds the row first, then raises the event.
        /// </summary>
        class NotifyingRows : List<Row>, INotifyBindingData
        {
            public event ListItemPropertyChangedHandle OnListItemPropertyChanged;
            public event ListItemAddHandle OnListItemAdd;
            public void Changed(int index, string name) { OnListItemPropertyChanged?.Invoke(index, this[index], name); }
            public void Append(Row row) { Add(row); OnListItemAdd?.Invoke(row); }
        }

        [Fact]
        public void StateButton_ShowsItsCheckTaskRunning_AndReportsTheEnd()
        {
            var form = new Form();
            var button = new DskinStateButtonExt { Name = "btnCheck" };
            form.Controls.Add(button);
            form.Show();
            Pump();
            var task = new CheckTask(button);
            object completedBy = null, finishedBy = null;
            task.Completed += (s, e) => completedBy = s;
            task.AnimationFilshed += (s, e) => finishedBy = s;

            // DoWorked runs off the UI thread while this thread pumps messages, so any work it
            // marshals onto the UI thread can run instead of blocking.
            var worker = new Thread(task.DoWorked);
            worker.Start();
            while (worker.IsAlive) Pump();

            // Completed must name the button as sender, and the button keeps showing Running until
            // it is set to Complete, which raises AnimationFilshed.
            Assert.Same(button, completedBy);
            Assert.Equal(ButtonStateType.Running, button.ButtonStateType);
            button.ButtonStateType = ButtonStateType.Complete;
            Assert.Same(button, finishedBy);
        }

        [Fact]
        public void SwitchToggleAndLine_ShowTheirState()
        {
            var form = new Form();
            var host = new DSkin.Controls.DSkinPanel();
            var toggle = new DuiToggleButton { Width = 10, Height = 10, CheckedColor = System.Drawing.Color.Red };
            host.DUIControls.Add(toggle);
            var line = new DskinLineExt { Width = 100, Height = 20 };
            int paints = 0;
            line.Paint += (s, e) => paints++;
            var on = new System.Drawing.Bitmap(20, 10);
            var off = new System.Drawing.Bitmap(20, 10);
            var switchExt = new DSkinSwitchExt { SwitchON = on, SwitchOff = off };
            form.Controls.AddRange(new Control[] { host, line, switchExt });
            form.Show();
            Pump();

            // With no state change, the switch shows its SwitchOff image.
            Assert.Same(off, switchExt.BackgroundImage);
            toggle.IsChecked = true;
            // The mouse-leave handler redraws the toggle's background, and the centre pixel of the
            // 10x10 image must then be CheckedColor.
            typeof(DuiToggleButton).GetMethod("OnMouseLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(toggle, new object[] { EventArgs.Empty });
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), ((System.Drawing.Bitmap)toggle.BackgroundImage).GetPixel(5, 5).ToArgb());
            // The counter is reset so that only paints caused by the new LineWidth count.
            paints = 0;
            line.LineWidth = 5;
            Pump();
            Assert.True(paints > 0);
        }

        [Fact]
        public void ValidTextBox_ChecksTheManualPattern()
        {
            var form = new Form();
            var box = new DSkinValidTextBoxExt { Header = "手机", Explain = "11位数字", ManulPattern = @"^\d{11}$" };
            form.Controls.Add(box);
            form.Show();
            Control message = box.Controls.Find("lblMessage", true).Single();

            // Five digits fail the pattern ^\d{11}$, and the message label turns red.
            box.Value = "12345";
            Assert.False(box.ValidateChildren());
            Assert.Equal(System.Drawing.Color.Red, message.ForeColor);

            // Eleven digits pass, and the label shows the Explain text again in silver.
            box.Value = "13800138000";
            Assert.True(box.ValidateChildren());
            Assert.Equal("11位数字", message.Text);
            Assert.Equal(System.Drawing.Color.Silver, message.ForeColor);
        }

        [Fact]
        public void NumericRange_KeepsTheMaximumAtLeastTheMinimum()
        {
            var range = new ZZNumericRange { NumMinMaximum = 100, NumMaxMaximum = 100 };
            // The maximum is set to 5 first. Raising the minimum to 7 must then lift the maximum
            // to 7 as well.
            range.NumMaxValue = 5;
            range.NumMinValue = 7;
            Assert.Equal(7, range.NumMinValue);
            Assert.Equal(7, range.NumMaxValue);
            // 20 is at least the minimum of 7, so it is kept.
            range.NumMaxValue = 20;
            Assert.Equal(20, range.NumMaxValue);
        }
    }
}
