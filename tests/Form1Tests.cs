/*
 * Presses Start on a shown Form1 and expects another window to open, since RFEM 5 is unreachable;
 * a timer records and closes that window so the blocking click can return.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Ergebniskomb_Abfrage
{
    public class Form1Tests
    {
        // RFEM 5 is not reachable here: the click must end in the error message box.
        [Fact]
        public void StartWithoutRfemShowsErrorBox()
        {
            Form box = null;
            using (Form1 form = new Form1())
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Any open form besides Form1 counts as the error box; closing it lets the
                    // click return.
                    Form open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (open != null)
                    {
                        box = open;
                        box.Close();
                    }
                };
                form.Show();
                timer.Start();
                form.Controls.OfType<Button>().Single(b => b.Text == "Start").PerformClick();
            }
            Assert.NotNull(box);
        }
    }
}
