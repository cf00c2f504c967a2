/*
 * Builds a calculator window of four text boxes above a four-by-four grid of keys, then hands
 * itself to a new CalculateFormPresenter and calls InitializeView. Every key is wired to one click
 * handler, which sorts the key by its text into one of the four events. The four string properties
 * read and write the boxes' text directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calculate.UI
{
    /// <summary>
    /// The calculator window: the boxes and keys of ICalculateForm, joined to its presenter.
    /// </summary>
    public class CalculateForm : Form, ICalculateForm
    {
        private TextBox textA = new TextBox();
        private TextBox textOp = new TextBox();
        private TextBox textB = new TextBox();
        private TextBox textResult = new TextBox();

        public event EventHandler<EventArgs> NumButtonClick;
        public event EventHandler<EventArgs> ResultButtonClick;
        public event EventHandler<EventArgs> ResetButtonClick;
        public event EventHandler<EventArgs> OpButtonClick;

        public CalculateForm()
        {
            Text = "Calculate";
            ClientSize = new Size(190, 215);
            textA.SetBounds(10, 10, 70, 20);
            textOp.SetBounds(85, 10, 25, 20);
            textB.SetBounds(115, 10, 65, 20);
            textResult.SetBounds(10, 40, 170, 20);
            Controls.AddRange(new Control[] { textA, textOp, textB, textResult });

            // Keys are listed row by row, four per row, and every key is a single character.
            string keys = "789/456*123-0C=+";
            for (int i = 0; i < keys.Length; i++)
            {
                Button button = new Button();
                button.Text = keys[i].ToString();
                // For example, index 6 is '6', in column 6 % 4 = 2 and row 6 / 4 = 1, so it is
                // placed at (100, 105). Keys are 40 by 30 in 45 by 35 cells, and the last row ends
                // at y = 205, inside the 215-high client area.
                button.SetBounds(10 + i % 4 * 45, 70 + i / 4 * 35, 40, 30);
                button.Click += new EventHandler(Key_Click);
                Controls.Add(button);
            }

            // The presenter is built last so that InitializeView runs once every box and key is in
            // place.
            new CalculateFormPresenter(this).InitializeView();
        }

        /// <summary>
        /// A is the left box, Op the narrow middle one, B the right one and Result the full-width
        /// box below them.
        /// </summary>
        public string CalculateTextA { get { return textA.Text; } set { textA.Text = value; } }
        public string CalculateTextB { get { return textB.Text; } set { textB.Text = value; } }
        public string CalculateResult { get { return textResult.Text; } set { textResult.Text = value; } }
        public string CalculateOp { get { return textOp.Text; } set { textOp.Text = value; } }

        /// <summary>
        /// Digit and operator keys are raised with the key's text as sender, which the presenter
        /// reads through ToString.
        /// </summary>
        void Key_Click(object sender, EventArgs e)
        {
            // The sender is always one of the keys, because this handler is attached only to them.
            string key = ((Button)sender).Text;
            if (char.IsDigit(key[0]))
                NumButtonClick(key, e);
            else if (key == "=")
                ResultButtonClick(this, e);
            else if (key == "C")
                ResetButtonClick(this, e);
            else
                OpButtonClick(key, e);
        }
    }
}
