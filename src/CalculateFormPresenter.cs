/*
 * Runs a four-function calculator through ICalculateForm, keeping all of its state in the view's
 * four string properties. InitializeView subscribes the handlers to the view's button events.
 * Digits append to operand A until an operator is set, and after that to B. The result handler
 * parses both operands, applies the operator and writes back the result text, and reset clears the
 * whole view.
 */
using System;

namespace Calculate.UI
{
    public class CalculateFormPresenter
    {

        private ICalculateForm view;

        /// <summary>
        /// Throwing here means a presenter can only be built with a view.
        /// </summary>
        private CalculateFormPresenter()
        {
            throw new NotSupportedException("无接口的实现.");
        }

        public CalculateFormPresenter(ICalculateForm view)
        {
            this.view = view;
        }

        public ICalculateForm View { get { return view; } }

        /// <summary>
        /// Must run before clicks have any effect; calling it twice subscribes every handler twice,
        /// so one digit click would append that digit twice.
        /// </summary>
        public void InitializeView()
        {
            View.NumButtonClick += new EventHandler<EventArgs>(View_NumButtonClick);
            View.OpButtonClick += new EventHandler<EventArgs>(View_OpButtonClick);
            View.ResetButtonClick += new EventHandler<EventArgs>(View_ResetButtonClick);
            View.ResultButtonClick += new EventHandler<EventArgs>(View_ResultButtonClick);
        }

        /// <summary>
        /// Text that cannot be parsed, such as "" or ".", becomes 0 instead of throwing; parsing
        /// uses the current culture.
        /// </summary>
        private float stringToFloat(string text)
        {
            try
            {
                return float.Parse(text);
            }
            catch
            {
                return 0;
            }
        }

        void View_ResultButtonClick(object sender, EventArgs e)
        {
            // Does nothing until both operands and the operator are set.
            if (View.CalculateTextA != ""
                && View.CalculateTextB != ""
                && View.CalculateOp != "")
            {
                float result = 0;

                switch (View.CalculateOp)
                {
                    case "+":
                        result = stringToFloat(View.CalculateTextA) + stringToFloat(View.CalculateTextB);
                        break;
                    case "-":
                        result = stringToFloat(View.CalculateTextA) - stringToFloat(View.CalculateTextB);
                        break;
                    case "*":
                        result = stringToFloat(View.CalculateTextA) * stringToFloat(View.CalculateTextB);
                        break;
                    case "/":
                        // Float division by zero gives Infinity or NaN instead of throwing, so "5"
                        // / "0" shows "Infinity".
                        result = stringToFloat(View.CalculateTextA) / stringToFloat(View.CalculateTextB);
                        break;
                }

                View.CalculateResult = result.ToString();
            }
        }

        void View_ResetButtonClick(object sender, EventArgs e)
        {
            View.CalculateOp = "";
            View.CalculateResult = "0";
            View.CalculateTextA = "";
            View.CalculateTextB = "";
        }

        void View_OpButtonClick(object sender, EventArgs e)
        {
            // The operator is the sender's text, so any text other than "+", "-", "*" or "/" makes
            // the result "0".
            View.CalculateOp = sender.ToString();
        }

        void View_NumButtonClick(object sender, EventArgs e)
        {
            // Pressing 1, 2, + and 3 gives A "12", operator "+" and B "3".
            if (View.CalculateOp == "")
                View.CalculateTextA += sender.ToString();
            else
                View.CalculateTextB += sender.ToString();
        }

    }
}
