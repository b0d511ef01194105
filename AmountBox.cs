using System;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// A text box for an amount with a fixed number of decimals. The texts it is given come as
/// hidden strings and are only kept.
/// </summary>
internal sealed class AmountBox : TextBox
{
    private bool selectOnEnter;
    private int decimals;
    private string firstText;
    private string secondText;
    private string thirdText;
    private string fourthText;
    private decimal minimum;

    public void SetSelectOnEnter(bool value)
    {
        selectOnEnter = value;
    }

    public void SetDecimals(int value)
    {
        decimals = value;
    }

    public void SetFirstText(string value)
    {
        firstText = value;
    }

    public void SetSecondText(string value)
    {
        secondText = value;
    }

    public void SetThirdText(string value)
    {
        thirdText = value;
    }

    public void SetFourthText(string value)
    {
        fourthText = value;
    }

    public void SetMinimum(decimal value)
    {
        minimum = value;
    }

    /// <summary>Shows the amount with the set number of decimals.</summary>
    public void SetAmount(decimal value)
    {
        Text = value.ToString("F" + decimals, CultureInfo.CurrentCulture);
    }

    /// <summary>The typed amount; text that is not a number counts as 0.</summary>
    public decimal GetAmount()
    {
        decimal value;
        return decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0m;
    }

    protected override void OnEnter(EventArgs e)
    {
        base.OnEnter(e);
        if (selectOnEnter)
            SelectAll();
    }
}
