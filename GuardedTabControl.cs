using System;
using System.Windows.Forms;

/// <summary>
/// TabControl that, while AllowSelection is false, blocks tab changes by the user but still accepts
/// changes made through SetSelectedIndex or SetSelectedTab.
/// </summary>
public sealed class GuardedTabControl : TabControl
{
    private bool _changingByCode;
    private bool _allowSelection = true;
    //Constructors

    //'''<summary>
    //'''Manejamos el evento Selecting
    //'''</summary>
    public GuardedTabControl()
    {
        Selecting += this.OnSelecting;
    }

    //Properties

    public bool GetAllowSelection()
    {
        return _allowSelection;
    }

    public void SetAllowSelection(bool allowSelection)
    {
        _allowSelection = allowSelection;
    }

    public int GetSelectedIndex()
    {
        return base.SelectedIndex;
    }

    public void SetSelectedIndex(int index)
    {
        // Selecting is raised during the base setter, so the flag must be set before it and
        // cleared after it for OnSelecting to allow the change.
        _changingByCode = true;
        base.SelectedIndex = index;
        _changingByCode = false;
    }

    public TabPage GetSelectedTab()
    {
        return base.SelectedTab;
    }

    public void SetSelectedTab(TabPage tab)
    {
        _changingByCode = true;
        base.SelectedTab = tab;
        _changingByCode = false;
    }

    //Methods

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Keyboard tab changes count as user changes, so the flag is cleared first.
        _changingByCode = false;
        return base.ProcessCmdKey(ref msg, keyData);
    }

    //'''<summary>
    //'''Manejamos el evento Selecting para impedir que el usuario cambie de pestaña
    //'''cuando la selección no está permitida
    //'''</summary>
    //'''<param name="sender">Objeto que envía</param>
    //'''<param name="e">Argumentos del evento</param>
    public void OnSelecting(object sender, TabControlCancelEventArgs e)
    {
        if (_allowSelection == false)
        {
            // Design mode is exempt, so tabs can still be switched in the designer.
            if (!this.DesignMode)
            {
                if (_changingByCode == false)
                {
                    // Only the Selecting action is canceled; Deselecting passes.
                    if (e.Action == TabControlAction.Selecting)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
    }

    //'''<summary>
    //'''Bloqueamos el mensaje de cambio de pestaña cuando la selección no está permitida
    //'''</summary>
    //'''<param name="m">Mensaje</param>
    protected override void WndProc(ref Message msg)
    {
        try
        {
            // While selection is blocked, message 4904 is answered with 1 and never reaches the
            // base control.
            if (this.GetAllowSelection() == false & msg.Msg == 4904 & !this.DesignMode)
            {
                msg.Result = (IntPtr)1;
            }
            else
            {
                base.WndProc(ref msg);
            }
        }
        catch
        {
        }
    }

    //'''<summary>
    //'''Method that releases the used resources 
    //'''This method is overridden for releasing resources used for this object
    //'''</summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this != null)
            {
                // The handler is detached here because the constructor attached it.
                Selecting -= this.OnSelecting;
            }
        }

        base.Dispose(disposing);
    }
}
