/*
 * Starts the app through its entry point and checks that the shown Form1 carries both print
 * buttons. Then it clicks each print button on a new Form1 and compares the lines in the window
 * titled ReportTest.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApp1;
using Xunit;

public class Form1Tests
{
    [Fact]
    public void StartShowsForm1WithBothPrintButtons()
    {
        string[] buttons = null;
        EventHandler idle = null;
        idle = (sender, e) =>
        {
            // Unsubscribing first makes the handler run once, and closing the main form ends
            // Application.Run so that Invoke returns.
            Application.Idle -= idle;
            var form = Application.OpenForms.OfType<Form1>().Single(f => f.Visible);
            // Sorting the captions makes the check independent of control order.
            buttons = form.Controls.OfType<Button>().Select(b => b.Text).OrderBy(t => t).ToArray();
            form.Close();
        };
        Application.Idle += idle;

        typeof(Form1).Assembly.EntryPoint.Invoke(null, null);

        Assert.Equal(new[] { "چاپ 1", "چاپ 2" }, buttons);
    }

    [Theory]
    [InlineData("چاپ 1")]
    [InlineData("چاپ 2")]
    public void PrintShowsEveryRowOfTheThreeTables(string button)
    {
        using (var form = new Form1())
        {
            form.Show();
            form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();

            // Disposing the viewer closes it, so the next case again finds exactly one window with
            // this title.
            using (var viewer = Application.OpenForms.Cast<Form>().Single(f => f.Text == "ReportTest"))
                Assert.Equal(new[]
                {
                    "گزارش تعمیر",
                    "قطعات",
                    "1111 | قطعه 1",
                    "تاخیرها",
                    "تاخیر 1 | توضیح 1 | 10",
                    "تاخیر 2 | توضیح 2 | 30",
                    "تاخیر 3 | توضیح 3 | 10",
                    "شرح کار",
                    "توضیح 1 | سیستم 1 | 1401/04/20 | 50",
                    "توضیح 2 | سیستم 2 | 1401/04/10 | 90",
                }, ((TextBox)viewer.Controls[0]).Lines);
        }
    }
}
