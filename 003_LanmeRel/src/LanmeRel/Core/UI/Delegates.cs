/*
 * Event handler signatures for the start and end of grid row creation, row selection and grid
 * state changes, each taking plain EventArgs.
 */
using System;

namespace LanmeRel.Core.UI
{
    public delegate void BeginCreateRowsEventHandler(object sender, EventArgs e);

    public delegate void EndCreateRowsEventHandler(object sender, EventArgs e);

    public delegate void SelectedRowChangedEventHandler(object sender, EventArgs e);

    public delegate void GridStateChangedHandler(object sender, EventArgs e);
}
