using System;

namespace LanmeRel.Core.UI
{
    /// <summary>
    /// These events carry no data beyond EventArgs.
    /// </summary>
    public delegate void BeginCreateRowsEventHandler(object sender, EventArgs e);

    public delegate void EndCreateRowsEventHandler(object sender, EventArgs e);

    public delegate void SelectedRowChangedEventHandler(object sender, EventArgs e);
}
