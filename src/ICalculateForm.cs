/*
 * Contract between the presenter and a calculator form: four button events, plus string properties
 * holding both operands, the operator and the result.
 */
using System;

namespace Calculate.UI
{
    public interface ICalculateForm
    {
        event EventHandler<EventArgs> NumButtonClick;
        event EventHandler<EventArgs> ResultButtonClick;
        event EventHandler<EventArgs> ResetButtonClick;
        event EventHandler<EventArgs> OpButtonClick;

        string CalculateTextA { set; get; }
        string CalculateTextB { set; get; }
        string CalculateResult { set; get; }
        string CalculateOp { set; get; }
    }
}
