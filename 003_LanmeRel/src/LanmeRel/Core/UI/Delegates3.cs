using System;

namespace LanmeRel.Core.UI
{
    /// <summary>
    /// Raised when the grid state changes; it carries no data.
    /// </summary>
    public delegate void GridStateChangedHandler(object sender, EventArgs e);
}
