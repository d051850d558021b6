using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BririDor.SYBEZO
{
    /// <summary>
    /// The numbers tab's image question: shows the symbol's picture and the question (the first
    /// '|' part of its PixelData), takes the learner's answer in a box and checks it against the
    /// expected answer.
    /// </summary>
    public class ShowImageAndTrace : UserControl
    {
        private PictureBox picture = new PictureBox { Location = new Point(0, 25), Size = new Size(300, 250), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private Label question = new Label { Location = new Point(0, 3), Size = new Size(300, 20) };
        private Label answerLabel = new Label { Text = "Your answer:", Location = new Point(0, 285), AutoSize = true };
        private TextBox answer = new TextBox { Name = "txtAnswer", Location = new Point(80, 282), Width = 60 };

        public ShowImageAndTrace()
        {
            Size = new Size(310, 310);
            Controls.AddRange(new Control[] { question, picture, answerLabel, answer });
        }

        public void SetPractice(byte[] image, string data)
        {
            picture.Image = image == null ? null : Image.FromStream(new MemoryStream(image));
            question.Text = (data ?? "").Split('|')[0];
            ClearAnswer();
        }

        public bool Validate(string expected)
        {
            return answer.Text.Trim() == expected;
        }

        public void ClearAnswer()
        {
            answer.Text = "";
        }
    }
}
