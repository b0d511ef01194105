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

    public void ss(bool value)
    {
        selectOnEnter = value;
    }

    public void ss(int value)
    {
        decimals = value;
    }

    public void ss(string value)
    {
        firstText = value;
    }

    public void su(string value)
    {
        secondText = value;
    }

    public void sv(string value)
    {
        thirdText = value;
    }

    public void sw(string value)
    {
        fourthText = value;
    }

    public void st(decimal value)
    {
        minimum = value;
    }

    /// <summary>Shows the amount with the set number of decimals.</summary>
    public void ss(decimal value)
    {
        Text = value.ToString("F" + decimals, CultureInfo.CurrentCulture);
    }

    /// <summary>The typed amount; text that is not a number counts as 0.</summary>
    public decimal asz()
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
