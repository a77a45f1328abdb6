/*
 * Shows a modal, borderless message box whose caption sits in a gradient strip painted on the
 * form. Show builds the form through the private constructor, which lays out two labels and one or
 * two buttons at fixed pixel positions. Each button carries a DialogResult, so clicking it ends
 * ShowDialog with that value, and the using block disposes the form once the value is back.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AdminControl
{
    /// <summary>
    /// The program's message box in ConfirmClose's look: no border, the caption in a painted
    /// strip, the message, then OK or Yes and No. Show waits for the click and returns it.
    /// </summary>
    public class CYMessageBox : Form
    {
        public enum CYButtons { OK, YesNo }

        private Label lbtopic;
        private Label lbMessage;

        public static DialogResult Show(string text, string caption, CYButtons buttons)
        {
            using (CYMessageBox box = new CYMessageBox(text, caption, buttons))
            {
                return box.ShowDialog();
            }
        }

        private CYMessageBox(string text, string caption, CYButtons buttons)
        {
            lbtopic = new Label();
            lbtopic.AutoSize = true;
            // Transparent so that the gradient strip drawn in CYMessageBox_Paint shows behind the
            // white caption text.
            lbtopic.BackColor = Color.Transparent;
            lbtopic.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbtopic.ForeColor = Color.White;
            lbtopic.Location = new Point(6, 4);
            lbtopic.Text = caption;

            lbMessage = new Label();
            lbMessage.AutoSize = true;
            lbMessage.MaximumSize = new Size(330, 0);
            lbMessage.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lbMessage.ForeColor = Color.Black;
            lbMessage.Location = new Point(12, 42);
            lbMessage.Text = text;

            Controls.Add(lbMessage);
            Controls.Add(lbtopic);
            // Only the OK layout gets an AcceptButton, so Enter answers OK there; the Yes and No
            // layout sets none, and neither layout sets a CancelButton.
            if (buttons == CYButtons.YesNo)
            {
                AddButton("Yes", DialogResult.Yes, 213);
                AddButton("No", DialogResult.No, 278);
            }
            else
            {
                AcceptButton = AddButton("OK", DialogResult.OK, 278);
            }

            BackColor = Color.White;
            ClientSize = new Size(350, 120);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = caption;
            TopMost = true;
            Paint += new PaintEventHandler(CYMessageBox_Paint);
        }

        private Button AddButton(string text, DialogResult result, int left)
        {
            Button button = new Button();
            // At top 84 with height 23 the buttons end at 107, inside the 120-pixel-high client
            // area; lefts 213 and 278 plus width 60 end at 273 and 338, inside the width of 350.
            button.Location = new Point(left, 84);
            button.Size = new Size(60, 23);
            button.Text = text;
            button.DialogResult = result;
            button.UseVisualStyleBackColor = true;
            Controls.Add(button);
            return button;
        }

        private void CYMessageBox_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, 350, 22);
            LinearGradientBrush LGB = new LinearGradientBrush(rect, Color.FromArgb(87, 148, 160), Color.FromArgb(209, 230, 243), LinearGradientMode.Horizontal);
            Pen _pen = new Pen(Color.FromArgb(63, 119, 143), 1.0f);
            e.Graphics.FillRectangle(LGB, rect);
            // DrawRectangle covers its width and height plus one pixel, so 349 by 119 outlines
            // exactly the 350 by 120 client area, the same width as the strip filled above.
            e.Graphics.DrawRectangle(_pen, new Rectangle(0, 0, 349, 119));
            LGB.Dispose();
            _pen.Dispose();
        }
    }
}
