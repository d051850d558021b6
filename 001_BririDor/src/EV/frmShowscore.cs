using System.Drawing;
using System.Windows.Forms;

namespace BririDor.EV
{
    /// <summary>
    /// Shows the result of an evaluated writing: the overall score (percent), the writing speed
    /// (percent of the samples' average) and the position score (0..1, shown as percent), with an
    /// optional message below.
    /// </summary>
    public class frmShowscore : Form
    {
        public frmShowscore(double totalScore, double speedScore, double posScore, string message)
        {
            Text = "Your score";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 170);
            Label total = new Label { Name = "lblTotal", Text = "Your overall score is " + totalScore.ToString("N0") + "%", Location = new Point(20, 15), AutoSize = true, Font = new Font(Font.FontFamily, 12, FontStyle.Bold) };
            Label speed = new Label { Name = "lblSpeed", Text = "Writing speed: " + speedScore.ToString("N2") + "% of average", Location = new Point(20, 50), AutoSize = true };
            Label pos = new Label { Name = "lblPosition", Text = "Position: " + (posScore * 100).ToString("N0") + "%", Location = new Point(20, 72), AutoSize = true };
            Label msg = new Label { Name = "lblMessage", Text = message, Location = new Point(20, 94), Size = new Size(260, 30) };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(205, 132) };
            Controls.AddRange(new Control[] { total, speed, pos, msg, ok });
            AcceptButton = ok;
        }
    }
}
